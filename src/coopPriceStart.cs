/*
 * Finds Options at Start, waits five frames, then adds itemName to its option amounts once.
 * Nothing in this component removes it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class coopPriceStart : MonoBehaviour
{
	public GameObject optionHolder;

	public _pricesOption optionList;

	public string itemName;

	public IEnumerator Start()
	{
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		optionHolder.SendMessage("addOptionAmount", itemName);
	}
}
