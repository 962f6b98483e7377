/*
 * Each frame it divides cashPrice by rtoCalc to get the monthly amount, doubles that for the down
 * amount, divides taxAmount by length for the monthly tax, and writes the three to labels.
 * changeCalc and changeLength set the two divisors.
 */
using System;
using UnityEngine;

[Serializable]
public class rtoForPDF : MonoBehaviour
{
	public listPrice priceSript;
	public float cashprice;
	public float monthlyRTO = 0.0f;
	public float downRTO = 0.0f;
	public float rtoCalc;
	public UILabel monthlyRTOlabel;
	public UILabel downRTOlabel;
	public UILabel montylyTaxLabel;
	public float totalTax;
	public float monthlyTax;
	public int length;

	public virtual void Update()
	{
		cashprice = priceSript.cashPrice;
		monthlyRTO = cashprice/rtoCalc;
		downRTO = monthlyRTO*2;
		totalTax = priceSript.taxAmount;
		monthlyTax = totalTax/length;
		// Cash 2400 with rtoCalc 40 shows $60.00 monthly and $120.00 down. When rtoCalc is 0, both
		// amounts show $0 and the tax label keeps its earlier text.
		if(rtoCalc != 0)
		{
			monthlyRTOlabel.text = "$" + monthlyRTO.ToString("F2");
			downRTOlabel.text = "$" + downRTO.ToString("F2");
			montylyTaxLabel.text = "$" + monthlyTax.ToString("F2");
		}
		if(rtoCalc == 0)
		{
			monthlyRTOlabel.text = "$0";
			downRTOlabel.text = "$0";
		}
	}

	public virtual void changeCalc(float newCalc)
	{
		rtoCalc = newCalc;
	}

	public virtual void changeLength(int newLength)
	{
		length = newLength;
	}
}
