/*
 * Stores the building size and adjusts square-foot priced options to match. calculateSize reads a
 * "WxL" key, and sSqft uses sLength, which it does not set. While isShelter is set, Update turns
 * the dividing wall on when the length minus shelterW is more than 19.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class infoHolder : MonoBehaviour
{
	public int width;

	public int length;

	public int sqft;

	public _pricesOption optionList;

	public string testing;

	public int sWidth;

	public int sLength;

	public int sSqft;

	public int shelterW;

	public GameObject dividingWall;

	public bool isShelter;

	public virtual void calculateSize(string key)
	{
		// Example: "12x24" gives width 12, length 24 and sqft 288. The key needs at least one 'x'.
		string[] parts = key.Split("x"[0]);
		width = UnityBuiltins.parseInt(parts[0]);
		length = UnityBuiltins.parseInt(parts[1]);
		sqft = width * length;
		sSqft = width * sLength;
		for (int i = 0; i < optionList.optionList.Count; i++)
		{
			// Amounts of 45 or more are treated as square-foot priced and rescaled. Smaller
			// amounts keep their values, and so does the loft, which is priced at its own area.
			if (optionList.optionList[i].amount >= 45 && optionList.optionList[i].name != "Loft (Per sq ft)")
			{
				// These floor-related options use the width × sLength area instead of the full
				// area.
				if (optionList.optionList[i].name == "Floor Insulation, R 10" || optionList.optionList[i].name == "Floorless for Dirt/Gravel Foundation" || optionList.optionList[i].name == "Floorless for Concrete Foundation (Concrete to be done by customer)" || optionList.optionList[i].name.StartsWith("Floorless Tack Room"))
				{
					optionList.optionList[i].amount = sSqft;
				}
				else
				{
					optionList.optionList[i].amount = sqft;
				}
			}
		}
	}

	public virtual void Update()
	{
		if (isShelter)
		{
			MonoBehaviour.print("running");
			MonoBehaviour.print(length - shelterW);
			// Example: length 36 with shelterW 12 gives 24, so the wall is shown. Length 30 gives
			// 18, so it is hidden.
			if (length - shelterW > 19)
			{
				MonoBehaviour.print("ran");
				dividingWall.SetActive(true);
			}
			else
			{
				dividingWall.SetActive(false);
			}
		}
	}
}
