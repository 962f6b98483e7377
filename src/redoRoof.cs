/*
 * At start, finds RoofingHolder and SidingHolder by name, waits one frame, then tells them to redo
 * the roof and the siding colour.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class redoRoof : MonoBehaviour {
    public GameObject roofholder;
    public GameObject SidingHolder;

    public IEnumerator Start()
    {
        roofholder = GameObject.Find("RoofingHolder");
        SidingHolder = GameObject.Find("SidingHolder");
        yield return typeof(WaitForEndOfFrame);
        roofholder.SendMessage("redoRoof");
        SidingHolder.SendMessage("redoColor");
    }
}
