using UnityEngine;

//Set the rotation of the shed OR ROOF
//These are rigged together so they stay together
[System.Serializable]
public class setRotation : MonoBehaviour {
	
	//base rotation to set
	public float baseRotateX;
	public float baseRotateY;
	public float baseRotateZ;
	
	public virtual void LateUpdate (){
		
		//Sets the rotation as current as camera is moving
		transform.eulerAngles = new Vector3 (baseRotateX, baseRotateY, baseRotateZ);
		
		//Keeps the parent of this object at 1 scale on Z axis
		var parentScale = transform.parent.localScale;
		// Forces the parent's Z scale to 1 every frame, undoing any other change to it.
		parentScale.z = 1;
		transform.parent.localScale = parentScale;
		
	}
}
