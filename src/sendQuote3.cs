/*
 * Keeps only the price, delivery and code fields of sendQuote1. Start, a click and genData just
 * set status text in debugText.
 */
using UnityEngine;
using System;
[Serializable]
public class sendQuote3
	: MonoBehaviour
{
	public UILabel totalPrice;
	public UILabel currentSize;
	public string title;
	public UILabel basePrice;
	public UILabel taxPrice;
	public UILabel permiting;
	public UILabel prep;
	public UILabel lDelivery;
	public string lOnsite;
	public UIToggle delivery;
	public UIToggle onsite;
	/// <summary>
	/// codeLength and characters are not read here.
	/// </summary>
	public int codeLength;
	public string characters;
	public string kCode;
	public itemAmount sizeList;
	public listPrice listPrice;
	public UILabel debugText;

	public void Start()
	{
		debugText.text = "Start3";
	}
	public void OnClick()
	{
		debugText.text = "clicked3";
		genData();
	}
	public void genData()
	{
		debugText.text = "genData Start3";
	}
}
