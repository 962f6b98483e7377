// A width button of the size menu ("Width-12"): sets the width and its building (with the doors and windows on its
// walls), rebuilds the length list and clicks the chosen lengths again.
using UnityEngine;
using System.Collections.Generic;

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
			GameObject old = spawner.shed;
			spawner.shed = Instantiate(building, spawner.transform.position, Quaternion.identity);
			spawner.shed.transform.parent = spawner.transform;
			//the doors and windows on the old building's walls go onto the same walls of the new one,
			//seated on them once the old walls are out of the way
			List<GameObject> items = new List<GameObject>();
			foreach (GameObject item in GameObject.FindGameObjectsWithTag("Item")) {
				Transform wall = item.transform.parent;
				if (wall != null && wall.parent == old.transform) {
					item.transform.parent = spawner.shed.transform.Find(wall.name);
					items.Add(item);
				}
			}
			old.SetActive(false);
			Destroy(old);
			foreach (GameObject item in items)
				item.BroadcastMessage("resetItemPos");
		}
		lengthMaker.SendMessage("lengthList", width.ToString());
		for (int i = 0; i < lists.Length; i++)
			lists[i].clickChosen();
	}
}
