using UnityEngine;
using System.Collections;

public class Pricing : MonoBehaviour
{
	public string url = "http://prices.example/itemprices.txt";
	public float[] skuPrice;

	public int[] itemSku;
	public string[] skuName = new string[] {"24x27 slider window","24x36 slider window","3 wooden Carriage House single door","3  wooden Garden Shed single door w/ transom window","3 fiberglass 11-lite single door","3 fiberglass 15-lite single door","3 fiberglass 9-lite single door","3 fiberglass single door w/ transom window","3 high x 6' wide wooden concession double door w/ counter","3 wooden Garden Shed single door","30x36 slider window","30x36 slider window w/ sill/sash and window trim","5 transom window","6  wooden Garden Shed double door w/ transom windows","6 fiberglass 11-lite double door","6 fiberglass 15-lite double door","6 fiberglass 9-lite double door","6 fiberglass arched 9-lite double door","6 fiberglass double door","6 fiberglass double door w/ transom windows","6 lite arched wooden window","6 lite wooden window","6 wooden Carriage House double door","6 wooden Garden Shed double door","9 lite wooden window","Painted Garden Shed 10x12","Painted Garden Shed 10x14","Painted Garden Shed 10x16","Painted Garden Shed 10x18","Painted Garden Shed 10x20","Painted Garden Shed 10x22","Painted Garden Shed 10x24","Painted Garden Shed 10x28","Painted Garden Shed 10x32","Painted Garden Shed 12x12","Painted Garden Shed 12x14","Painted Garden Shed 12x16","Painted Garden Shed 12x18","Painted Garden Shed 12x20","Painted Garden Shed 12x22","Painted Garden Shed 12x24","Painted Garden Shed 12x28","Painted Garden Shed 12x32","Vinyl Garden Shed 10x12","Vinyl Garden Shed 10x14","Vinyl Garden Shed 10x16","Vinyl Garden Shed 10x18","Vinyl Garden Shed 10x20","Vinyl Garden Shed 10x22","Vinyl Garden Shed 10x24","Vinyl Garden Shed 10x28","Vinyl Garden Shed 10x32","Vinyl Garden Shed 12x12","Vinyl Garden Shed 12x14","Vinyl Garden Shed 12x16","Vinyl Garden Shed 12x18","Vinyl Garden Shed 12x20","Vinyl Garden Shed 12x22","Vinyl Garden Shed 12x24","Vinyl Garden Shed 12x28","Vinyl Garden Shed 12x32"};
	public string[] webName;

	public string[] skuPriceString;

	public float totalPrice;

	public GUISkin MYGUIy;

	/// <summary>
	/// Loads the comma-separated price file. The array sizes and offsets must fit the file's
	/// layout.
	/// </summary>
	IEnumerator Start()
	{
		WWW www = new WWW(url);
		yield return www;
		if (!string.IsNullOrEmpty(www.error))
		{
			yield break;
		}

		// Next we're going to take this loaded text and split it into an array wherever there is a comma in the text (this is where our SKU's and such live)
		string myTextFile = www.text;
		string[] stringArray = myTextFile.Split(',');


		// The text file holds the SKU names first and the SKU costs further on.
		for (int i = 0; i <= 60; i++)
		{
			// The names are read from indices 1 to 61, and webName needs at least 61 entries.
			webName[i] = stringArray[i + 1]; // the same data as what is written in skuName above.
		}
		// The prices are read from indices 123 to 184, which is 62 values, and the file needs 185
		// or more fields.
		for (int d = 123; d <= 184; d++)
		{
			int d1 = d - 123;
			// d1 runs from 0 to 61, and skuPriceString and skuPrice need at least 62 entries.
			skuPriceString[d1] = stringArray[d];
			skuPrice[d1] = float.Parse(stringArray[d], System.Globalization.CultureInfo.InvariantCulture);
		}

		yield return new WaitForSeconds(1);



	}

	void Update()
	{

		// The total is recomputed every frame from the quantities times the unit prices. For
		// example, 2 * 150 + 1 * 40 = 340.
		totalPrice = 0;

		// skuPrice must be at least as long as itemSku.
		for (int a = 0; a < itemSku.Length; a++)
		{
			totalPrice += (itemSku[a] * skuPrice[a]);
		}


	}
}
