/*
 * Adds itemName to the Options amounts and redoes the quote bar each time this object is enabled,
 * and removes it and redoes again when disabled. OnEnable looks up Options itself because it runs
 * before Start on the first enable.
 */
using System;
using UnityEngine;

[Serializable]
public class coopTarp : MonoBehaviour
{
	public GameObject optionHolder;

	public _pricesOption optionList;

	public string itemName;

	public GameObject quoteBar;

	public void Start()
	{
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
	}

	public void OnEnable()
	{
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		optionHolder.SendMessage("addOptionAmount", itemName);
		quoteBar.SendMessage("redo");
	}

	public void OnDisable()
	{
		optionHolder.SendMessage("removeOptionAmount", itemName);
		quoteBar.SendMessage("redo");
	}
}
