using System;
using UnityEngine;

[System.Serializable]
public class itemAmount : MonoBehaviour
{
	
	public  _prices sizeList;
	
	
	public  _pricesOption optionList;
	
	
	public  string sizeLabel;
	
	
	public  float currentPrice;
	
	
	public  infoHolder info;
	
	
	public  string nameT;
	
	
	public  string nameS;
	
	
	public  string sizeLabelS;
	
	
	public  string sizeLabelT;
	
	
	public  UILabel runLabel;
	
	
	public  UILabel tackLabel;
	
	/// <summary>
	/// Expects "name|amount". Without a "|", arrStrngs[1] throws. Every entry with the same name is
	/// updated because the loop does not stop at the first match.
	/// </summary>
	public void  setOptionAmount ( string _name  ){
		//sets options amounts (all visual and sketchup)
		Int32 i = 0;
		//set the vars
		string[] arrStrngs = _name.Split("|"[0]);
		//splits the incoming string
		while (i < optionList.optionList.Count)//runs throgh the lsit 
		{
			if (optionList.optionList[i].name == arrStrngs[0])
			{
				//if the name matches what was passed
				optionList.optionList[i].amount = int.Parse(arrStrngs[1 ]);
				//sets the size amount to that (either 1 or -1)
			}
			++i;
		}
	}
	
	public  void  addOptionAmount ( string _name  ){
		//adds 1 to the amount of a certain string that way we can seek and destroy if we cannt over over in sketchup
		Int32 i = 0;
		while (i < optionList.optionList.Count)
		{
			if (optionList.optionList[i].name == _name)//if it mates the name we already know in sketchup we can a a count to test
			{
				// Counts can go negative through removeOptionAmount. There is no lower bound.
				optionList.optionList[i].amount = optionList.optionList[i].amount + 1;
				//adds the ammount
			}
			++i;
		}
	}
	
	/// <summary>
	/// Leaves exactly the matching sizes at 1 and all others at 0. The price comes from the last
	/// match.
	/// </summary>
	public  void  setSize ( string _name  ){
		//sets the size of the structure for sketchup 
		Int32 i = 0;
		while (i < sizeList.optionList.Count)
		{
			if (sizeList.optionList[i].name == _name)//if the string matches whatever we passed
			{
				sizeList.optionList[i].amount = 1;
				//adds 1 so sketchup knows
				sizeLabel = sizeList.optionList[i].name;
				//for the find button
				currentPrice = sizeList.optionList[i].price;
				//sets the price for the floorless
			}else
			{
				sizeList.optionList[i].amount = 0;
				//sets every other one to zero
			}
			++i;
		}
	}
	
	public  void  removeOptionAmount ( string _name  ){
		//same concept as adding but to remove
		Debug.Log("Removed");
		//debug for io error
		Int32 i = 0;
		while (i < optionList.optionList.Count)
		{
			if (optionList.optionList[i].name == _name)
			{
				//if it mates the name we already know in sketchup we can a a count to test
				optionList.optionList[i].amount = optionList.optionList[i].amount - 1;
				//removes the amount
			}
			++i;
		}
	}
	
	public  void  setOptionZero ( string _name  ){
		//sets the option to 0 no ifs
		Int32 i = 0;
		while (i < optionList.optionList.Count)
		{
			if (optionList.optionList[i].name == _name)
			{
				// Only positive amounts are cleared. A negative amount is left as is.
				if (optionList.optionList[i].amount > 0)
				{
					//check if it is more than 0 and if it is make it zero
					optionList.optionList[i].amount = 0;
				}
			}
			++i;
		}
	}
	
	public  void  setOptionOne ( string _name  ){
		//same as above but to one
		Int32 i = 0;
		while (i < optionList.optionList.Count)
		{
			if (optionList.optionList[i].name == _name)
			{
				optionList.optionList[i].amount = 1;
			}
			++i;
		}
	}
	
	public  void  addSqAmount ( string _name  ){
		//if it mates the name we already know in sketchup we can a a count to test
		Debug.Log("Added");
		Int32 i = 0;
		while (i < optionList.optionList.Count)
				{
					if (optionList.optionList[i].name == _name)//checks to see if the name is the same
					{
						// The two floorless tack rooms take sSqft; every other option takes sqft.
						if (optionList.optionList[i].name == "Floorless Tack Room (for concrete pad)" || optionList.optionList[i].name == "Floorless Tack Room (for gravel pad)")
						{
				//checks to see if it is the floorless and calulates based on the floor
							optionList.optionList[i].amount = info.sSqft;
							//same as above but applys to floorless as the width store as the hight in sketchup
						}else
						{
							optionList.optionList[i].amount = info.sqft;
							//the job of this is for sketchup to know how large to make this
						}
					}
					++i;
				}
	}
	
	public  void  removeSqAmount ( string _name  ){
		//removes the squarefootage or it turns the structure back off
		Debug.Log("Removed");
		Int32 i = 0;
		while (i < optionList.optionList.Count)
		{
			if (optionList.optionList[i].name == _name)//checks to see if the name is the same
			{
				optionList.optionList[i].amount = 0;
				Debug.Log("Removed");
			}
			++i;
		}
	}
	
	public  void  setTackName ( string _name  ){
		nameT = _name;
		//stores the name
	}
	
	public  void  setShelterName ( string _name  ){
		nameS = _name;
		//same as above
	}
	
	public  void  setShelter ( string _name  ){
		//sets the shelter total label
		Int32 i = 0;
		// As in setAnimalSize, other size amounts are reset, so earlier selections go back to 0.
		currentPrice = 0;
		while (i < sizeList.optionList.Count)
		{
			if (sizeList.optionList[i].name == nameS)
			{
				//checks size of shelter
				sizeList.optionList[i].amount = 1;
				//sets sketchup
				sizeLabelS = sizeList.optionList[i].name;
				//for the label
				currentPrice = currentPrice + sizeList.optionList[i].price;
				//adds the base to the total
				
			}else if( sizeList.optionList[i].name == nameT)//calculates the tack room
			{
				sizeList.optionList[i].amount = 1;
				//sets sketchup
				sizeLabelT = sizeList.optionList[i].name;
				//sets label
				currentPrice = currentPrice + sizeList.optionList[i].price;
				//adds the amount
			}else
			{
				sizeList.optionList[i].amount = 0;
			}
			++i;
		}
	}
	
	/// <summary>
	/// Expects "shelter@tack". Without an "@", sizeNames[1] throws. Unmatched names leave the labels
	/// cleared and the price at 0.
	/// </summary>
	public  void  setAnimalSize ( string _name  ){
		//used for the new store
		
		string[] sizeNames = _name.Split("@"[0]);
		//splits the string
		
		runLabel.text = string.Empty;
		//clears the labels
		tackLabel.text = "Tack Room Removed";
		//entire list
		currentPrice = 0;
		//zero price
		Int32 i = 0;
		//set vars
		Int32 j = 0;
		//sets the size to 0
		while (j < sizeList.optionList.Count)
		{
			sizeList.optionList[j].amount = 0;
			++j;
		}
		while (i < sizeList.optionList.Count)//run list
		{
			if (sizeList.optionList[i].name == sizeNames[0])
			{
				//check if the names match what we passed
				sizeList.optionList[i].amount = 1;
				//set 1 for sketchup
				runLabel.text = "Size: " + sizeNames[0] + " Shelter" + " $" + sizeList.optionList[i].price;
				//set labels and total
				currentPrice = currentPrice + sizeList.optionList[i].price;
			}
			if (sizeList.optionList[i].name == sizeNames[1])
			{
				//same as above for tacks
				sizeList.optionList[i].amount = 1;
				tackLabel.text = "Size: " + sizeNames[1] + " $" + sizeList.optionList[i].price;
				currentPrice = currentPrice + sizeList.optionList[i].price;
			}
			++i;
		}
	}
}
