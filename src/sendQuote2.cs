/*
 * Holds the same inspector fields as sendQuote1, but Start and OnClick only write status strings
 * to debugText. No other field is read or written here, so nothing is captured, sent or stored.
 */
using UnityEngine;
using System;
[Serializable]
public class sendQuote2
	: MonoBehaviour
{
	public GameObject cameras;
	public string imageURL;
	public string quoteURLA;
	public string screenShotURL;
	public string imageName;
	public GameObject finishedDialog;
	public UILabel productUI;
	public UILabel sidingColorUI;
	public UILabel trimColorUI;
	public UILabel roofColorUI;
	public UILabel doorColorUI;
	public UILabel salesMan;
	public UILabel firstNameUI;
	public UILabel lastNameUI;
	public UILabel phoneNumberUI;
	public UILabel streetAddressUI;
	public UILabel cityUI;
	public UILabel stateUI;
	public UILabel zipCodeUI;
	public UILabel commentUI;
	public UILabel vendorUI;
	public UILabel emailAddressUI;
	public UILabel[] optionUI;
	public string imageTitle;
	public UISprite progressBar;
	public WWW imagewww;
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
	public int codeLength;
	public string characters;
	public string kCode;
	public itemAmount sizeList;
	public listPrice listPrice;
	public UILabel debugText;

	/// <summary>
	/// Unlike sendQuote1, Start builds no kiosk code, so kCode keeps its inspector value.
	/// </summary>
	public void Start()
	{
		debugText.text = "Start2";
	}
	/// <summary>
	/// A click only updates the status text and does not call genData.
	/// </summary>
	public void OnClick()
	{
		debugText.text = "clicked2";
	}
}
