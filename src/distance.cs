/*
 * Each frame stores in pc the gap between the two sides, less the widths that items report through
 * addWidth; raising triggerer fills distances once and lowers it.
 */
using UnityEngine;

[System.Serializable]
public class distance : MonoBehaviour {
	public GameObject[] sides;
	public float pc;
	public float[] distances;
	public int itemNum;
	public float totalItemWidth;
	public int array;
	
	public bool triggerer;
	
	public void Start () {

	}
	
	public void Update () {
		pc = Vector3.Distance(sides[0].transform.position, sides[1].transform.position);
		
		// E.g. sides 10 apart, with items of width 3 and 4, leave pc at 3.
		pc -= totalItemWidth;
		
		if (triggerer == true) {
			getDistances();
			triggerer = false;
		}
		
		
	}
	public void addWidth(int itemWidth) {
		totalItemWidth += itemWidth;
	}
	
	public void getDistances () {
			var objsTagged = GameObject.FindGameObjectsWithTag ("SideOne");
			for (var i=0; i < objsTagged.Length ; i++) {
				// distances needs a slot for every object tagged SideOne.
				distances[i] = Vector3.Distance (sides[0].transform.position, objsTagged[i].transform.position);
			}
	}
}
