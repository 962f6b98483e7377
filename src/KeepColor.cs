/*
 * Holds a new color, an old color and a `changeColors` reference; `Update` does nothing.
 */
using UnityEngine;

[System.Serializable]
public class KeepColor : MonoBehaviour {

	public Color newColor;
	public Color oldColor;

	public changeColors colorScript;

	public virtual void Update () {
	}
}
