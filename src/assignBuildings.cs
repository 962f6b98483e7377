/*
 * Start and Update are empty, so the component does nothing at runtime.
 */
using System;
using UnityEngine;

[Serializable]
public class assignBuildings : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
	}
}
