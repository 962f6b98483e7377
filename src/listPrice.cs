using System;
using UnityEngine;

[System.Serializable]
public class listPrice : MonoBehaviour
{
	//calculates the total cost of every item
	public  itemAmount sizePriceScript;
	//item amount ref
	
	
	public  _pricesOption optionPriceScript;
	//itemAmount ref option one
	
	
	public  float currentPrice;
	
	
	public  UILabel priceLabel;
	
	
	public  UILabel basePriceLabel;
	
	
	public  UILabel taxLabel;
	
	public  UILabel[] totalLabel;
	
	public  UILabel deliveryLabel;
	//all labels
	
	
	public  float taxRate;
	
	
	public  float taxAmount;
	
	
	public  float baseAmount;
	
	
	public  float totalAmount;
	
	
	public  float taxablePercent;
	
	
	public  float synerixCom;
	
	
	public  float storeCom;
	
	
	public  float distance;
	
	
	public  float freeMiles;
	
	
	public  float deliveryCharge;
	
	
	public  float taxLessOnsite;
	
	
	public  float onSiteAmount;
	
	
	public  float milageCost;

    public float cashPrice;
	//vars for calculations
	public int customItemTotalPrice;
	//for any custom items
	public PlayMakerFSM fsm;
	//ref for getting the store amount
	public void Start(){
		//if there is a given tax rate for customers that have a country tax than the city tax then ent that is all the do if not they are treated as a city
		// Stored as a percent, so 7.5 becomes 0.075. Zero falls back to the rate looked up by zip.
		taxRate = PlayerPrefs.GetFloat("TaxRate",0)/100;
		if(taxRate == 0)//if there is no country tax then revert to store city tax rate
			taxRate =  data.sSalesTax;
		// Share of the price that is taxable, defaulting to 100 percent (1.0).
		taxablePercent = PlayerPrefs.GetFloat("BTaxRate",100)/100;
		this.distance = data.distance;
		milageCost = PlayerPrefs.GetFloat("milageCost",3.50F);
		if(data.coops)
			milageCost = 1;//no milage x$ for coopsds
		freeMiles = PlayerPrefs.GetFloat("freeMiles",500);
		// Only miles beyond freeMiles are charged. For example, 620 miles with 500 free at 3.50
		// gives 120 * 3.50 = 420. Under the limit, the charge clamps to 0.
		this.distance -= freeMiles;
		deliveryCharge = (this.distance*milageCost);
		deliveryCharge = Mathf.Round(deliveryCharge*100f)/100f;
		if(deliveryCharge < 0)//checks for negatives
			deliveryCharge = 0;
	}
		
		
	
	public  void  LateUpdate (){
		//runs every time the game renders
		
		currentPrice = 0;
		//empty the total amount
		Int32 i = 0;
		while (i < optionPriceScript.optionList.Count)//runs through each option
		{
			
			
			// Uses the sign of amount only for the unpainted discount. Other options multiply
			// price by amount, so negative counts subtract.
			if (optionPriceScript.optionList[i].amount != 0)
			{
				//if the option is actually applied
				if(optionPriceScript.optionList[i].name == "Unpainted Siding & Trim")
				{
					//if they select no color or not paintable color
					float tempPrice = optionPriceScript.optionList[i].percent/100;
					//find the percent they need to take off
					tempPrice *= sizePriceScript.currentPrice;
					//and convert to a dollar amount
					currentPrice-=tempPrice;
					//remove the cost
				}
				if(optionPriceScript.optionList[i].name != "Unpainted Siding & Trim")
				//if not unpainted siding and trim then add the respective amounts
					currentPrice = currentPrice + optionPriceScript.optionList[i].price*optionPriceScript.optionList[i].amount;
			}
			// Read regardless of whether amount is zero, so a zero count yields 0 on-site.
			if(optionPriceScript.optionList[i].name == "On Site Construction")
			//find the site const amount to be shown later and excluded from taxes
				onSiteAmount = optionPriceScript.optionList[i].price*optionPriceScript.optionList[i].amount;
			++i;
		}

		//find the custom prices
		customItemTotalPrice = fsm.FsmVariables.GetFsmInt("totalPrice").Value;
		//show custom items
		currentPrice+= customItemTotalPrice;
		//add to total
		//add the total of all the extra stuff
		currentPrice+= sizePriceScript.currentPrice;
		//add the trailer total
		//show all of the prices to the labels
		priceLabel.text = "$" + currentPrice;
		basePriceLabel.text = "$" + currentPrice;
		cashPrice = currentPrice;
		// Commissions are taken from the unrounded subtotal before delivery and tax.
		synerixCom = currentPrice*.05f;
		storeCom = currentPrice*.10f;//calculate the amount that needs to be paid and the store commissions
		currentPrice = Mathf.Round(currentPrice*100f)/100f;
		// On-site construction is excluded from tax. For example, (10000 - 1000) * 1.0 * 0.075
		// gives 675.
		taxLessOnsite = currentPrice - onSiteAmount;
		baseAmount = taxLessOnsite*taxablePercent;//applys tax
		taxAmount = baseAmount*taxRate;
		taxAmount = Mathf.Round(taxAmount*100f)/100f;
		taxLabel.text = "$" + taxAmount;
		// Delivery is added after tax is computed, so it is never taxed.
		currentPrice += deliveryCharge;
		totalAmount = currentPrice + taxAmount;
		totalAmount = Mathf.Round(totalAmount*100f)/100f;
		deliveryLabel.text = "$" + deliveryCharge;
		totalLabel[0].text = "$" + totalAmount;
		//different currencies arnt used atm
		
	}
}
