/*
 * Defines a component whose Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class floorlTexture : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
