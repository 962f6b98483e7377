/*
 * On click, activates mainWindow; nothing here deactivates it.
 */
using UnityEngine;

[System.Serializable]
public class openWindow : MonoBehaviour {
    public GameObject mainWindow;

    public void OnClick()
    {
        mainWindow.SetActive(true);
    }
}
