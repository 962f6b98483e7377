/*
 * Holds a price name and an integer price, with no methods.
 */
using UnityEngine;

[System.Serializable]
public class webPrices : MonoBehaviour {
	public string priceName;
	public int price;
}
