/*
 * Holds one stock building as parsed from a record line. Most fields are text; length and width
 * are cut to digits, and city, state and zip are joined in stockCityStZip. It also keeps lists of
 * placed, "c" and "h" options.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class stockBuilding
{
  public string shedName;
  public string baseBuilding;
  public string Building_8;
  public string Building_10;
  public string Building_12;
  public string Building_14;
  public string length;
  public string lengthButtonName;
  public string tack;
  public string tackButtonName;
  public string width;
  public string widthButtonName;
  public string siding;
  public string sidingButtonName;
  public string trim;
  public string trimButtonName;
  public string roof;
  public string roofButtonName;
  public string door;
  public string doorButtonName;
  public string lot;
  public string price;
  /// <summary>
  /// Left unset when the record yields no placed options.
  /// </summary>
  public List<objectsParse> items;
  public UnityScript.Lang.Array test;
  public string SKU;
  public string optionString;
  public string stockStreet;
  public string stockCityStZip;
  public string coopOptions;
  public List<hObjects> hOptions;
  public List<cObjects> cOptions;
}
