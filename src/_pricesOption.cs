using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//The option price list of the zip's price group, read from the list the menu downloaded
[System.Serializable]
public class _pricesOption : MonoBehaviour {
	public List<priceOption> optionList;

	public virtual IEnumerator Start (){
		//waits for the download
		yield return data.optionsP;
		if (data.optionsP != null)
			optionList = priceOption.parseList(data.optionsP.text);
	}
}
