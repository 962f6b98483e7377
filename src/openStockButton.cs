/*
 * At start, shows the button when data.isStock is set; never hides it.
 */
using UnityEngine;

[System.Serializable]
public class openStockButton : MonoBehaviour {
    public GameObject button;
    public void Start()
    {
        if (data.isStock)
        {
            button.SetActive(true);
        }
    }
}
