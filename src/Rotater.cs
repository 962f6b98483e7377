/*
 * Spins the object about the up axis at speed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class Rotater : MonoBehaviour {
	public int speed;
	public void Update () {
		transform.Rotate(Vector3.up * speed * Time.deltaTime);
	}
}
