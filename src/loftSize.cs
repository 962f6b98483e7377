/*
 * Keeps two corner objects at the dragger's z position while leaving their x and y unchanged.
 */
using UnityEngine;

[System.Serializable]
public class loftSize : MonoBehaviour
{
	public GameObject corner1;
	public GameObject corner2;
	public GameObject dragger;


	public virtual void Start () 
	{
	}
	
	/// <summary>
	/// This runs in LateUpdate, after every Update, so the corners follow wherever the dragger was
	/// moved this frame.
	/// </summary>
	public virtual void LateUpdate () 
	{
		corner1.transform.position = new Vector3(corner1.transform.position.x, corner1.transform.position.y, dragger.transform.position.z);
		corner2.transform.position = new Vector3(corner2.transform.position.x, corner2.transform.position.y, dragger.transform.position.z);
	}
}
