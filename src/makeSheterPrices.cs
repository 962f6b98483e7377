/*
 * Rebuilds two button lists for the chosen width from sizeList's priced options. Options whose
 * name contains "Tack" get their label under tackParent, and all others under lengthParent.
 * lengthList first deletes untagged children of both parents and sends clearList to each. It then
 * spawns a priceLabel for every nonzero-priced option whose "WxL" prefix matches the width, and
 * repositions both tables.
 */
using UnityEngine;

public class makeSheterPrices : MonoBehaviour
{
	public _prices sizeList;
	public string _WL;
	public string w;
	public string l;
	public GameObject lengthParent;
	public GameObject tackParent;
	public GameObject priceLabel;
	public string currentWidth;
	public int currentWidthInt;
	public UITable table;
	public UITable Tacktable;


	public void lengthList(string _name)
	{
		currentWidth = _name;

		for (int n = 0; n < lengthParent.transform.childCount; n++)
		{
			GameObject theChild = lengthParent.transform.GetChild(n).gameObject;
			if (theChild.tag == "Untagged")
			{
				// Hidden at once, so the table laid out below leaves it out before it goes at frame end.
				theChild.SetActive(false);
				Destroy(theChild);
			}
		}

		lengthParent.SendMessage("clearList");

		for (int n = 0; n < tackParent.transform.childCount; n++)
		{
			GameObject theChild = tackParent.transform.GetChild(n).gameObject;
			if (theChild.tag == "Untagged")
			{
				// Hidden at once, as above, so Tacktable's layout leaves it out.
				theChild.SetActive(false);
				Destroy(theChild);
			}
		}

		tackParent.SendMessage("clearList");

		for (int n = 0; n < sizeList.optionList.Count; n++)
		{
			if (sizeList.optionList[n].price != 0)
			{
				// Contains is case-sensitive, so only "Tack" with a capital T sends an option to
				// tackParent.
				if (sizeList.optionList[n].name.Contains("Tack"))
				{
					_WL = sizeList.optionList[n].name;
					string[] subWL = _WL.Split(' ');
					// "12x20 Tack" gives w "12" and l "20", and is listed only when currentWidth
					// is "12".
					string[] subW = subWL[0].Split('x');
					w = subW[0];
					l = subW[1];

					if (w == currentWidth)
					{
						GameObject spawn = NGUITools.AddChild(tackParent, priceLabel);
						spawn.SendMessage("setLengthButton", l);
						lengthParent.SendMessage("fillList", l);
					}
				}
				else
				{
					_WL = sizeList.optionList[n].name;
					string[] subWLa = _WL.Split(' ');
					string[] subWa = subWLa[0].Split('x');
					w = subWa[0];
					l = subWa[1];

					if (w == currentWidth)
					{
						GameObject spawna = NGUITools.AddChild(lengthParent, priceLabel);
						spawna.SendMessage("setLengthButton", l);
						lengthParent.SendMessage("fillList", l);
					}
				}
			}
			else
			{
				// Zero-priced options get amount 0, whatever the current width.
				sizeList.optionList[n].amount = 0;
			}
		}


		// Both tables are laid out after all spawns, so each sees its final children.
		table.Reposition();
		Tacktable.Reposition();
	}
}
