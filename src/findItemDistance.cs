/*
 * Each frame clears items and width, then refills both from the direct children of side in order,
 * taking each child's renderer bounds extent along x or z as axisIsX chooses.
 */
using UnityEngine;

[System.Serializable]
public class findItemDistance : MonoBehaviour {
	public Transform side;
	public Transform otherEnd;
	public float sideLength;
	public Transform[] items;
	public float[] width;
	public Vector3[] pos;
	public bool axisIsX;
	
	public void Start () {

	}
	
	public void Update () {
		var i = 0;
		
			// Clearing first keeps entries of children removed since last frame from lingering.
			for (i = 0; i < items.Length; i++) {
				items[i] = null;
				width[i] = 0;
			}
			
			i = 0;
			
			// Both arrays need a slot for each child, and every child needs a Renderer.
			foreach (Transform child in side) {
				items[i] = child;
				
				if (axisIsX) {
					// E.g. bounds from 2 to 5 give a width of 3.
					width[i] = child.gameObject.GetComponent<Renderer>().bounds.max.x - child.gameObject.GetComponent<Renderer>().bounds.min.x;
				}
				else if (!axisIsX) {
					width[i] = child.gameObject.GetComponent<Renderer>().bounds.max.z - child.gameObject.GetComponent<Renderer>().bounds.min.z;
				}
				
				i+=1;
			}

	}
}
