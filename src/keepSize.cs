using UnityEngine;

[System.Serializable]
public class keepSize : MonoBehaviour {

// Update is called once per frame
	public virtual void Update () {

		// X scale is forced to 1.2 every frame; y and z keep their values.
		var newScale = 1.2f;
transform.localScale = new Vector3(newScale, transform.localScale.y, transform.localScale.z);}
}
