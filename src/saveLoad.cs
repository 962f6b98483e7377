/*
 * Stores a shed design as a flat SimpleJSON object and replays a stored design through the menu
 * buttons. Start copies the current choices from the static data class into string fields.
 * getItems, or genStock, then gathers placed items, prices and option labels, and parseJSON writes
 * them into jsNode. addLocation adds lot address, custom items and priced options once per
 * alreadyDone cycle. Update starts a rebuild or a JSON pass when goRebuild or genJSON is set;
 * rebuild clicks the saved buttons in order and ends with getItems, so jsNode is rewritten
 * afterwards.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;
using System.Collections.Generic;
using System;

[System.Serializable]
public class saveLoad : MonoBehaviour
{

	//first time through don't add the location title
	public bool alreadyDone = true;
	public rtoCalc rtoPrices;

	/// <summary>
	/// Shared output object: Start and bundleJSON replace it, while parseJSON and addLocation only
	/// add or overwrite keys, so keys written earlier stay until the next replacement.
	/// </summary>
	public JSONObject jsNode;
	public _pricesOption optionList;

	//json text
	public string widthButtonName;
	public string lengthButtonName;
	public string tackButtonName;
	public string sidingButtonName;
	public string trimButtonName;
	public string roofButtonName;
	public string doorButtonName;
	public string widthText;
	public string lengthText;
	public string tackText;
	public string sidingText;
	public string trimText;
	public string roofText;
	public string doorText;

	//start of rebuild
	public GameObject sizeMenu;
	public GameObject widthMenu;
	public GameObject lengthMenu;
	public GameObject sidingMenu;
	public GameObject trimMenu;
	public GameObject roofMenu;

	public GameObject sizeButton;
	public GameObject widthButton;
	public GameObject lengthButton;
	public GameObject sidingButton;
	public GameObject trimButton;
	public GameObject roofButton;

	/// <summary>
	/// Inspector or script flags read by Update; each is cleared after one trigger, so a set flag
	/// causes exactly one run.
	/// </summary>
	public bool goRebuild;
	public bool genJSON;

	public List<GameObject> sidingButtonList;

	public doorColorButton doorScript;

	//jsNode build

	public string basePrice;

	public listPrice priceScript;

	public GameObject quoteBar;

	public GameObject optionBar;

	/// <summary>
	/// Quote-bar label texts joined by genStock, with commas turned into asterisks.
	/// </summary>
	public string optionString;

	public stockLocation Location;

	public optionToggles[] toggles;

	public bool isCoop = false;

	/// <summary>
	/// One character per coop toggle, built by genStock and written by parseJSON only when not
	/// null.
	/// </summary>
	public string coopOptionString;

	public List<objects> objects;
	public List<hObjects> hObjects;
	public List<cObjects> cObjects;

	/// <summary>
	/// Collects every direct child of sidingMenu into sidingButtonList, appending to whatever the
	/// list already holds.
	/// </summary>
	public void Awake(){
		foreach(Transform tempItem in sidingMenu.transform){
			sidingButtonList.Add(tempItem.gameObject);
		}
	}

	/// <summary>
	/// Copies the current selections from the static data class; tackText and tackButtonName are
	/// not set here, so parseJSON skips them while they stay null.
	/// </summary>
	public void Start() {
		

		jsNode = new JSONObject();

		widthButtonName = data.widthButtonName;
		lengthButtonName = data.lengthButtonName;
		sidingButtonName = data.sidingButtonName;
		trimButtonName = data.trimButtonName;
		roofButtonName = data.roofButtonName;
		doorButtonName = data.doorButtonName;
		widthText = data.Width.ToString();
		lengthText = data.Length.ToString();
		sidingText = data.sidingName;
		trimText = data.trimName;
		roofText = data.roofName;
		doorText = data.doorName;
	}

	//place all items into a json file
	public void getItems() {
		print("getting items");
		// The item list is rebuilt from scratch: every GameObject tagged "Item" becomes one entry
		// with its name, position as strings and only its Y rotation.
		objects.Clear();
		GameObject[] objList = null;
		if (System.Object.ReferenceEquals(objList, null)) {
			objList = GameObject.FindGameObjectsWithTag("Item");
			foreach (GameObject tempObj in objList) {
				objects tempItem = new objects();
				tempItem.name = tempObj.name;
				tempItem.location = tempObj.transform.position;
				tempItem.x = tempObj.transform.position.x.ToString();
				tempItem.y = tempObj.transform.position.y.ToString();
				tempItem.z = tempObj.transform.position.z.ToString();
				tempItem.rotation = tempObj.transform.eulerAngles.y.ToString();
				objects.Add(tempItem);
				}
		}

		// The base price is read fresh on each call, just before parseJSON writes it as "price".
		basePrice = priceScript.baseAmount.ToString();

		parseJSON();
	}

	/// <summary>
	/// Starts a new jsNode, so every key from earlier passes is dropped, and writes the building
	/// names and every selection field.
	/// </summary>
	public void bundleJSON() {
		//store building type
		//store items
		//store location

		jsNode = new JSONObject();
		jsNode["shedName"] = data.ShedName;
		jsNode["baseBuilding"] = data.baseBuilding.name;
		if (data.Building_8 != null) {
			jsNode["Building_8"] = data.Building_8.name;
		}
		if (data.Building_10 != null) {
			jsNode["Building_10"] = data.Building_10.name;
		}
		if (data.Building_12 != null) {
			jsNode["Building_12"] = data.Building_12.name;
		}
		if (data.Building_14 != null) {
			jsNode["Building_14"] = data.Building_14.name;
		}

		// For this shed name the stored building names are replaced by fixed strings; Building_12
		// is only written when the data holds one.
		if (data.ShedName == "Animal Shelter") {
			jsNode["baseBuilding"] = "AS_10R";
			if (data.Building_10 != null) {
				jsNode["Building_10"] = "AS_10R";
			}
			if (data.Building_12 != null) {
				jsNode["Building_12"] = "AS_12R";
			}
		}

		jsNode["length"] = lengthText;
		// A string node takes no child key, so each button name has a key of its own, as parseJSON
		// writes it and the stock menu reads it.
		jsNode["lengthbutton"] = lengthButtonName;
		jsNode["lengthTack"] = tackText;
		jsNode["lengthTackButton"] = tackButtonName;
		jsNode["width"] = widthText;
		jsNode["widthbutton"] = widthButtonName;
		jsNode["siding"] = sidingText;
		jsNode["sidingbutton"] = sidingButtonName;
		jsNode["trim"] = trimText;
		jsNode["trimbutton"] = trimButtonName;
		jsNode["roof"] = roofText;
		jsNode["roofbutton"] = roofButtonName;
		jsNode["door"] = doorText;
		jsNode["doorbutton"] = doorButtonName;
		jsNode["lot"] = "Sample Lot Location";
		jsNode["price"] = basePrice;


		int jsi = 0;

		// Each item gets numbered keys, e.g. two items give "option 0 name" and "option 1 name";
		// the location is stored under a nested "options" node here.
		for (; jsi < objects.Count; jsi++) {
			jsNode["option " + jsi + " name"] = objects[jsi].name;
			jsNode["options"]["option " + jsi + " location"] = objects[jsi].x + "|" + objects[jsi].y + "|" + objects[jsi].z;
		}

		// Stores the number of items written, e.g. "2" for two, so a reader knows how many
		// numbered keys to read.
		jsNode["jsi"] = jsi.ToString();
	}

	/// <summary>
	/// Replays the stored selections: menus are switched on, each saved button is clicked in turn,
	/// and each click finishes before the next starts.
	/// </summary>
	public IEnumerator rebuild() {
		sizeMenu.SetActive(true);
		sidingMenu.SetActive(true);
		trimMenu.SetActive(true);
		roofMenu.SetActive(true);
		yield return StartCoroutine(getButtonByName(sidingButtonName, sidingMenu, false));
		yield return StartCoroutine(getButtonByName(trimButtonName, trimMenu, false));
		yield return StartCoroutine(getButtonByName(roofButtonName, roofMenu, false));
		yield return StartCoroutine(getButtonByName(lengthButtonName, lengthMenu, false));
		yield return StartCoroutine(getButtonByName(widthButtonName, widthMenu, false));
		// The door button is looked up under trimMenu, with isDoor true, which makes
		// getButtonByName set doorScript.isDoor to false.
		yield return StartCoroutine(getButtonByName(doorButtonName, trimMenu, true));
		sizeMenu.SetActive(false);
		sidingMenu.SetActive(false);
		trimMenu.SetActive(false);
		roofMenu.SetActive(false);
		// After the replay the current scene items and price are gathered and written into jsNode.
		getItems();
	}

	public void Update() {
		if (goRebuild) {
			StartCoroutine(rebuild());
			goRebuild =false;
		}

		if (genJSON) {
			getItems();
			genJSON = false;
		}
	}

	//find and click
	public IEnumerator getButtonByName(string buttonName, GameObject menu, bool isDoor) {
		// Sets doorScript.isDoor to the inverse of isDoor and clicks it, waits a frame, then sends
		// OnClick to every child of menu with a matching name; duplicates are all clicked and no
		// match clicks nothing.
		print("debug text | " + buttonName + " " + menu);
		doorScript.isDoor = !isDoor;
		doorScript.OnClick();
		yield return null;
		foreach(Transform tempItem in menu.transform) {
			if (tempItem.gameObject.name == buttonName) {
				tempItem.gameObject.SendMessage("OnClick");
				print(tempItem.gameObject.name);
			}
		}
		yield return null;
	}

	/// <summary>
	/// Clears optionString, waits a frame, optionally builds the coop toggle string, waits four
	/// more frames, then reads the quote bar labels and calls parseJSON.
	/// </summary>
	public IEnumerator genStock() {
		optionString = string.Empty;
		yield return null;
		//restore toggle coop options

		if (isCoop == true) {
			coopOptionString = string.Empty;
			for (int i = 0; i < toggles.Length; i++) {
				if (toggles[i].toggle.value == true) {
					// One character per toggle in array order, "1" on and "0" off, e.g. three
					// toggles on, off, on give "101". The string starts again on each run.
					coopOptionString += "1";
				}
				else {
					coopOptionString += "0";
				}
			}
			print(coopOptionString);
		}
		yield return null;
		yield return null;
		yield return null;
		yield return null;
			

		// Only children tagged "arrayLabel" count; e.g. labels "A,B" then "C" give "A*B" then
		// "A*B* C".
		for (int i = 0; i < quoteBar.transform.childCount; i++) {
			print(quoteBar.transform.childCount);
			GameObject child = quoteBar.transform.GetChild (i).gameObject;
			print(child.tag + " Kid Tag " + i + " " + child.name);

			if (child.tag == "arrayLabel") {
				UILabel tempLabel = (UILabel)child.gameObject.GetComponent ("UILabel");
				print(tempLabel.text);
				if (optionString == string.Empty) {
					optionString = tempLabel.text.Replace(",", "*");
				}
				else {
					optionString += "* " + tempLabel.text;
					optionString = optionString.Replace(",", "*");
				}
			}
			print(optionString);

		}
		parseJSON();
	}

	/// <summary>
	/// Writes the building names, selections, prices, items and option string into the existing
	/// jsNode; null fields are skipped, so their older values remain.
	/// </summary>
	public void parseJSON() {
		print("parsed");
		jsNode["shedName"] = data.ShedName;
		print(data.baseBuilding);

		if (data.baseBuilding != null) {
			jsNode["baseBuilding"] = data.baseBuilding.name;
		}
		if (data.Building_8 != null) {
			jsNode["Building_8"] = data.Building_8.name;
		}
		if (data.Building_10 != null) {
			jsNode["Building_10"] = data.Building_10.name;
		}
		if (data.Building_12 != null) {
			jsNode["Building_12"] = data.Building_12.name;
		}
		if (data.Building_14 != null) {
			jsNode["Building_14"] = data.Building_14.name;
		}
		if (data.ShedName == "Animal Shelter") {
			jsNode["baseBuilding"] = "AS_10R";
			if (data.Building_10 != null) {
				jsNode["Building_10"] = "AS_10R";
			}
			if (data.Building_12 != null) {
				jsNode["Building_12"] = "AS_12R";
			}
		}

		// Each selection key is written only when its field is not null.
		if (coopOptionString != null) jsNode["coopOptions"] = coopOptionString;
		if (lengthText != null) jsNode["length"] = lengthText;
		if (lengthButtonName != null) jsNode["lengthbutton"] = lengthButtonName;
		if (tackText != null) jsNode["lengthTack"] = tackText;
		if (tackButtonName != null) jsNode["lengthTackButton"] = tackButtonName;
		if (widthText != null) jsNode["width"] = widthText;
		if (widthButtonName != null) jsNode["widthbutton"] = widthButtonName;
		if (sidingText != null) jsNode["siding"] = sidingText;
		if (sidingButtonName != null) jsNode["sidingbutton"] = sidingButtonName;
		if (trimText != null) jsNode["trim"] = trimText;
		if (trimButtonName != null) jsNode["trimbutton"] = trimButtonName;
		if (roofText != null) jsNode["roof"] = roofText;
		if (roofButtonName != null) jsNode["roofbutton"] = roofButtonName;
		if (doorText != null) jsNode["door"] = doorText;
		if (doorButtonName != null) jsNode["doorbutton"] = doorButtonName;
		jsNode["lot"] = "Sample Lot Location";
		if (basePrice != null) jsNode["price"] = basePrice;

		if (rtoPrices != null) {
			jsNode["rto24"] = rtoPrices.rto24;
			jsNode["rto36"] = rtoPrices.rto36;
			jsNode["rto48"] = rtoPrices.rto48;
		}


		int jsi = 0;

		// Unlike bundleJSON, the location key sits at the top level, and a rotation key is added
		// for each item.
		for (; jsi < objects.Count; jsi++) {
			jsNode["option " + jsi + " name"] = objects[jsi].name;
			jsNode[ "option " + jsi + " location"] = objects[jsi].x + "|" + objects[jsi].y + "|" + objects[jsi].z;
			jsNode["option " + jsi + " rotation"] = objects[jsi].rotation;
			
		}
		jsNode["jsi"] = jsi.ToString();


		// optionString holds an empty string when no label has been joined.
		jsNode["optionString"] = optionString.ToString();
		print(jsNode);
	}

	/// <summary>
	/// Adds the lot address, custom items and priced options to jsNode; only the first call after
	/// alreadyDone is true does this, and it then sets alreadyDone to false.
	/// </summary>
	public void addLocation(stockLocation location) {

		if (alreadyDone == true) {
			Location = location;
			jsNode["location-lotName"] = location.lotName;
			jsNode["location-street"] = location.street;
			jsNode["location-city"] = location.city;
			jsNode["location-state"] = location.state;
			jsNode["location-zip"] = location.zip;


			//custom items
			cObjects tempItem = new cObjects();
			bool parsed = false;

			// Within a "customItem" child, a "price" child closes the current record: the name
			// seen before it and the parsed price are added together, so name must come before
			// price in child order.
			for (int i = 0; i < optionBar.transform.childCount ; i++) {
				GameObject currentobj = optionBar.transform.GetChild (i).gameObject;
				UILabel myLabel = null;

				if (currentobj.tag == "customItem") {
					foreach(Transform nestedItems in currentobj.transform) {
						parsed = false;
						if (nestedItems.name == "name") {
							myLabel = nestedItems.gameObject.GetComponent("UILabel") as UILabel;
							tempItem.name = myLabel.text;
						}
						if (nestedItems.name == "price") {
							myLabel = nestedItems.gameObject.GetComponent("UILabel") as UILabel;
							// int.Parse throws when the label text is not a whole number, which
							// stops the rest of addLocation.
							tempItem.price = int.Parse(myLabel.text);
							parsed = true;
						}
						if (parsed == true) {
							cObjects.Add(tempItem);
							tempItem = new cObjects();
						}
					}
				}
			}
			int i2 = 0;

			// cObjects and hObjects are appended to, not cleared, so the written counts include
			// entries already in those lists.
			for (; i2 < cObjects.Count; i2++) {
				jsNode["coption " + i2 + " name"] = cObjects[i2].name;
				jsNode["coption " + i2 + " price"] = cObjects[i2].price;
			}

			jsNode["coi"] = i2.ToString();

			// Only options with an amount above zero are kept, and commas in their names become
			// "~", e.g. "Shelf, 2ft" becomes "Shelf~ 2ft".
			for (int i3 = 0; i3 < optionList.optionList.Count; i3++) {
				if (optionList.optionList[i3].amount > 0) {
					hObjects htempItem = new hObjects();
					htempItem.name = optionList.optionList[i3].name;
					htempItem.name = htempItem.name.Replace(",", "~");
					htempItem.amount = optionList.optionList[i3].amount;
					hObjects.Add (htempItem);
				}
			}

			int i4 = 0;

			for (; i4 < hObjects.Count; i4++) {
				jsNode["hoption " + i4 + " name"] = hObjects[i4].name;
				jsNode["hoption " + i4 + " amount"] = hObjects[i4].amount;
			}
			jsNode["hoi"] = i4.ToString();

			print(jsNode["location-lotName"].Value + jsNode["location-street"].Value+ jsNode["location-city"].Value + jsNode["location-state"].Value + jsNode["location-zip"].Value + " Address");

			//just to be safe
			basePrice = priceScript.baseAmount.ToString();

			// The price is read again here so that "price" matches the current base amount when
			// the location is added.
			if (basePrice != null) {
				jsNode["price"] = basePrice;
			}

			if (rtoPrices != null) {
				jsNode["rto24"] = rtoPrices.rto24;
				jsNode["rto36"] = rtoPrices.rto36;
				jsNode["rto48"] = rtoPrices.rto48;
			}

			// Further calls only print jsNode until alreadyDone is set true again.
			alreadyDone = false;
		}
		print(jsNode);

	}
}
