/*
 * After each frame's updates, lineCam follows whether activator is active in the hierarchy, and
 * otherButtons shows the opposite.
 */
using UnityEngine;

[System.Serializable]
public class openLoft : MonoBehaviour {
    public GameObject lineCam;
    public GameObject activator;
    public GameObject otherButtons;


    // Update is called once per frame
    public void LateUpdate()
    {
        lineCam.SetActive(activator.activeInHierarchy);
        otherButtons.SetActive(!activator.activeInHierarchy);
    }
}
