/*
 * A click deactivates mainWindow.
 */
using System;
using UnityEngine;

[Serializable]
public class closeWindow : MonoBehaviour
{
	public GameObject mainWindow;

	public void OnClick()
	{
		mainWindow.SetActive(false);
	}
}
