/*
 * Downloads a list of lots and builds one button per line. Each line is split on '@' into name,
 * street, city, state and zip. Fields missing from short lines are left unset. For every line, a
 * button is added under buttonHolder and given the location through makeButton, then this object
 * is asked to Reposition.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;

[Serializable]
public class genLocButton : MonoBehaviour
{
	public string url;

	public GameObject buttonHolder;

	public GameObject button;

	public List<stockLocation> locations;

	public stockLocation location;

	public GameObject loading;

	public IEnumerator Start()
	{
		// The coroutine pauses until the download finishes, and the loading indicator is hidden
		// only after that.
		WWW www = new WWW(url);
		yield return www;
		MonoBehaviour.print(www.text);
		loading.SetActive(false);
		string[] lines = www.text.Split("\n"[0]);
		MonoBehaviour.print(lines.Length);
		for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
		{
			// Example: "Lot A@1 Main@Town" fills lotName, street and city only.
			string[] parts = lines[lineIndex].Split("@"[0]);
			location = new stockLocation();
			if (parts[0] != null)
			{
				location.lotName = parts[0];
				if (parts.Length >= 2)
				{
					location.street = parts[1];
				}
				if (parts.Length >= 3)
				{
					location.city = parts[2];
				}
				if (parts.Length >= 4)
				{
					location.state = parts[3];
				}
				if (parts.Length >= 5)
				{
					location.zip = parts[4];
				}
				locations.Add(location);
			}
			// A button is created even for a blank line. In that case it gets a location holding
			// just an empty name.
			GameObject newButton = NGUITools.AddChild(buttonHolder, button);
			newButton.SendMessage("makeButton", location);
			SendMessage("Reposition");
		}
	}

	/// <summary>
	/// This is only the default. A value serialized in the inspector replaces it.
	/// </summary>
	public genLocButton()
	{
		url = "https://www.lots.example/stockLocations.txt";
	}
}
