using UnityEngine;

//A building button of the menu: takes the zip's size price list and hands its building to the configurator
[System.Serializable]
public class openShed : MonoBehaviour {
	public string buildingName;
	public int width;
	public int length;
	public Color sidingColor;
	public string sidingName;
	public Color trimColor;
	public string trimName;
	public Texture roofColor;
	public string roofName;
	public Color doorColor;
	public string doorName;
	public string widthButtonName;
	public string lengthButtonName;
	public string sidingButtonName;
	public string trimButtonName;
	public string roofButtonName;
	public string doorButtonName;
	//Resources paths of the building at each width
	public string Building_8;
	public string Building_10;
	public string Building_12;
	public string Building_14;
	public float xMax;
	public float xMin;
	public int LevelToLoad;
	//the building's price list folder and the zip's list in it
	public string priceURL;
	public string priceList;

	//A tax already known means the zip was done in an earlier visit, and its price list holds
	public void Start (){
		if (data.sSalesTax != 0) {
			setPriceList(data.priceList);
			Toggle();
		}
	}

	//The zip is done, the button can be chosen
	public void Toggle (){
		GetComponent<UIButton>().isEnabled = true;
	}

	public void setPriceList (string list){
		priceList = list;
	}

	/// <summary>
	/// Copies this button's building into data, fetches its size price list and lets the loading bar
	/// load LevelToLoad once the list is in.
	/// </summary>
	public void OnClick (){
		data.isStock = false;
		data.genStock = false;
		data.ShedName = buildingName;
		data.Width = width;
		data.Length = length;
		data.Xmax = xMax;
		data.Xmin = xMin;
		data.sidingColor = sidingColor;
		data.sidingName = sidingName;
		data.trimColor = trimColor;
		data.trimName = trimName;
		data.roofColor = roofColor;
		data.roofName = roofName;
		data.doorColor = doorColor;
		data.doorName = doorName;
		data.widthButtonName = widthButtonName;
		data.lengthButtonName = lengthButtonName;
		data.sidingButtonName = sidingButtonName;
		data.trimButtonName = trimButtonName;
		data.roofButtonName = roofButtonName;
		data.doorButtonName = doorButtonName;
		data.Building_8 = (GameObject)Resources.Load(Building_8);
		data.Building_10 = (GameObject)Resources.Load(Building_10);
		data.Building_12 = (GameObject)Resources.Load(Building_12);
		data.Building_14 = (GameObject)Resources.Load(Building_14);
		GameObject[] buildings = { data.Building_8, data.Building_10, data.Building_12, data.Building_14 };
		data.baseBuilding = buildings[(width - 8) / 2];
		data.sizesP = new WWW(priceURL + priceList);
		data.LoadingBar.SetActive(true);
		data.LoadingBar.SendMessage("progressB");
		data.LoadingBar.SendMessage("loadLevel", LevelToLoad);
	}
}
