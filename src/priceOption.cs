using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// One line of a price list: "name|price", or "name|price|percent" for an option taken off as a
/// percent of the building. amount is how many the customer chose.
/// </summary>
[Serializable]
public class priceOption
{
	public string name;
	public float price;
	public int amount;
	public float percent;

	public static List<priceOption> parseList(string text)
	{
		List<priceOption> list = new List<priceOption>();
		string[] lines = text.Split("\n"[0]);
		for (int i = 0; i < lines.Length; i++)
		{
			string line = lines[i].Trim();
			if (line == string.Empty)
				continue;
			string[] parts = line.Split("|"[0]);
			priceOption item = new priceOption();
			item.name = parts[0];
			item.price = float.Parse(parts[1], CultureInfo.InvariantCulture);
			if (parts.Length > 2)
				item.percent = float.Parse(parts[2], CultureInfo.InvariantCulture);
			list.Add(item);
		}
		return list;
	}
}
