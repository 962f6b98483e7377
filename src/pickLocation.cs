/*
 * Each button stands for one stock lot. makeButton sets both the label and the stored Location
 * from the lot's name. Start finds StockNav and StockMenu by name. A click sends "sortLoc" with
 * the location to StockMenu, then "Reposition" and "ResetPosition", each one frame after the one
 * before.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class pickLocation : MonoBehaviour {
    public UILabel label;
    public GameObject StockNav;
    public GameObject StockMenu;
    public string Location;

    public void Start()
    {
        StockNav = GameObject.Find("StockNav");
        StockMenu = GameObject.Find("StockMenu");
    }

    public void makeButton(stockLocation location)
    {
        label.text = location.lotName;
        Location = location.lotName;
    }

    public IEnumerator OnClick()
    {
        StockMenu.SendMessage("sortLoc", Location);
        yield return 0;
        StockMenu.SendMessage("Reposition");
        yield return 0;
        StockMenu.SendMessage("ResetPosition");
    }
}
