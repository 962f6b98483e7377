/*
 * Each frame it divides listPrice's cashPrice by calc24, calc36 and calc48 and shows each result
 * as a dollar amount with two decimals. For example, a cash price of 1200 with calc24 set to 24
 * shows $50.00.
 */
using System;
using UnityEngine;

[Serializable]
public class rtoCalc : MonoBehaviour
{
	public listPrice priceSript;
	public float cashprice;
	public float calc24;
	public float calc36;
	public float calc48;
	public float rto24;
	public float rto36;
	public float rto48;
	public UILabel label24;
	public UILabel label36;
	public UILabel label48;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		cashprice = priceSript.cashPrice;
		rto24 = cashprice / calc24;
		rto36 = cashprice / calc36;
		rto48 = cashprice / calc48;
		label24.text = "$" + rto24.ToString("F2");
		label36.text = "$" + rto36.ToString("F2");
		label48.text = "$" + rto48.ToString("F2");
	}
}
