using System;
using UnityEngine;

/// <summary>
/// Has no behaviour; Start and Update are both empty.
/// </summary>
[System.Serializable]
public class ToggleRotator : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start()
	{
	}

	// Update is called once per frame
	public virtual void Update()
	{
	}
}
