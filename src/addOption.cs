/*
 * On Start it finds the Options object and its _pricesOption component, then checks once per
 * second until that list holds more than 20 entries. Only then does it send addOptionAmount with
 * itemName. With 20 entries it keeps waiting; at 21 it sends.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class addOption : MonoBehaviour
{
	public GameObject optionHolder;
	public _pricesOption optionList;
	public string itemName;

	public virtual IEnumerator Start()
	{
		
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		
		while (optionList.optionList.Count <= 20)
		{
			yield return new WaitForSeconds(1);
		}
		
		optionHolder.SendMessage("addOptionAmount", itemName);
	}

}
