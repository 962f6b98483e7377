/*
 * Keeps otherButtons in step with this object: enabling it activates each of them, and disabling
 * it deactivates them all.
 */
using System;
using UnityEngine;


[System.Serializable]
public class toggleButtonsOff : MonoBehaviour
{
    public GameObject[] otherButtons;

    public virtual void OnEnable()
    {
        for (int i = 0; i < otherButtons.Length; i++)
        {
            otherButtons[i].SetActive(true);
        }
    }

    public virtual void OnDisable()
    {
        for (int i = 0; i < otherButtons.Length; i++)
        {
            otherButtons[i].SetActive(false);
        }
    }
}
