using UnityEngine;
using System.Collections.Generic;

//Holds what one scene hands on to the next: the zip lookup, the chosen building, its colours,
//its price lists and, for stock buildings, the saved items and options
[System.Serializable]
public class data : MonoBehaviour {

	//zip lookup
	public static float distance;
	public static float sSalesTax;
	public static string priceList;
	public static string priceOptionList;

	//the chosen building
	public static string ShedName;
	public static string shedCode;
	public static int Width;
	public static int Length;
	public static float Xmin;
	public static float Xmax;
	public static GameObject baseBuilding;
	public static GameObject Building_8;
	public static GameObject Building_10;
	public static GameObject Building_12;
	public static GameObject Building_14;
	public static bool coops;
	public static bool isFlipped;
	public static bool mobile;

	//colours and the buttons that chose them
	public static Color sidingColor;
	public static string sidingName;
	public static Color trimColor;
	public static string trimName;
	public static Texture roofColor;
	public static string roofName;
	public static Color doorColor;
	public static string doorName;
	public static string widthButtonName;
	public static string lengthButtonName;
	public static string tackButtonName;
	public static string sidingButtonName;
	public static string trimButtonName;
	public static string roofButtonName;
	public static string doorButtonName;

	//price lists being downloaded
	public static WWW sizesP;
	public static WWW optionsP;
	public static string optionsURL;

	//stock buildings
	public static bool isStock;
	public static bool genStock;
	public static string stockSKU;
	public static string stockDeliveryLot;
	public static string coopOptions;

	//the loading bar of the menu
	public static GameObject LoadingBar;

	//where the option price lists are kept
	public string priceURL;

	//a stock building's placed items, extra options and custom items
	public List<string> Options;
	public List<string> hOptions;
	public List<string> cOptions;

	public static data holder;

	//Only the first data holder is kept, and it lives on through the scene loads
	//so the stock building's lists reach the configurator
	public virtual void Awake (){
		if (holder != null && holder != this) {
			Destroy(gameObject);
			return;
		}
		holder = this;
		DontDestroyOnLoad(gameObject);
	}

	//Called once the zip is done, fetches the option prices of the zip's price list
	public virtual void getOptionsPrices (){
		optionsP = new WWW(priceURL + priceOptionList);
	}
}
