/*
 * Empty behaviour: Unity calls its Start and Update hooks, but both do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeAA : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
