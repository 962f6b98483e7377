/*
 * Builds the length buttons for the current width from the priced options in sizeList, then
 * presses the buttons matching the saved size. Start waits four frames, reads Length and Width
 * from data and passes the width to lengthList as text, then runs setLabel. lengthList removes
 * untagged old children and clears the list, then adds a label and list entry for each
 * nonzero-priced option whose "WxL" prefix matches the width. setLabel clicks the saved length
 * button, and for "Single Car Garage" clicks length and width again after four more frames.
 */
using UnityEngine;
using System.Collections;

public class makeLenghtList : MonoBehaviour
{
	public _prices sizeList;
	public string _WL;
	public string w;
	public string l;
	public GameObject lengthParent;
	public GameObject priceLabel;
	public string currentWidth;
	public int currentWidthInt;
	public UITable table;

	IEnumerator Start()
	{
		print(data.Width);
		yield return new WaitForEndOfFrame();
		print(data.Width);
		yield return new WaitForEndOfFrame();
		print(data.Width);
		yield return new WaitForEndOfFrame();
		print(data.Width);
		yield return new WaitForEndOfFrame();
		print(data.Width);
		Nlength = data.Length;
		Nwidth = data.Width;
		// lengthList compares widths as strings, so a width of 10 becomes "10" and 12.5 becomes
		// "12.5".
		newWidth = Nwidth.ToString();
		lengthList(newWidth);
		StartCoroutine(setLabel());
	}


	public void lengthList(string _name)
	{
		print(_name);

		currentWidth = _name;
		//create a size list


		for (int n = 0; n < lengthParent.transform.childCount; n++)
		{
			GameObject theChild = lengthParent.transform.GetChild(n).gameObject;
			// Only untagged children are removed; tagged children under lengthParent stay.
			if (theChild.tag == "Untagged")
			{
				// Hidden at once, so the table laid out below leaves it out before it goes at frame end.
				theChild.SetActive(false);
				Destroy(theChild);
			}
		}

		lengthParent.SendMessage("clearList");

		for (int n = 0; n < sizeList.optionList.Count; n++)
		{
			if (sizeList.optionList[n].price != 0)
			{
				_WL = sizeList.optionList[n].name;
				// The first word must be "WxL": "12x16 shed" gives w "12" and l "16". A first word
				// with no 'x' makes subW[1] throw.
				string[] subWL = _WL.Split(' ');
				string[] subW = subWL[0].Split('x');
				w = subW[0];
				l = subW[1];

				if (w == currentWidth)
				{
					GameObject spawn = NGUITools.AddChild(lengthParent, priceLabel);
					spawn.SendMessage("setLengthButton", l);
					lengthParent.SendMessage("fillList", l);
				}
			}
			else
			{
				// This runs for every zero-priced option, whatever the current width.
				sizeList.optionList[n].amount = 0;
			}
		}
		// Laid out after all labels are added, so the table sees its final children.
		table.Reposition();
	}

	public IEnumerator setLabel()
	{
		// - length -
		string bName = "Length " + Nlength;
		// Buttons are found by object name, so Nlength 12 looks for "Length 12". If none exists,
		// Find returns null and the SendMessage call throws.
		GameObject button = GameObject.Find(bName);
		button.SendMessage("OnClick");

		// - width -

		if (data.ShedName == "Single Car Garage")
		{
			// After four frames the length is clicked again and then the width button, named like
			// "Width-10".
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();

			bName = "Length " + Nlength;
			button = GameObject.Find(bName);
			button.SendMessage("OnClick");

			string wName = "Width-" + Nwidth;
			GameObject wButton = GameObject.Find(wName);
			wButton.SendMessage("OnClick");
		}
	}



	public float Nlength;
	public float Nwidth;
	public string newWidth;
}
