// The length list of the size menu that makeLenghtList and makeSheterPrices fill: its lengths and the one chosen.
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class lengthHolder : MonoBehaviour {
	//the lengths of the current width, in the order of the size price list
	public List<string> lengths;
	//the length last clicked in this list
	public string chosen;
	//a shelter's tack room lengths
	public bool isTack;

	public virtual void clearList (){
		lengths.Clear();
	}

	public virtual void fillList (string _length){
		lengths.Add(_length);
	}

	//after a width change clicks the chosen length again, or the first one if the width has no such length;
	//the newest button of that name, as the old ones go at the end of the frame
	public virtual void clickChosen (){
		string length = lengths.Count == 0 || lengths.Contains(chosen) ? chosen : lengths[0];
		for (int i = transform.childCount - 1; i >= 0; i--) {
			if (transform.GetChild(i).name == "Length " + length) {
				transform.GetChild(i).gameObject.SendMessage("OnClick");
				return;
			}
		}
	}
}
