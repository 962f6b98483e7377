using UnityEngine;
using System.Collections;
using SimpleJSON;
using System.Collections.Generic;
using System;

[System.Serializable]
public class getWWW : MonoBehaviour
{
	
	public  string url;
	
	
	public  Int32 groupSize;
	
	
	public  Int32 currentSize;
	
	
	public  List<string> zipBunch;
	
	
	public  WWWForm form;
	
	
	public  string tempString;
	
	
	public  string taxUrl;
	
	
	public  string taxZip;
	
	
	public  List<string> Destination ;
	
	
	public  GameObject errorHolder;
	
	
	public  List<float> Distance ;
	
	
	public  string dest;
	
	
	public  float minvalue;
	
	
	public  float s;
	
	
	public  float miles;
	
	
	public  string salesTax;
	
	
	public  string testZip;
	
	
	public  string codes;
	
	
	public  string taxCodes;
	
	
	public  Int32 timesRun;
	
	
	public  string zipCodeUrl;
	
	
	public  string webText;
	
	
	public  List<string> zipCodes;
	
	
	public  List<string> groupCodes;
	
	
	public  string priceCode;
	
	
	public  GameObject splashButtons;
	
	
	public  GameObject popUp;
	
	
	public  GameObject dataHolder;
	
	
	public  bool ifPopp;
	
	
	public  UILabel popupText;
	
	
	public  IEnumerator Start (){
		if (ifPopp)
		popupText.text = "starting";
		if (ifPopp)
		{
			popupText.text = "getting web data";
			yield return new WaitForSeconds(1);
			
			
			
		}
		// Start loads the zip and price-code table that runIt depends on. runIt before this
		// finishes sees empty lists.
		WWW zipRequest = new WWW(zipCodeUrl); //gets the updated data file of zip codes from my sql server
		
		if (ifPopp)
        popupText.text = "waiting for server";
		yield return zipRequest;
		
		
		
		
		
		
		// An error shows the error holder and stops here, with no text to parse.
		if (!String.IsNullOrEmpty(zipRequest.error))
		{
			errorHolder.SetActive(true);
			if (ifPopp)
			{
				popupText.text = zipRequest.error;
			}
			yield break;
		}
		
		
		if (ifPopp)
		{
			popupText.text = "got Data";
			
		}
		webText = zipRequest.text;
		print(webText);

		
		if (ifPopp)
		{
			popupText.text = webText;
			
			yield return new WaitForSeconds(1);
			
		}
		// Expects "zips,codes", each side pipe-separated and in matching order. There must be at
		// least as many codes as zips, or indexing codez throws.
		string[] broken = webText.Split(","[0]);
		//splits it to two strings with an array one with zips another with price code
		string[] zips = broken[0].Split("|"[0]);
		//splits it to the multiple objects in the zip code
		string[] codez = broken[1].Split("|"[0]);
		//splits it to multiple objects in the price code
		Int32 i = 0;
		while (i < zips.Length) //assigns the numbers to a list
		{
			zipCodes.Add(zips[i]); //adds it
			// Only the first character of each code is kept as the price group, for example "2x"
			// becomes "2".
			groupCodes.Add(codez[i].Substring(0, 1));
			//takes the first letter and copy to the other array
			++i;
		}
		
		
		taxCodes = broken[0];
		//puts a redundant copy of the zip code list
		codes = string.Empty;
		//resets the list for the original one
		
		if (ifPopp)
        
		popupText.text = codes;
		yield return 1;
		// yield to not run it to fast 
		
	}
	
	public  IEnumerator runIt ( string Zip  ){
		//gets the tax from the Zip code given
		
		taxZip = Zip;
		
		
		// This zip is sent in a different form for the distance request. The tax request still
		// uses the original taxZip.
		if (Zip == "80808")
		{
			//fix for summer 2013 Calhan does not have a sales tax right now even if it should calhan
			Zip = "Calhan,%2080808";
		}
		if (ifPopp)
		{
			yield return null;
		
			
		}
		
		
		if (ifPopp)
		{
			
			
			
			yield return null;
			
		}
		testZip = Zip;
		Distance = new List<float> ();
		Destination = new List<string> ();
		currentSize = groupSize;
		codes = string.Empty;
		timesRun = timesRun + 1;
		Int32 zipIndex = 0;
		//setup loop
		while (zipIndex < zipCodes.Count) //loop that runs the amount of the length of the zips(we cannot tell how many then we want to know explicity)
		{
			// Zips accumulate until the index reaches currentSize, and that zip is included in the
			// post. With currentSize 10 and groupSize 10, indices 0 to 10 go in the first post (11
			// zips), then 11 to 20.
			if (zipIndex < currentSize)//if it is less than 10 zip codes could be up to
			{
				zipBunch.Add(zipCodes[zipIndex]);
				//adds to queue
				codes += zipCodes[zipIndex] + "|";
				//keeps the codes
			}else
			{
				zipBunch.Add(zipCodes[zipIndex]);
				//adds to queue
				codes += zipCodes[zipIndex] + "|";
				//adds it
				codes = codes.Remove(codes.Length - 1);
				//removes the "|" at the end
				currentSize = groupSize + currentSize;
				//sets up for the next length of the group
				form = new WWWForm();
				//enable a form for the post to the api
				form.AddField("zip",Zip);
				//sets the field
				form.AddField("codes",codes);
				//sets the field
				WWW newWWW = new WWW(url,form);
				//passses the url and postdata
				yield return newWWW;
				//wait untill it gets the data
				
				
				print("first" + newWWW.text);
				//prints the data after it has arrived
				if (!String.IsNullOrEmpty(newWWW.error))
				{
					//if there are errors
					print("There was an error - " + newWWW.error);
					yield break;
				}
				//if we have errors we remeber it, they usually come from no free zips for the day
				JSONNode newJson = JSONNode.Parse(newWWW.text);
				//split it with the new api
				Debug.Log(newJson);
				Int32 j = 0;
				// Reads at most 150 destinations per response. Results are appended in response
				// order, so indices must line up with zipCodes.
				while (j < 150)//loop that is for the most zip codes we can run
				{
					if ( newJson["destination_addresses"][j] != null )//if there is a zip code at this index
					{
						Destination.Add( newJson["destination_addresses"][j].Value ) ;
						//stores the zip address
						Distance.Add( newJson["rows"][0]["elements"][j]["distance"]["value"].AsFloat ) ;
						//stores the distance from all the zip codes run in the group stored in one api
					}
					++j;
				}
				codes = string.Empty;
				//resets the list
			}
			// Sends whatever partial batch remains after the last zip. It is skipped when the
			// final zip already triggered a full post and cleared codes.
			if (zipIndex+1 == zipCodes.Count && codes != string.Empty)//if it is at the end of the list and there are still unran zip codes
			{
				
				codes = codes.Remove(codes.Length - 1);
				//removes the "|" at the end
				print(codes);
				//debugs the codes
				print("loop end");
				//marks the end of loop
				print(zipBunch.Count);
				//prints the zipbunch
				
				
				form = new WWWForm();
				//enable a form for the post to the api
				form.AddField("zip",Zip);
				//sets the form
				form.AddField("codes",codes);
				//sets the form
				WWW newWWW = new WWW(url,form);
				//passess the url and postdata
				
				yield return newWWW;
				//wait untill it gets the data
				
				
				print("first" + newWWW.text);
				//prints the result
				if (!String.IsNullOrEmpty(newWWW.error))
				{
					//if there are errors
					print("There was an error - " + newWWW.error);
					yield break;
				}
				//if we have errors we remeber it, they usually come from no free zips for the day
				JSONNode newerJson = JSONNode.Parse(newWWW.text);
				//split it with the new api
				Debug.Log(newerJson);
				Int32 k = 0;
				while (k < 150)//loop that is for the most zip codes we can run
				{
					if ( newerJson["destination_addresses"][k] != null )//if there is a zip code at this index
					{
						Destination.Add( newerJson["destination_addresses"][k].Value ) ;
						//stores the zip address
						Distance.Add( newerJson["rows"][0]["elements"][k]["distance"]["value"].AsFloat ) ;
						//stores the distance from all the zip codes run in the group stored in one api
					}
					++k;
				}
				codes = string.Empty;
			}
			++zipIndex;
		}
		// Distance must be non-empty here, or indexing throws.
		minvalue = Distance[0];
		//store anything
		s = 0;
		//set to 0
		Int32 d = 1;
		//setp for loop
		while (d < Distance.Count)//all the minumum distances
		{
			// Uses "not greater", so on ties the later index wins.
			if (!( Distance[d] > minvalue) )//if it is less than the min distance value then make it the new value
			{
				minvalue = Distance[d];
				//store the new value
				s = d;
				//store the index of this so we can find the new minimum distance
			}
			++d;
		}
		// Converts metres to miles, for example 16093 m * 0.000621371 ≈ 10 miles. The same index s
		// then selects the price group and destination.
		miles = (Distance[Convert.ToInt32(s) ] * 0.000621371f);
		//convert it to miles
		data.distance = miles;
		//pass the data to the data script
		form = new WWWForm();
		//create a form
		form.AddField("zip",taxZip);
		//assign the form
		WWW newWWW2 = new WWW(taxUrl,form);
		//assign www to short variable
		yield return newWWW2;
		//wait to get data
		
		if (!String.IsNullOrEmpty(newWWW2.error)&&(ifPopp))//if there are errors add the error to the error popup
		popupText.text = newWWW2.error;
		if (!String.IsNullOrEmpty(newWWW2.error))
			yield break;
		
		if (ifPopp)
		{
			popupText.text = "grabbed json 2nd";
			yield return null;
			yield return null;
		}
		JSONNode taxJson = (JSONNode.Parse(newWWW2.text));
		//split it to a jsonnode
		if (ifPopp)
		{
			popupText.text = "parsed 2nd json";
			yield return null;
			yield return null;
		}
		// combined_rate is parsed with a dot as the decimal point, whatever the culture. A missing
		// field makes float.Parse throw.
		salesTax = (taxJson["rate"]["combined_rate"].Value); //get the json tax rate
		data.sSalesTax = (float.Parse(salesTax, System.Globalization.CultureInfo.InvariantCulture));
		//convert to float and store it
		priceCode = groupCodes[Convert.ToInt32(s) ];
		//gets the correct price code
		dest = Destination[Convert.ToInt32(s) ];
		// Only groups 1, 2 and 3 change the price list. Any other code keeps the previous list.
		if (priceCode == "1")
		{
			//changes all of the button to be greater
			splashButtons.BroadcastMessage("setPriceList","prices.txt");
			//sets the pricelist
			data.priceList = "prices.txt";
			//sets the static data
			data.priceOptionList = "prices.txt";
			//sets the static data
		}
		if (priceCode == "2")
		{
			splashButtons.BroadcastMessage("setPriceList","prices-2.txt");
			//sets the pricelist
			data.priceList = "prices-2.txt";
			//sets the static data
			data.priceOptionList = "prices-2.txt";
			//sets the static data
		}
		if (priceCode == "3")
		{
			splashButtons.BroadcastMessage("setPriceList","prices-3.txt");
			//sets the pricelist
			data.priceList = "prices-3.txt";
			//sets the static data
			data.priceOptionList = "prices-3.txt";
			//sets the static data
		}
		
		if (ifPopp)
		{
			popupText.text = "setPriceList";
			
			yield return null;
			yield return null;
		}
		// Closes the popup and triggers option pricing only after the price list and tax are
		// stored.
		popUp.SendMessage("closeWindow");
		dataHolder.SendMessage("getOptionsPrices");
		
		yield return 1;
		//wait a second before others can call it
	}
}
