/*
 * Holding left Control and pressing M adds a copy of customItem under quoteBar and re-lays out the
 * table.
 */
using System;
using UnityEngine;

[Serializable]
public class createCustomField : MonoBehaviour
{
	public UITable table;

	public GameObject quoteBar;

	public GameObject customItem;

	public void Update()
	{
		if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.M))
		{
			NGUITools.AddChild(quoteBar, customItem);
			table.Reposition();
		}
	}
}
