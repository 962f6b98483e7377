/*
 * A click asks DoorPanelHolder, found at Start, to open its menu for doorToChange.
 */
using System;
using UnityEngine;

[Serializable]
public class changeAO : MonoBehaviour
{
	public GameObject doorToChange;

	public GameObject doorPanel;

	public void Start()
	{
		doorPanel = GameObject.Find("DoorPanelHolder");
	}

	public void OnClick()
	{
		doorPanel.SendMessage("openMenu", doorToChange);
	}
}
