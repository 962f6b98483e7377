/*
 * Start and Update are empty, so the component does nothing at runtime.
 */
using System;
using UnityEngine;

[Serializable]
public class autoArrangeToggle : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
	}
}
