// A length button that makeLenghtList and makeSheterPrices make: a click sets the size, its price and square feet.
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class lengthButton : MonoBehaviour {
	public string length;
	public UILabel label;

	//named as setLabel and the stored design look for it, "Length 12", and shows 12'
	public virtual void setLengthButton (string _length){
		length = _length;
		gameObject.name = "Length " + _length;
		label.text = _length + "'";
	}

	public virtual void OnClick (){
		lengthHolder list = transform.parent.GetComponent<lengthHolder>();
		list.chosen = length;
		GameObject options = GameObject.Find("Options");
		itemAmount sizes = options.GetComponent<itemAmount>();
		infoHolder info = options.GetComponent<infoHolder>();
		string size = data.Width + "x" + length;
		if (data.ShedName != "Animal Shelter") {
			data.Length = int.Parse(length);
			//a shed's floor is all of it
			info.sLength = data.Length;
			sizes.setSize(size);
			info.calculateSize(size);
		} else {
			//a shelter is its run and its tack room, whose floor the floorless tack room takes and whose length
			//(shelterW) its lofts and shelves span
			if (list.isTack) {
				info.sLength = info.shelterW = UnityBuiltins.parseInt(length);
				sizes.setTackName(size + " Tack");
			} else {
				data.Length = int.Parse(length);
				sizes.setShelterName(size);
			}
			sizes.setAnimalSize(sizes.nameS + "@" + sizes.nameT);
			info.calculateSize(data.Width + "x" + (data.Length + info.sLength));
		}
		//the per foot rows follow the new size
		GameObject.Find("QuoteBar").SendMessage("redo");
	}
}
