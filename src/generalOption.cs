/*
 * Adds or removes one named priced option on the "Options" object when its toggle changes, then
 * asks quoteBar to redo the total. isByFoot picks the square-foot messages over the flat-amount
 * ones. OnClick and changing wait until the option list holds more than 20 entries before sending.
 * changeVal removes the option at once without waiting.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class generalOption : MonoBehaviour
{
	public GameObject optionHolder;

	public _pricesOption optionList;

	public string itemName;

	public infoHolder controller;

	public bool isByFoot;

	public UIToggle toggle;

	public GameObject quoteBar;

	public bool togVal;

	/// <summary>
	/// Enabling the component replays the toggle's current state, so the quote matches it.
	/// </summary>
	public virtual void OnEnable()
	{
		StartCoroutine(OnClick());
	}

	public virtual IEnumerator OnClick()
	{
		Debug.Log(toggle.value);
		// The toggle state is captured before the wait. A change during the wait does not alter
		// what this call sends.
		togVal = toggle.value;
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		// The list is polled once a second. If it never passes 20 entries, no message is ever
		// sent.
		while (optionList.optionList.Count <= 20)
		{
			yield return new WaitForSeconds(1);
		}
		if (togVal)
		{
			if (isByFoot)
			{
				int sqft = controller.sqft;
				optionHolder.SendMessage("addSqAmount", itemName);
			}
			if (!isByFoot)
			{
				optionHolder.SendMessage("addOptionAmount", itemName);
			}
		}
		if (!togVal)
		{
			if (isByFoot)
			{
				int sqft2 = controller.sqft;
				optionHolder.SendMessage("removeSqAmount", itemName);
			}
			if (!isByFoot)
			{
				optionHolder.SendMessage("removeOptionAmount", itemName);
			}
		}
		quoteBar.SendMessage("redo");
	}

	/// <summary>
	/// This is called by flipDivider after it turns the toggle off. It uses optionHolder as last
	/// found, so OnClick or changing must have run first.
	/// </summary>
	public virtual void changeVal()
	{
		togVal = false;
		if (!togVal)
		{
			if (isByFoot)
			{
				int sqft = controller.sqft;
				Debug.Log(sqft);
				optionHolder.SendMessage("removeSqAmount", itemName);
			}
			if (!isByFoot)
			{
				optionHolder.SendMessage("removeOptionAmount", itemName);
			}
		}
		quoteBar.SendMessage("redo");
	}

	/// <summary>
	/// It performs the same sequence as OnClick under another name.
	/// </summary>
	public virtual IEnumerator changing()
	{
		Debug.Log(toggle.value);
		togVal = toggle.value;
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		while (optionList.optionList.Count <= 20)
		{
			yield return new WaitForSeconds(1);
		}
		if (togVal)
		{
			if (isByFoot)
			{
				int sqft = controller.sqft;
				optionHolder.SendMessage("addSqAmount", itemName);
			}
			if (!isByFoot)
			{
				optionHolder.SendMessage("addOptionAmount", itemName);
			}
		}
		if (!togVal)
		{
			if (isByFoot)
			{
				int sqft2 = controller.sqft;
				optionHolder.SendMessage("removeSqAmount", itemName);
			}
			if (!isByFoot)
			{
				optionHolder.SendMessage("removeOptionAmount", itemName);
			}
		}
		quoteBar.SendMessage("redo");
	}
}
