/*
 * Each time this object is enabled, a coroutine yields once and then sends changeRunSide to
 * controller.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FlipDoors : MonoBehaviour
{
    public GameObject controller;

    public virtual void OnEnable()
    {
        StartCoroutine(sender());
    }

    public virtual IEnumerator sender()
    {
        yield return typeof(WaitForEndOfFrame);
        controller.SendMessage("changeRunSide");
    }
}
