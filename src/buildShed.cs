/*
 * Creates the shed model at startup and, for a stock building, replays its saved choices. Start
 * instantiates the base prefab, or the animal-shelter prefab, as a child unless isCoop is set. It
 * then maps the shed name to data.shedCode through codes and, for stock builds, starts rebuild.
 * rebuild opens the menus, clicks each saved button in turn, closes the menus and hands off to
 * buildItems. buildItems places saved items, sets extra options and adds custom quote lines.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Pairs a shed name with the code written to data.shedCode when data.ShedName matches it.
/// </summary>
[Serializable]
public class shedCodes
{
	public string shedName;

	public string shedCode;
}
[Serializable]
public partial class buildShed : MonoBehaviour
{
	public GameObject sizeMenu;

	public GameObject widthMenu;

	public GameObject lengthMenu;

	public GameObject tackMenu;

	public GameObject sidingMenu;

	public GameObject trimMenu;

	public GameObject roofMenu;

	public GameObject optionMenu;

	public doorColorButton doorScript;

	public GameObject startShed;

	public data dataScript;

	public shedCodes[] codes;

	public GameObject shed;

	public bool isCoop;

	public saveLoad storage;

	public itemAmount itemList;

	public _pricesOption optionList;

	public void Start()
	{
		// The data component on dataH, through which buildItems reads the saved Options, hOptions
		// and cOptions lists.
		dataScript = (data)GameObject.Find("dataH").GetComponent("data");
		
		if (!isCoop)
		{
			if (data.isStock)
			{
				if (data.ShedName == "Animal Shelter")
				{
					shed = Instantiate(data.Building_10, transform.position, Quaternion.identity) as GameObject;
				}
				else
				{
					shed = Instantiate(data.baseBuilding, transform.position, Quaternion.identity) as GameObject;
				}
			}
			else
			{
				shed = Instantiate(data.baseBuilding, transform.position, Quaternion.identity) as GameObject;
			}
			
			shed.transform.parent = transform;
			shed.transform.position = transform.position;
		}
		
		// Checks every entry without stopping, so the last matching name wins. With no match,
		// shedCode keeps its earlier value.
		for (int i = 0; i < codes.Length; i += 1)
		{
			if (data.ShedName == codes[i].shedName)
			{
				data.shedCode = codes[i].shedCode;
			}
		}
		
		if (data.isStock)
		{
			StartCoroutine("rebuild");
		}
	}

	public IEnumerator rebuild()
	{
		yield return null;
		yield return null;
		yield return null;
		// The menus are switched on so their child buttons can be found and clicked. Later, size,
		// siding, trim and roof are switched off again, but optionMenu stays on.
		sizeMenu.SetActive(true);
		sidingMenu.SetActive(true);
		trimMenu.SetActive(true);
		roofMenu.SetActive(true);
		optionMenu.SetActive(true);
		// Each button search finishes before the next starts, so the saved choices are applied in
		// this order.
		yield return StartCoroutine(getButtonByName(data.sidingButtonName, sidingMenu, false));
		yield return StartCoroutine(getButtonByName(data.trimButtonName, trimMenu, false));
		yield return StartCoroutine(getButtonByName(data.roofButtonName, roofMenu, false));
		yield return StartCoroutine(getButtonByName(data.lengthButtonName, lengthMenu, false));
		
		if (tackMenu != null)
		{
			yield return StartCoroutine(getButtonByName(data.tackButtonName, tackMenu, false));
		}
		
		yield return StartCoroutine(getButtonByName(data.widthButtonName, widthMenu, false));
		// The door button is searched in trimMenu with isDoor true, which sets doorScript.isDoor
		// to false before its click.
		yield return StartCoroutine(getButtonByName(data.doorButtonName, trimMenu, true));
		// Each of these two yields lets one frame pass before the menus close.
		yield return typeof(WaitForEndOfFrame);
		yield return typeof(WaitForEndOfFrame);
		sizeMenu.SetActive(false);
		sidingMenu.SetActive(false);
		trimMenu.SetActive(false);
		roofMenu.SetActive(false);
		// Started without waiting, so rebuild ends while buildItems keeps running.
		StartCoroutine(buildItems());
	}

	public IEnumerator getButtonByName(string buttonName, GameObject menu, bool isDoor)
	{
		yield return null;
		// Before every search, doorScript.isDoor is set to the opposite of the flag passed in, and
		// doorScript is clicked.
		doorScript.isDoor = !isDoor;
		doorScript.OnClick();
		yield return null;
		
		// Only direct children of the menu are checked. Every child with a matching name gets
		// OnClick, and nothing happens if none matches.
		foreach (Transform tempItem in menu.transform)
		{
			if (tempItem.gameObject.name == buttonName)
			{
				tempItem.gameObject.SendMessage("OnClick");
			}
		}
		
		yield return null;
	}

	//the electric packages, whose toggles a stock building's electric choices go through
	public switchElectric electric;

	/// <summary>
	/// Places a stock building's saved items ("name,x|y|z,rotation"), then sets its extra options
	/// ("name|amount") and adds its custom items ("name|price") to the quote bar.
	/// </summary>
	public IEnumerator buildItems()
	{
		// Waits for the option list, as the option scripts do.
		while (optionList.optionList.Count <= 20)
		{
			// Checks once a second, and the wait ends once the list holds 21 or more entries.
			yield return new WaitForSeconds(1);
		}

		for (int i = 0; i < dataScript.Options.Count; i++)
		{
			// In stored option text "^" stands for a space; a placed copy is stored under its copy's name.
			string[] item = dataScript.Options[i].Replace("^", " ").Replace("(Clone)", "").Split(","[0]);
			// Stored text "Work^Bench(Clone),1|0|2,90" becomes name "Work Bench", position (1, 0,
			// 2) and a rotation of 90 degrees about y.
			string[] location = item[1].Split("|"[0]);
			Vector3 position = new Vector3(float.Parse(location[0]), float.Parse(location[1]), float.Parse(location[2]));
			// The name is loaded as a Resources path, and renaming the copy drops the "(Clone)"
			// suffix that Instantiate adds.
			GameObject placed = Instantiate((GameObject)Resources.Load(item[0]), position, Quaternion.Euler(0, float.Parse(item[2]), 0));
			placed.name = item[0];
		}

		for (int i = 0; i < dataScript.hOptions.Count; i++)
		{
			// The electric package, light and plug are clicked on, as switchElectric prices them
			// from their toggles; the light and plug show once the package is on.
			string name = dataScript.hOptions[i].Split("|"[0])[0];
			// Stays null when electric is unset or the name matches none of the four electric
			// entries.
			GameObject toggle = null;
			if (electric != null)
			{
				if (name == electric.nameUpTo) toggle = electric.upto20.gameObject;
				if (name == electric.nameOver) toggle = electric.over20.gameObject;
				if (name == "Exterior light") toggle = electric.eLightTog;
				if (name == "RV Plug") toggle = electric.rvPlugTog;
			}
			// Any other entry is passed whole, as "name|amount", to itemList.setOptionAmount.
			if (toggle == null)
			{
				itemList.setOptionAmount(dataScript.hOptions[i]);
				continue;
			}
			toggle.SendMessage("OnClick");
			// One frame passes after each electric click before the next entry is handled.
			yield return null;
		}

		for (int i = 0; i < dataScript.cOptions.Count; i++)
		{
			string[] custom = dataScript.cOptions[i].Split("|"[0]);
			// Each custom entry adds a Custom Quote prefab under storage.optionBar. For example,
			// "Ramp|150" shows Ramp as its name and 150 as its price.
			GameObject customItem = NGUITools.AddChild(storage.optionBar, (GameObject)Resources.Load("Custom Quote"));
			((UILabel)customItem.transform.Find("name").GetComponent(typeof(UILabel))).text = custom[0];
			((UILabel)customItem.transform.Find("price").GetComponent(typeof(UILabel))).text = custom[1];
		}
		// The quote bar shows the restored options.
		GameObject.Find("QuoteBar").SendMessage("redo");
	}
}
