/*
 * Adds its itemName to the scene's Options object when enabled and removes it when disabled, so
 * the item counts only while active.
 */
using System;
using UnityEngine;

[Serializable]
public class AO_Doors : MonoBehaviour
{
	public GameObject optionHolder;

	public string itemName;

	public void OnEnable()
	{
		optionHolder = GameObject.Find("Options");
		optionHolder.SendMessage("addOptionAmount", itemName);
	}

	public void OnDisable()
	{
		optionHolder.SendMessage("removeOptionAmount", itemName);
	}
}
