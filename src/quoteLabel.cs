// A row of the quote bar that makeQuoteList makes, "(2)  Vent $70".
using UnityEngine;

[System.Serializable]
public class quoteLabel : MonoBehaviour {
	public UILabel label;

	public virtual void makePriceLabel (string _text){
		label.text = _text;
	}
}
