/*
 * Runs in edit mode too, spawning one cube copy per raised trigger flag at x of -1, 0 or 1, then
 * lowering the flag.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
	public class CreateItem : MonoBehaviour {
	public GameObject cube;
	/// <summary>
	/// Needs at least three entries, since Update reads indexes 0 to 2.
	/// </summary>
	public bool[] trigger;
	public void Update () {
		if (trigger[0]) {
			Instantiate(cube, new Vector3(-1, 0, 0), Quaternion.identity);
			trigger[0] = false;
		}
		if (trigger[1]) {
			Instantiate(cube, new Vector3(0, 0, 0), Quaternion.identity);
			trigger[1] = false;
		}
		if (trigger[2]) {
			Instantiate(cube, new Vector3(1, 0, 0), Quaternion.identity);
			trigger[2] = false;
		}
	}
}
