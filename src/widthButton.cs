// A width button of the size menu ("Width-12"): sets the width and its building, rebuilds the length list and clicks the chosen lengths again.
using UnityEngine;

[System.Serializable]
public class widthButton : MonoBehaviour {
	public int width;
	//the building of this width (data.Building_8 to 14)
	public GameObject building;
	public buildShed spawner;
	//makeLenghtList or makeSheterPrices
	public GameObject lengthMaker;
	public lengthHolder[] lists;

	public virtual void OnClick (){
		data.Width = width;
		if (building != null && building != data.baseBuilding) {
			data.baseBuilding = building;
			Destroy(spawner.shed);
			spawner.shed = Instantiate(building, spawner.transform.position, Quaternion.identity);
			spawner.shed.transform.parent = spawner.transform;
		}
		lengthMaker.SendMessage("lengthList", width.ToString());
		for (int i = 0; i < lists.Length; i++)
			lists[i].clickChosen();
	}
}
