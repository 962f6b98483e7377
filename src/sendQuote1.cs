/*
 * Captures part of the screen as a PNG, uploads it, then posts the quote form and polls for an
 * image named after the quote before opening the quote page and returning to the menu. A click
 * runs genData, which collects the tagged option labels and starts UploadPNG. Each stage starts
 * the next coroutine only on success: UploadPNG, then sendQuote, then loop1, then waitToOpen if
 * still needed, then openIt. The stages share title, imageTitle, imagewww and progressBar, whose
 * width grows as a rough progress gauge. A stored quote counter and the kiosk code built in Start
 * name each quote.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
[Serializable]
public class sendQuote1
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
	/// <summary>
	/// Filled by genData from objects tagged arrayLabel; it needs at least as many slots as there
	/// are such objects, or the assignment there throws.
	/// </summary>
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
	/// <summary>
	/// Number of random characters Start appends to kCode; with a value above zero, characters must
	/// be non-empty or the indexing in Start throws.
	/// </summary>
	public int codeLength;
	public string characters;
	/// <summary>
	/// Start appends to this rather than replacing it, so any inspector value becomes a prefix; it
	/// is used only as the fallback when PlayerPrefs holds no kioskID.
	/// </summary>
	public string kCode;
	public itemAmount sizeList;
	public listPrice listPrice;
	public UILabel debugText;

	public void Start()
	{
		debugText.text = "Start2";
		for (int i = 0; i < codeLength; i++)
		{
			// Random.Range with int bounds excludes the upper bound, so each index lies in 0 to
			// characters.Length - 1.
			Int32 number = UnityEngine.Random.Range(0, characters.Length);
			kCode += characters[number];
		}
		Debug.Log(kCode);
	}
	public void OnClick()
	{
		debugText.text = "clicked2";
		genData();
	}
	public void genData()
	{
		debugText.text = "genData Start2";
		GameObject[] labelObjects = GameObject.FindGameObjectsWithTag("arrayLabel");
		Int32 labelIndex = 0;
		for (Int32 j = 0; j < labelObjects.Length; j++)
		{
			GameObject labelObject = labelObjects[j];
			optionUI[labelIndex] = ((UILabel)labelObject.GetComponent(typeof(UILabel)));
			labelIndex = (labelIndex + 1);
		}
		// genData returns before any upload happens, because the capture has to wait for the end
		// of the frame inside the coroutine.
		StartCoroutine(UploadPNG());
		debugText.text = "genData End2";
	}
	public System.Collections.IEnumerator UploadPNG()
	{
		debugText.text = "UploadPNG Start2";
		// ReadPixels reads the current render target, so the coroutine waits until this frame has
		// finished rendering.
		yield return new WaitForEndOfFrame();
		// On a 1280x720 screen the region is about 908.8 by 255.6 at x 19.2, y 448, and the
		// texture is truncated to 908 by 255 pixels; Unity counts y in this rectangle from the
		// bottom edge.
		float width = (Screen.width * 0.71f);
		float height = (Screen.height * 0.355f);
		float top = (Screen.height * 0.62222f);
		float left = (Screen.width * 0.015f);
		Texture2D tex = new Texture2D(((int)(width)), ((int)(height)), TextureFormat.RGB24, false);
		debugText.text = "made pixels";
		tex.ReadPixels(new Rect(left, top, width, height), 0, 0);
		tex.Apply();
		debugText.text = "apply";
		byte[] bytes = tex.EncodeToPNG();
		UnityEngine.Object.Destroy(tex);
		// The dialog stays visible through the whole upload and polling chain until openIt hides
		// it.
		NGUITools.SetActive(finishedDialog, true);
		debugText.text = "makeform";
		WWWForm form = new WWWForm();
		form.AddField("action", "Upload Image");
		form.AddBinaryData("fileUpload", bytes, (imageName + ".png"), "image/png");
		WWW w = new WWW(screenShotURL, form);
		yield return w;
		debugText.text = "uploaded screen";
		// On failure the error is shown and nothing further runs, so the dialog stays open.
		if (w.error != null)
		{
			debugText.text = w.error;
		}
		else
		{
			progressBar.width = (progressBar.width + 5);
			progressBar.width = (progressBar.width + 5);
			StartCoroutine(sendQuote());
			debugText.text = "SendQuote";
		}
		yield break;
	}
	public System.Collections.IEnumerator sendQuote()
	{
		yield return new WaitForEndOfFrame();
		debugText.text = "sendingQuote";
		String quoteNumbS = null;
		// The HH format gives a 24-hour clock, so morning and evening times differ.
		String sendTime = DateTime.Now.ToString("yyMMddHHmmss");
		WWWForm form = new WWWForm();
		form.AddField("quoteTime", sendTime);
		form.AddField("product", productUI.text);
		form.AddField("sidingColor", sidingColorUI.text);
		form.AddField("trimColor", trimColorUI.text);
		form.AddField("roofColor", roofColorUI.text);
		form.AddField("doorColor", doorColorUI.text);
		form.AddField("salesman", salesMan.text);
		form.AddField("firstName", firstNameUI.text);
		form.AddField("lastName", lastNameUI.text);
		form.AddField("phoneNumber", phoneNumberUI.text);
		form.AddField("streetAddress", streetAddressUI.text);
		form.AddField("city", cityUI.text);
		form.AddField("state", stateUI.text);
		form.AddField("zipCode", zipCodeUI.text);
		String vendorN = PlayerPrefs.GetString("venderName", "WebQC");
		String kioskID = PlayerPrefs.GetString("kioskID", kCode);
		Debug.Log(vendorN);
		Debug.Log(kioskID);
		form.AddField("vendor", vendorN);
		form.AddField("kioskID", kioskID);
		form.AddField("emailAddress", emailAddressUI.text);
		form.AddField("comment", commentUI.text);
		form.AddField("totalPrice", totalPrice.text);
		form.AddField("subPrice", basePrice.text);
		form.AddField("taxPrice", taxPrice.text);
		// The cast to int drops any fraction of the price.
		form.AddField("basePrice", ((int)(sizeList.currentPrice)));
		form.AddField("size", currentSize.text);
		form.AddField("prep", prep.text);
		form.AddField("permit", permiting.text);
		form.AddField("quessityCom", ((int)(listPrice.synerixCom)));
		form.AddField("storeCom", ((int)(listPrice.storeCom)));
		// The delivery field takes the delivery label's text when that toggle is checked and the
		// lOnsite string when onsite is checked; it is left out if neither is checked.
		if (delivery.isChecked)
		{
			form.AddField("delivery", lDelivery.text);
		}
		if (onsite.isChecked)
		{
			form.AddField("delivery", lOnsite);
		}
		int quoteNumber = PlayerPrefs.GetInt("quoteNumber", 1);
		// Pads the counter to five digits: 7 gives 00007, 42 gives 00042 and 9999 gives 09999,
		// while 10000 and above are used as they are.
		if (quoteNumber < 10000)
		{
			quoteNumbS = ("0" + quoteNumber);
			if (quoteNumber < 1000)
			{
				quoteNumbS = ("00" + quoteNumber);
				if (quoteNumber < 100)
				{
					quoteNumbS = ("000" + quoteNumber);
					if (quoteNumber < 10)
					{
						quoteNumbS = ("0000" + quoteNumber);
					}
				}
			}
		}
		else
		{
			quoteNumbS = quoteNumber.ToString();
		}
		debugText.text = "built form";
		// With the default vendor and counter 42 this reads WebQC-<kiosk code>-00042; it is sent
		// as both title and SKU, and it later names the image to poll for.
		title = PlayerPrefs.GetString("venderName", "WebQC") +
			"-" +
			PlayerPrefs.GetString("kioskID", kCode) +
			"-" +
			quoteNumbS;
		form.AddField("title", title);
		form.AddField("SKU", title);
		print(title);
		// The counter is advanced before the request is sent; PlayerPrefs.Save below writes it to
		// disk only after a successful send.
		PlayerPrefs.SetInt("quoteNumber", (quoteNumber + 1));
		print(PlayerPrefs.GetInt("quoteNumber"));
		// Null slots are skipped but still counted, so each field keeps its slot number, giving
		// option0 and option2 with no option1.
		for (int i = 0; i < optionUI.Length; i++)
		{
			if (optionUI[i] != null)
			{
				form.AddField("option" + i, optionUI[i].text);
			}
		}
		debugText.text = "ready to upload";
		WWW w = new WWW(quoteURLA, form);
		yield return w;
		debugText.text = "Uploading done";
		// On an error the chain stops here with the error shown, as on a failed screen upload;
		// the image is polled only for a quote that was sent.
		if (w.error != null)
		{
			debugText.text = w.error;
			yield break;
		}
		else
		{
			print("Finished Uploading Screenshot");
		}
		imageTitle = title;
		progressBar.width = (progressBar.width + 5);
		PlayerPrefs.Save();
		StartCoroutine(loop1());
		debugText.text = "Finished Uploading Screenshot";
		yield break;
	}
	/// <summary>
	/// Fetches the image, waits 1.5 seconds while the bar grows by 30, and opens the quote if that
	/// fetch worked; otherwise it retries once and, on a second failure, hands off to waitToOpen if
	/// the bar is still below 400.
	/// </summary>
	public System.Collections.IEnumerator loop1()
	{
		debugText.text = "looping";
		imagewww = new WWW((imageURL + imageTitle + ".png"));
		Debug.Log("getting image");
		yield return imagewww;
		debugText.text = "getting image";
		Debug.Log("yeilded image first");
		yield return new WaitForSeconds(0.5f);
		progressBar.width = (progressBar.width + 10);
		yield return new WaitForSeconds(0.5f);
		progressBar.width = (progressBar.width + 10);
		yield return new WaitForSeconds(0.5f);
		progressBar.width = (progressBar.width + 10);
		if (imagewww.error != null)
		{
			print(imagewww.error);
			debugText.text = (imagewww.error + " image error");
			yield return new WaitForSeconds(0.5f);
			imagewww = new WWW((imageURL + imageTitle + ".png"));
			print((imageURL + imageTitle + ".png"));
			Debug.Log("getting image 2");
			yield return imagewww;
			Debug.Log("yeilded image second");
			if (imagewww.error != null)
			{
				print("waiting");
				// When the bar has already reached 400, no further polling starts and the dialog
				// stays up.
				if (progressBar.width < 400)
				{
					progressBar.width = (progressBar.width + 10);
					Debug.Log("Else Wait to open");
					StartCoroutine(waitToOpen());
				}
			}
			else
			{
				Debug.Log("Else Open it");
				openIt();
			}
		}
		else
		{
			Debug.Log("Else Open it");
			openIt();
		}
		yield break;
	}
	/// <summary>
	/// Retries up to 30 times, each half a second plus the request time apart. On success cycle
	/// becomes 35 and then 36, which ends the loop; if all 30 attempts fail it ends without
	/// opening.
	/// </summary>
	public System.Collections.IEnumerator waitToOpen()
	{
		debugText.text = "waitToOpen";
		int cycle = 0;
		while (cycle < 30)
		{
			yield return new WaitForSeconds(0.5f);
			imagewww = new WWW((imageURL + imageTitle + ".png"));
			yield return imagewww;
			if (imagewww.error != null)
			{
				// Growth stops once the width reaches 400, so starting from 395 it can end at 405.
				if (progressBar.width < 400)
				{
					progressBar.width = (progressBar.width + 10);
					print("waiting");
				}
			}
			else
			{
				openIt();
				cycle = 35;
			}
			cycle = (cycle + 1);
		}
		yield break;
	}
	public void openIt()
	{
		debugText.text = "OpenIt";
		NGUITools.SetActive(finishedDialog, false);
		// From here title holds the full page address, which ExternalCall passes to the openWin
		// JavaScript function in the hosting page.
		title = "http://www.quote-site.example/" + title;
		Application.ExternalCall("openWin", title);
		loadIt();
	}
	public void loadIt()
	{
		Application.LoadLevel("ShedMenu");
	}
}
