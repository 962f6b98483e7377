/*
 * toggle flips target's own active flag and stores the state from before the flip in switcher.
 */
using System;
using UnityEngine;


[System.Serializable]
public class toggleState : MonoBehaviour
{
	public GameObject target;
	public bool switcher;

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void toggle()
    {
        switcher = target.activeSelf;
        target.SetActive(!switcher);
    }
}
