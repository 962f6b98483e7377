using UnityEngine;

//Finds the walls of the shed diagram and logs their positions
[System.Serializable]
public class setShedDiagramSize : MonoBehaviour {
	
	public GameObject SouthWall;
	public GameObject NorthWall;
	public GameObject LeftWall;
	public GameObject RightWall;
	
	public GameObject corner1;
	public GameObject corner2;
	public GameObject corner3;
	public GameObject corner4;
	
	//measureme
	public Vector3 left;
	public Vector3 right;
	public Vector3 north;
	public Vector3 south;
	
	//Finds the walls every frame to account for walls moving in or out
	public virtual void Update (){
		
		SouthWall = GameObject.Find("SouthWall");
		NorthWall = GameObject.Find("NorthWall");
		LeftWall = GameObject.Find("LeftWall");
		RightWall = GameObject.Find("RightWall");
		
		// Logs four lines every frame while enabled.
		Debug.Log (SouthWall.transform.position + " SouthWall");
		Debug.Log (NorthWall.transform.position + " NorthWall");
		Debug.Log (LeftWall.transform.position + " LeftWall");
		Debug.Log (RightWall.transform.position + " RightWall");
		
		
	}
 
}
