/*
 * At start, for a stock building, simulates a click on the Delivery option and shows the overlay.
 */
using System;
using UnityEngine;

[Serializable]
public class isStockChageDelivery : MonoBehaviour
{
	public GameObject onSite;

	public GameObject Delivery;

	public GameObject overlay;

	public virtual void Start()
	{
		if (data.isStock)
		{
			Delivery.SendMessage("OnClick");
			overlay.SetActive(true);
		}
	}
}
