/*
 * Loads a comma-separated price list from url, keeps door and window totals and their text lines
 * current every frame, and posts a quote form to quoteURL. Start fills webName and skuPriceString
 * from the download, then raises gotPrices. Update runs checker before getStrings, so the lines
 * show this frame's totals, then sums those totals with sizePrice into allWPrice. getScores must
 * run as a coroutine; it reads the lines getStrings last built and reports a failed post through
 * quote.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class statScript : MonoBehaviour {
	public string url = "http://www.shedprices.example/prices.txt";
	public float[] skuPrice;
	public int[] itemSku;
	/// <summary>
	/// A list set in code; a value saved on the object in the inspector replaces it.
	/// </summary>
	public string[] skuName = new string[] {"24x27 slider window", "24x36 slider window", "3 wooden Carriage House single door", "3  wooden Garden Shed single door w/ transom window", "3 fiberglass 11-lite single door", "3 fiberglass 15-lite single door", "3 fiberglass 9-lite single door", "3 fiberglass single door w/ transom window", "3 high x 6' wide wooden concession double door w/ counter", "3 wooden Garden Shed single door", "30x36 slider window", "30x36 slider window w/ sill/sash and window trim", "5 transom window", "6  wooden Garden Shed double door w/ transom windows", "6 fiberglass 11-lite double door", "6 fiberglass 15-lite double door", "6 fiberglass 9-lite double door", "6 fiberglass arched 9-lite double door", "6 fiberglass double door", "6 fiberglass double door w/ transom windows", "6 lite arched wooden window", "6 lite wooden window", "6 wooden Carriage House double door", "6 wooden Garden Shed double door", "9 lite wooden window", "Painted Garden Shed 10x12", "Painted Garden Shed 10x14", "Painted Garden Shed 10x16", "Painted Garden Shed 10x18", "Painted Garden Shed 10x20", "Painted Garden Shed 10x22", "Painted Garden Shed 10x24", "Painted Garden Shed 10x28", "Painted Garden Shed 10x32", "Painted Garden Shed 12x12", "Painted Garden Shed 12x14", "Painted Garden Shed 12x16", "Painted Garden Shed 12x18", "Painted Garden Shed 12x20", "Painted Garden Shed 12x22", "Painted Garden Shed 12x24", "Painted Garden Shed 12x28", "Painted Garden Shed 12x32", "Vinyl Garden Shed 10x12", "Vinyl Garden Shed 10x14", "Vinyl Garden Shed 10x16", "Vinyl Garden Shed 10x18", "Vinyl Garden Shed 10x20", "Vinyl Garden Shed 10x22", "Vinyl Garden Shed 10x24", "Vinyl Garden Shed 10x28", "Vinyl Garden Shed 10x32", "Vinyl Garden Shed 12x12", "Vinyl Garden Shed 12x14", "Vinyl Garden Shed 12x16", "Vinyl Garden Shed 12x18", "Vinyl Garden Shed 12x20", "Vinyl Garden Shed 12x22", "Vinyl Garden Shed 12x24", "Vinyl Garden Shed 12x28", "Vinyl Garden Shed 12x32"};
	/// <summary>
	/// Needs at least 65 slots; Start writes fields 1 to 65 into indexes 0 to 64, skipping field 0.
	/// </summary>
	public string[] webName;
	/// <summary>
	/// Takes field 66 onward from index 0, so it needs the field count minus 66 slots; e.g. 130
	/// fields fill 64.
	/// </summary>
	public string[] skuPriceString;
	public float totalPrice;
	public int DT;
	public string quoteURL;

	public string sidingType;
	public string buildingType;
	public int buildingLength;
	public int buildingWidth;
	public float basePrice;
	public string size;

	public string[] doorName;
	public int[] doorNumber;
	public float[] doorPrice;
	public float[] doorTotalPrice;
	
	public string[] windowName;
	public int[] windowNumber;
	public float[] windowPrice;
	public float[] windowTotalPrice;
	
	public string sidingColor;
	public string trimColor;
	public string roofColor;
	public string shutterColor;
	public string doorColor;
	public string[] doorField;
	public string[] windowField;
	
	public string[] OptionList;
	public int Number;
	
	/// <summary>
	/// Truncated to int after each addition, so 19.99 then 5.5 give 19 and then 24, not 25.
	/// </summary>
	public int allWPrice;
	public int sizePrice;
	/// <summary>
	/// Supplies the email address for the form and receives the QuoteSent and error flags.
	/// </summary>
	public Quoting quote;
	
	/// <summary>
	/// Running counters that number the doors and windows fields in getScores.
	/// </summary>
	public int dfR;
	public int wfR;
	public string theTime;

	/// <summary>
	/// Raised only after the download is parsed; before that the arrays keep their inspector
	/// values.
	/// </summary>
	public bool gotPrices;
	
	public IEnumerator Start () {
		WWW www = new WWW(url);
		yield return www;
		string text = www.text;
		// Indexing the string yields the comma character, so this splits on commas and keeps empty
		// fields.
		string[] Data = text.Split(","[0]);
		// Needs at least 66 fields, or reading Data runs past its end.
		for (var i = 0; i < 65; i++) {
			webName[i] = Data[i+1];
		}
		for (var i = 66; i <= (Data.Length - 1); i++) {
			var sKu = i - 66;
			skuPriceString[sKu] = Data[i];
		}
		gotPrices = true;
	}
	
	public void Update () {
		checker();
		getStrings();
		// Reset every frame so the sum does not grow across frames.
		allWPrice = 0;
		for (var i=0; i < windowTotalPrice.Length; i++) {
			allWPrice = (int)(allWPrice + windowTotalPrice[i]);
		}
		for (var j=0; j < doorTotalPrice.Length; j++) {
			allWPrice = (int)(allWPrice + doorTotalPrice[j]);
		}
		allWPrice += sizePrice;
	}
	
	public void checker () {
		// Loops by doorName length, so doorNumber, doorPrice and doorTotalPrice need as many
		// entries, and likewise for windows; e.g. 2 doors at 150 give 300.
		for (var i=0; i < doorName.Length; i++) {
			doorTotalPrice[i] = doorNumber[i] * doorPrice[i];
		}
		for (var j=0; j < windowName.Length; j++) {
			windowTotalPrice[j] = windowNumber[j] * windowPrice[j];
		}
	}
	
	public void getStrings() {
		for (var i=0; i < doorField.Length; i++) {
			// E.g. 2 of a door at 150 each build the line "(2) name, $300", with the door's name
			// in place of name.
			doorField[i] = "(" + doorNumber[i].ToString() + ") " + doorName[i] + ", $" + doorTotalPrice[i].ToString();
		}
		for (var j=0; j < windowField.Length; j++) {
			windowField[j] = "(" + windowNumber[j].ToString() + ") " + windowName[j] + ", $" + windowTotalPrice[j].ToString();
		}
	}

	/// <summary>
	/// Builds the quote form from the current selections and posts it.
	/// </summary>
	public IEnumerator getScores () {
		var form = new WWWForm();

		// Day, 24-hour clock hour, minutes and seconds, e.g. "14213005" for 21:30:05 on the 14th.
		theTime = System.DateTime.Now.ToString("ddHHmmss");
		
		form.AddField("shedType", buildingType);
		form.AddField("shedSize", size);
		form.AddField("emailAddress", quote.yourEmail);
		form.AddField("sidingColor", sidingColor);
		form.AddField("trimColor", trimColor);
		form.AddField("roofColor", roofColor);
		form.AddField("shutterColor", shutterColor);
		form.AddField("doorColor", doorColor);
		form.AddField("theTime", theTime);

		for (var wf=0; wf < windowField.Length; wf++) {
			// The counter restarts on the first pass and advances only for rows with a nonzero
			// count, so names stay gapless; counts of 0, 2 and 1 post windows0 and windows1.
			if (wf == 0) {
				wfR = 0;
			}
			if (windowNumber[wf] != 0) {
				form.AddField("windows" + wfR, windowField[wf]);
				wfR+=1;
				Debug.Log(wfR);
			}
		}
		// Doors go the same way, as doors0, doors1 and so on.
		for (var df=0; df < doorField.Length; df++) {
			if (df == 0) {
				dfR = 0;
			}
			if (doorNumber[df] != 0) {
				form.AddField("doors" + dfR, doorField[df]);
				dfR+=1;
			}
		}

		// Giving a form makes this request a POST to quoteURL.
		var w = new WWW(quoteURL, form);
		
		yield return w;
		// The screen shows the quote sent once its picture is up; a quote that fails here shows
		// the error instead.
		if (w.error != null) {
			print(w.error);
			quote.QuoteSent = false;
			quote.error = true;
		}
		else {
			print("Finished Uploading Screenshot");
		}
	}

}
