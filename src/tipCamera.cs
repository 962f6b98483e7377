/*
 * On click it sets the static mousedrag.GUIVertical to speed, negated unless shingles is true,
 * waits length seconds, then resets it to zero.
 */
using System;
using System.Collections;
using UnityEngine;


[System.Serializable]
public class tipCamera : MonoBehaviour
{
    public float speed;
    public float length;
    public bool shingles;

    public virtual IEnumerator OnClick()
    {
        if (shingles)
        {
            mousedrag.GUIVertical = speed;
        }

        if (!shingles)
        {
            mousedrag.GUIVertical = -speed;
        }

        yield return new WaitForSeconds(length);
        mousedrag.GUIVertical = 0;

    }
}
