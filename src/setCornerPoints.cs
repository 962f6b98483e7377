using UnityEngine;


//Executes in editor
//Used to For Warehouse 
//Set nearest last corner to make warehouse line up correctly as you change the frame width (and other stuff)
//so line compensates for new width, later height and other things.
//Essentially a patchwork job
[System.Serializable]
[ExecuteInEditMode]
public class setCornerPoints : MonoBehaviour {
	
	public GameObject near;
	public GameObject cornerPoint;
	public string cornerName;
	
	//Updates constantly! Yes constantly since this is just a helper in editor
	public virtual GameObject Update (){
		

		// Deleting by name first keeps only one marker with cornerName alive.
		GameObject oldMarker = GameObject.Find(cornerName);

		if(oldMarker != null)
			DestroyImmediate(oldMarker);
		
		//Find all objects with tags Corner
		GameObject[] gos = GameObject.FindGameObjectsWithTag("Corner"); 

		//method to find closest point using magnitude
		
		// initialize blank GameObject to store the closest one if found
		GameObject closest = null; 

		// initialize a float Infinity as a start for the distance function
		float distance = float.PositiveInfinity; 

		//Set the position of this object relative to the closest
		Vector3 position = transform.position; 
	
		
		// iterate through all the game objects with tag Corner
		foreach (GameObject go in gos) 
		{
			
			//Set the object = to the actual game object
			//Find the direct distance. Distance is not actually distance in meters
			//but this middle step is to help move the object because distance appears to be
			//negative and messes it out in world space. Therefore just finding the Sq Magnitude should be constant
			
			Vector3 diff = go.transform.position - position;
			// Squared length is enough to compare distances and skips the square root.
			float curDistance = diff.sqrMagnitude;

			if (curDistance < distance)
			{
				
				
				//Stores the new closest object
				
				closest = go;
				distance = curDistance;
				near = closest;
				
			}
		}
		
		//No corner found yet: nothing to mark
		if (near == null)
			return closest;

		//Instantiates or clones created closest corner
		GameObject marker = (GameObject)Instantiate(cornerPoint, new Vector3(near.transform.position.x, near.transform.position.y + 20, near.transform.position.z), Quaternion.identity);
		marker.transform.parent = near.transform;
		marker.name = cornerName;
		

		return closest;
	}
}
