using System;
using UnityEngine;


/// <summary>
/// Shows the listed buttons while this object is enabled and hides them when it is disabled.
/// </summary>
[System.Serializable]
public class toggleButtonsOff : MonoBehaviour
{
    public GameObject[] otherButtons;

    public virtual void OnEnable()
    {
        int i = 0;
        while (i < (otherButtons).Length)
        {
            otherButtons[i].SetActive(true);
            i = (i + 1);
        }
    }

    public virtual void OnDisable()
    {
        int i = 0;
        while (i < (otherButtons).Length)
        {
            otherButtons[i].SetActive(false);
            i = (i + 1);
        }
    }
}
