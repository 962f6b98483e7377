/*
 * Sends closeHelp with menuInt to helpSystem when this object is clicked, and also on any left
 * mouse press anywhere.
 */
using System;
using UnityEngine;

[Serializable]
public class closeMenu : MonoBehaviour
{
	public GameObject helpSystem;

	public int menuInt;

	public void OnClick()
	{
		helpSystem.SendMessage("closeHelp", menuInt);
	}

	public void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Debug.Log("Pressed left click.");
			helpSystem.SendMessage("closeHelp", menuInt);
		}
	}
}
