using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//The size price list of the chosen building, read from the list the menu downloaded
[System.Serializable]
public class _prices : MonoBehaviour {
	public List<priceOption> optionList;

	public virtual IEnumerator Start (){
		//waits for the download
		yield return data.sizesP;
		if (data.sizesP != null)
			optionList = priceOption.parseList(data.sizesP.text);
	}
}
