/*
 * Downloads the lot list and builds a button per line for picking a location. It works like
 * genLocButton but needs every line to be complete.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;

[Serializable]
public class genLocPicker : MonoBehaviour
{
	public string url;

	public GameObject buttonHolder;

	public GameObject button;

	public List<stockLocation> locations;

	public stockLocation location;

	public IEnumerator Start()
	{
		WWW www = new WWW(url);
		yield return www;
		string[] lines = www.text.Split("\n"[0]);
		// The loop stops one short of lines.Length, so the text after the final newline is never
		// parsed.
		for (int lineIndex = 0; lineIndex < lines.Length - 1; lineIndex++)
		{
			string[] parts = lines[lineIndex].Split("@"[0]);
			location = new stockLocation();
			// Each parsed line must have at least five '@'-separated fields. Otherwise parts[4] or
			// an earlier index throws and the rest of the list is skipped.
			location.lotName = parts[0];
			location.street = parts[1];
			location.city = parts[2];
			location.state = parts[3];
			location.zip = parts[4];
			locations.Add(location);
			GameObject newButton = NGUITools.AddChild(buttonHolder, button);
			newButton.SendMessage("makeButton", location);
			SendMessage("Reposition");
		}
	}

	public genLocPicker()
	{
		url = "https://www.lots.example/stockLocations.txt";
	}
}
