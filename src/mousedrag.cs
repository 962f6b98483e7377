using UnityEngine;

//The orbit camera: turns the main camera round the building by its x and y angles, which the spin
//and tip buttons move through GUIHorizontal and GUIVertical, at the distance the zoom slider gives
[System.Serializable]
public class mousedrag : MonoBehaviour {
	public Transform target;
	public float x;
	public float y;
	public float xSpeed;
	public float ySpeed;
	public float yMinLimit;
	public float yMaxLimit;
	public float minDistance;
	public float maxDistance;
	public float distance;
	public float sliderVal;

	public static float GUIHorizontal;
	public static float GUIVertical;

	public virtual void LateUpdate (){
		x += GUIHorizontal * xSpeed * Time.deltaTime;
		y += GUIVertical * ySpeed * Time.deltaTime;
		y = Mathf.Clamp(y, yMinLimit, yMaxLimit);
		distance = Mathf.Lerp(maxDistance, minDistance, sliderVal);
		Quaternion rotation = Quaternion.Euler(y, x, 0);
		transform.rotation = rotation;
		transform.position = rotation * new Vector3(0, 0, -distance) + target.position;
	}
}
