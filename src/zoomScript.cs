using System;
using UnityEngine;


/// <summary>
/// Copies the scroll bar value into the camera's slider value every frame.
/// </summary>
[System.Serializable]
public class zoomScript : MonoBehaviour
{
    public UIScrollBar scrollBar;
    public mousedrag cameraScript;

    // Update is called once per frame
    public virtual void Update()
    {
        cameraScript.sliderVal = scrollBar.scrollValue;

    }
}
