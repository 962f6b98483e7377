/*
 * A click sends the message named by messageName, with doorInt, to DoorPanelHolder, which is found
 * once in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class changeDoor : MonoBehaviour
{
	public int doorInt;

	public GameObject doorPanel;

	public doorPanelData doorPanelScript;

	public string messageName;

	public void Start()
	{
		doorPanel = GameObject.Find("DoorPanelHolder");
	}

	public void OnClick()
	{
		doorPanel.SendMessage(messageName, doorInt);
	}
}
