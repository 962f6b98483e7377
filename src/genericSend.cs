/*
 * On click, sends the message named in message to item.
 */
using System;
using UnityEngine;

[Serializable]
public class genericSend : MonoBehaviour
{
	public GameObject item;

	public string message;

	public virtual void OnClick()
	{
		this.item.SendMessage(message);
	}

	public virtual void Update()
	{
	}
}
