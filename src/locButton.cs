/*
 * A list button for one stock location. `makeButton` fills in its label, and a click forwards the
 * location to the "storage" object and marks this button as the selected one.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class locButton : MonoBehaviour {
public stockLocation Location; 
public UILabel label;
public GameObject storage;
public GameObject StockMenu;
public UISprite sprite;
public Color32 selectColor;
	// Use this for initialization
	public virtual void Start () {
	
	storage = GameObject.Find("storage");
	StockMenu = GameObject.Find("Container");

	}
	
	public virtual void makeButton (stockLocation location) {
	
	label.text = location.lotName;
	Location = location;
	
	}
	
	/// <summary>
	/// The broadcast turns every button under the menu white, this one included, so the select
	/// color is set after it and the clicked button ends up the only one highlighted.
	/// </summary>
	public virtual IEnumerator OnClick() {
		data.genStock = true;
	storage.SendMessage("addLocation", Location);

		StockMenu.BroadcastMessage("ChangeColor");

		yield return null;
		sprite.color = selectColor;
		
	}
	
	public virtual void ChangeColor () {
	sprite.color = Color.white;



	}
}
