/*
 * A click sends getItems to storage, which must have a receiver for it.
 */
using UnityEngine;

[System.Serializable]
public class cycleJSON : MonoBehaviour {
	public GameObject storage;


    public void OnClick() {

		storage.SendMessage("getItems");
    }
}
