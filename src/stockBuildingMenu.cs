/*
 * Downloads a newline-separated file of JSON records from jsonURL, turns each non-empty line into
 * a stockBuilding, and then builds one menu entry per building under stockMenu. Before parsing,
 * every space in a line becomes "^" and ", ^" goes back to ", ". Option keys are therefore looked
 * up in their "^" form, and most text fields have "^" turned back into spaces after reading.
 * Placed, "c" and "h" options are read by index up to counts stored in the jsi, coi and hoi
 * fields. sortLoc later shows or hides the entries by location.
 */
using SimpleJSON;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

[Serializable]
public class stockBuildingMenu : MonoBehaviour
{
  /// <summary>
  /// Address that Start downloads the records from.
  /// </summary>
  public string jsonURL;
  /// <summary>
  /// Filled in the order of the lines in the file; each entry gets one menu item once parsing ends.
  /// </summary>
  public List<stockBuilding> buildings;
  /// <summary>
  /// building, parser and jsNode are working fields; building is replaced for every line, so
  /// entries added to buildings are separate objects.
  /// </summary>
  public stockBuilding building;
  public List<objectsParse> parserList;
  public objectsParse parser;
  public JSONObject jsNode;
  public GameObject stockMenu;
  public GameObject menuItem;
  public string url;

  public stockBuildingMenu()
  {
    this.url = "https://www.inventory.example/stockLocations.txt";
  }

  public IEnumerator Start()
  {
    var www = new WWW(jsonURL);
    yield return www;
    string txt = www.text;
    string[] seperator = { "\n" };
    // Splitting on "\n" leaves the text after the last newline as a final piece, empty when the
    // file ends with a newline, and empty pieces are skipped. "a\nb\n" and "a\nb" both give two
    // records.
    string[] jsonSeperated = txt.Split(seperator, StringSplitOptions.None);
    for (int j = 0; j < jsonSeperated.Length; ++j)
    {
      // A fresh stockBuilding is made for every piece, but only non-empty pieces reach
      // buildings.Add at the end of this branch.
      this.building = new stockBuilding();
      if (jsonSeperated[j] != string.Empty)
      {
          // A value "Lofted Barn" is stored as "Lofted^Barn", and only fields passed through
          // Replace("^", " ") below get their spaces back; baseBuilding, the Building_ fields,
          // lengthButtonName, tack, price, SKU and coopOptions keep the "^".
          jsonSeperated[j] = jsonSeperated[j].Replace(" ", "^");
          jsonSeperated[j] = jsonSeperated[j].Replace(",^", ", ");
          this.jsNode = JSON.Parse(jsonSeperated[j]).AsObject;
        if (jsNode["shedName"].Value != null)
          this.building.shedName = this.jsNode["shedName"].Value;
        this.building.shedName = this.building.shedName.Replace("^", " ");
        if (jsNode["baseBuilding"].Value != null)
          this.building.baseBuilding = this.jsNode["baseBuilding"].Value;
        if (jsNode["Building_8"].Value != null)
          this.building.Building_8 = this.jsNode["Building_8"].Value;
        if (jsNode["Building_10"].Value != null)
          this.building.Building_10 = this.jsNode["Building_10"].Value;
        if (jsNode["Building_12"].Value != null)
          this.building.Building_12 = this.jsNode["Building_12"].Value;
        if (jsNode["Building_14"].Value != null)
          this.building.Building_14 = this.jsNode["Building_14"].Value;
        if (jsNode["length"].Value != null)
        {
          this.building.length = this.jsNode["length"].Value;
          // Only digits survive: a length of "12 ft" arrives as "12^ft" and is stored as "12"; a
          // value with no digits becomes empty.
          this.building.length = Regex.Replace(this.building.length, "[^0-9]", string.Empty);
        }
        if (jsNode["lengthbutton"].Value != null)
          this.building.lengthButtonName = this.jsNode["lengthbutton"].Value;
        if (jsNode["lengthTack"].Value != null)
          this.building.tack = this.jsNode["lengthTack"].Value;
        if (jsNode["lengthTackButton"].Value != null)
          this.building.tackButtonName = this.jsNode["lengthTackButton"].Value;
        this.building.tackButtonName = this.building.tackButtonName.Replace("^", " ");
        if (jsNode["width"].Value != null)
        {
          this.building.width = this.jsNode["width"].Value;
          this.building.width = Regex.Replace(this.building.width, "[^0-9]", string.Empty);
        }
        if (jsNode["widthbutton"].Value != null)
          this.building.widthButtonName = this.jsNode["widthbutton"].Value;
        this.building.widthButtonName = this.building.widthButtonName.Replace("^", " ");
        if (jsNode["siding"].Value != null)
          this.building.siding = this.jsNode["siding"].Value;
        this.building.siding = this.building.siding.Replace("^", " ");
        if (jsNode["sidingbutton"].Value != null)
          this.building.sidingButtonName = this.jsNode["sidingbutton"].Value;
        this.building.sidingButtonName = this.building.sidingButtonName.Replace("^", " ");
        if (jsNode["trim"].Value != null)
          this.building.trim = this.jsNode["trim"].Value;
        this.building.trim = this.building.trim.Replace("^", " ");
        if (jsNode["trimbutton"].Value != null)
          this.building.trimButtonName = this.jsNode["trimbutton"].Value;
        this.building.trimButtonName = this.building.trimButtonName.Replace("^", " ");
        if (jsNode["roof"].Value != null)
          this.building.roof = this.jsNode["roof"].Value;
        this.building.roof = this.building.roof.Replace("^", " ");
        if (jsNode["roofbutton"].Value != null)
          this.building.roofButtonName = this.jsNode["roofbutton"].Value;
        this.building.roofButtonName = this.building.roofButtonName.Replace("^", " ");
        if (jsNode["door"].Value != null)
          this.building.door = this.jsNode["door"].Value;
        this.building.door = this.building.door.Replace("^", " ");
        if (jsNode["doorbutton"].Value != null)
          this.building.doorButtonName = this.jsNode["doorbutton"].Value;
        this.building.doorButtonName = this.building.doorButtonName.Replace("^", " ");
        if (jsNode["lot"].Value != null)
          this.building.lot = this.jsNode["lot"].Value;
        this.building.lot = this.building.lot.Replace("^", " ");
        if (jsNode["price"].Value != null)
          this.building.price = this.jsNode["price"].Value;
        if (jsNode["SKU"].Value != null)
          this.building.SKU = this.jsNode["SKU"].Value;
        if (jsNode["coopOptions"].Value != null)
          this.building.coopOptions = this.jsNode["coopOptions"].Value;
        if (jsNode["optionString"].Value != null)
          this.building.optionString = this.jsNode["optionString"].Value;
        // Asterisks act as list separators: "A*B* C" arrives as "A*B*^C", returns to "A*B* C",
        // then becomes "A*B,C" and finally "A,B,C".
        this.building.optionString = this.building.optionString.Replace("^", " ");
        this.building.optionString = this.building.optionString.Replace("* ", ",");
        this.building.optionString = this.building.optionString.Replace("*", ",");
        // When present, location-lotName replaces the lot read above, which is why lot has "^"
        // replaced a second time below.
        if (jsNode["location-lotName"].Value != null)
          this.building.lot = this.jsNode["location-lotName"].Value;
        if (jsNode["location-street"].Value != null)
          this.building.stockStreet = this.jsNode["location-street"].Value;
        if (jsNode["location-city"].Value != null)
          this.building.stockCityStZip = this.jsNode["location-city"].Value;
        // stockCityStZip is built as city, then a comma and space and the state, then a space and
        // the zip.
        if (jsNode["location-state"].Value != null)
          this.building.stockCityStZip = this.building.stockCityStZip + ", " + this.jsNode["location-state"].Value;
        if (jsNode["location-zip"].Value != null)
          this.building.stockCityStZip = this.building.stockCityStZip + " " + this.jsNode["location-zip"].Value;
        this.building.lot = this.building.lot.Replace("^", " ");
        this.building.stockStreet = this.building.stockStreet.Replace("^", " ");
        this.building.stockCityStZip = this.building.stockCityStZip.Replace("^", " ");
        int count = 0;
        string str = null;
        // jsi is the count of placed options; a line without it has none. Any other value must be
        // an integer string: int.Parse throws on anything else, which ends this coroutine before
        // any menu item is built.
        if ((str = this.jsNode["jsi"].Value) != string.Empty)
          count = int.Parse(str);
        // Each line gets its own list. items is assigned only when an option is added, so a line
        // with a jsi of zero leaves items as constructed.
        this.parserList = new List<objectsParse>();
        for (int i = 0; i < count; ++i)
        {
          if (this.jsNode["options"]["option " + i]["name"].Value != null)
          {
            this.parser = new objectsParse();
            // The space rewrite turns a key such as "option 0 name" into "option^0^name", so the
            // keys are built in that form for i from 0 to count - 1.
            string option = this.jsNode["option^" + i + "^name"].Value;
            if (option != null)
              this.parser.name = option;
            string location = this.jsNode["option^" + i + "^location"].Value;
            if (location != null)
              this.parser.location = location;
            string rotation = this.jsNode["option^" + i + "^rotation"].Value;
            if (rotation != null)
              this.parser.rotation = rotation;
            this.parserList.Add(this.parser);
            this.building.items = this.parserList;
          }
        }
        // coi gives the number of "c" options and overwrites count. Its text must parse as an
        // integer, or int.Parse throws and ends the coroutine before any menu item is built.
        if (this.jsNode["coi"].Value != string.Empty)
        {
          str = this.jsNode["coi"].Value;
          str = str.Replace("\n", "x");
          if (str != null)
            count = int.Parse(str);
          List<cObjects> cObjectsList = new List<cObjects>();
          for (int i = 0; i < count; ++i)
          {
            if (this.jsNode["coption^" + i + "^name"].Value != null)
            {
              cObjects cOption = new cObjects();
              string option = this.jsNode["coption^" + i + "^name"].Value;
              if (option != null)
                cOption.name = option;
              string price = this.jsNode["coption^" + i + "^price"].Value;
              // TryParse sets price to 0 when the text is not an integer, so a bad price does not
              // stop parsing.
              if (price != null)
                int.TryParse(price, out cOption.price);
              cObjectsList.Add(cOption);
            }
          }
          this.building.cOptions = cObjectsList;
        }
        // Same pattern for "h" options counted by hoi; a bad amount falls back to 0 the same way.
        if (this.jsNode["hoi"].Value != string.Empty)
        {
          str = this.jsNode["hoi"].Value;
          if (str != null)
            count = int.Parse(str);
          List<hObjects> hObjectsList = new List<hObjects>();
          for (int i = 0; i < count; ++i)
          {
            if (this.jsNode["hoption^" + i + "^name"].Value != null)
            {
              hObjects hOption = new hObjects();
              string option = this.jsNode["hoption^" + i + "^name"].Value;
              if (option != null)
                hOption.name = option;
              string amount = this.jsNode["hoption^" + i + "^amount"].Value;
              if (amount != null)
                int.TryParse(amount, out hOption.amount);
              hObjectsList.Add(hOption);
            }
          }
          this.building.hOptions = hObjectsList;
        }
        this.buildings.Add(this.building);
      }
    }
    // Menu items are created only after every line is parsed; each one is a child of stockMenu
    // made from the menuItem prefab and receives its building through a generateMenu message.
    for (int index = 0; index < buildings.Count; index++)
    {
        var menu = NGUITools.AddChild(stockMenu, menuItem);
        menu.SendMessage("generateMenu", this.buildings[index]);
    }
    // Reposition goes to stockMenu and all its descendants so the new children are laid out;
    // ResetPosition is then sent to the components on this object.
    this.stockMenu.BroadcastMessage("Reposition");
    this.SendMessage("ResetPosition");
  }

  /// <summary>
  /// Shows only the children of this object whose stockMenuItem Location matches exactly and hides
  /// the rest; "Select All" first hides the non-matching children and then shows every child. Every
  /// child is expected to carry a stockMenuItem component.
  /// </summary>
  public void sortLoc(string Location)
  {
    foreach (Transform child in this.transform)
    {
      stockMenuItem item = child.gameObject.GetComponent("stockMenuItem") as stockMenuItem;
      if (item.Location == Location)
      {
        child.gameObject.SetActive(true);
      }
      else
      {
        child.gameObject.SetActive(false);
      }
    }
    if (Location != "Select All")
      return;
    foreach (Transform child in this.transform)
    {
      child.gameObject.SetActive(true);
    }
  }
}
