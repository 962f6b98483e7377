/*
 * Keeps one option on the Options object in step with a UIToggle. A click, or RemoteClick (which
 * also flips the toggle), adds itemName when the toggle is on and removes it when off, then tells
 * quoteBar to redo. Update catches the toggle turning off without a click, using togVal as the
 * last seen value.
 */
using System;
using UnityEngine;

[Serializable]
public class CoopOption : MonoBehaviour
{
	public GameObject optionHolder;

	public _pricesOption optionList;

	public string itemName;

	public infoHolder controller;

	public GameObject quoteBar;

	public UIToggle toggle;

	public bool togVal;

	public void Start()
	{
	}

	public void OnClick()
	{
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		togVal = toggle.value;
		
		if (togVal)
		{
			optionHolder.SendMessage("addOptionAmount", itemName);
		}
		
		if (!togVal)
		{
			optionHolder.SendMessage("removeOptionAmount", itemName);
		}
		
		quoteBar.SendMessage("redo");
	}

	public void Update()
	{
		// Fires only when the toggle is off but togVal still says on. Storing the new value stops
		// the item from being removed again on the next frame.
		if (!toggle.value && toggle.value != togVal)
		{
			optionHolder.SendMessage("removeOptionAmount", itemName);
			MonoBehaviour.print("Quick Change");
			togVal = toggle.value;
		}
	}

	public void RemoteClick()
	{
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		toggle.value = !toggle.value;
		togVal = toggle.value;
		
		if (togVal)
		{
			optionHolder.SendMessage("addOptionAmount", itemName);
		}
		
		if (!togVal)
		{
			optionHolder.SendMessage("removeOptionAmount", itemName);
		}
		
		quoteBar.SendMessage("redo");
	}
}
