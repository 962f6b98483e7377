using System.Collections;
using UnityEngine;

//The menu's loading bar: fills while the chosen building's price list downloads, then loads its scene
[System.Serializable]
public class loadBar : MonoBehaviour {
	public UISprite bar;

	public IEnumerator progressB (){
		while (!data.sizesP.isDone && bar.width < 400) {
			bar.width += 10;
			yield return null;
		}
		bar.width = 400;
	}

	//Loads the scene once the price list is in
	public IEnumerator loadLevel (int level){
		yield return data.sizesP;
		Application.LoadLevel(level);
	}
}
