using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

[System.Serializable]
public class testWWW : MonoBehaviour {

	public string zipCodeUrl;
	public string codes;

	public string webText;

	public string url;

	public string taxUrl;
	public List<string> Destination = new List<string>();
	public List<float> Distance = new List<float>();

	public string dest; 

	
	//minvalue = closest distance
	//s = the index of the zipcode location close
	public float minvalue;
	public float s;

	//Converts metres to miles
	public float miles;

	//As string for int to float converison
	public string salesTax;

	public string testZip;

	//Just a logger
	public int timesRun=0;

	// These two arrays break down the inserted sheet into individual codes
	// each code belongs to a grouping(color then letter) in groupCodes
	// so code 90731[0] = A, code 90652[1] = A, code 80202[2] = A, code 80401[3] = B, ...etc
	public List<string> zipCodes = new List<string>();
	public List<string> groupCodes = new List<string>();
	public string priceCode;

	//SplashButtons
	public GameObject splashButtons;

	//PopoupwindowPopup
	public GameObject popUp;

	//Data Holder anddddd popup window
	public GameObject dataHolder;
	public bool ifPopp;
	public UILabel popupText;

	public int groupSize;
	public int currentSize;

	// Array for specific codes being put in $tate$
	public List<string> zipBunch = new List<string>();
	public WWWForm form;
	
	//Downloads the zip code sheet, splits it into codes and groups, then starts runIt
	public virtual IEnumerator Start (){

		var www = new WWW(zipCodeUrl);
		yield return www;

		if(!string.IsNullOrEmpty(www.error)){
			print (www.error);
			yield break;
		}

		//Split sheet text into individual codes and then into groups
		webText = www.text;
		// Assumes the sheet text has at least one comma; codes sit before it and group names after
		// it, both split on "|".
		var split = webText.Split(","[0]);
		var codeList = split[0].Split("|"[0]);
		var groupNames = split[1].Split("|"[0]);
		
		//Here is where the codes get added to groups
		for(var i = 0; i < codeList.Length; i++){
			zipCodes.Add(codeList[i]);
			// Only the first character of each group name is kept as the price letter, so the two
			// lists stay index-aligned; groupNames must have at least as many entries as codeList.
			groupCodes.Add(groupNames[i].Substring(0,1)); 
		}

		StartCoroutine (runIt());
	}



	
	//This calls all the functions
	public virtual IEnumerator runIt (){ 
		
		//Use bulletproof zipcode just incase
		var originZip = "80901";
		// The origin sent with every request is always this fixed zip, not one passed in by a
		// caller.
		testZip = originZip;

		Destination = new List<string>();

		//Again just a logger
		timesRun = timesRun +1;

		//This set the codes then checks to break it into groups of size groupSize

		for(var i = 0; i < zipCodes.Count;i++){
			
			// Codes are gathered until index currentSize, then that batch is posted; each batch
			// holds up to groupSize + 1 codes after the first.
			if(i < currentSize){
				zipBunch.Add(zipCodes[i]);
				codes = codes + zipCodes[i] + "|";
			}
			
			else {
				zipBunch.Add(zipCodes[i]);	
				codes = codes + zipCodes[i] + "|";
				// Drops the trailing "|" so the posted list has no empty last code.
				codes = codes.Remove(codes.Length - 1);
				
				print (codes );
				// Moves the batch boundary forward, e.g. groupSize 25 and currentSize 25 give the
				// next post at index 50.
				currentSize = groupSize + currentSize ;
				
				//This puts the codes into post form and sends to Google Sheet. The distances are going to be re writen from
				//code bunches that are grouped by a certain length (group size)
				form = new WWWForm();
				form.AddField( "zip", originZip);
				form.AddField( "codes" ,codes );

				var www = new WWW(url, form);
				yield return www;
				
				print ( "first" + www.text);
				if(!string.IsNullOrEmpty(www.error)){
					print ("There was an error - " + www.error);
					yield break;
				}
				
				//orgInfo get the info the google sheet within the limits 
				SimpleJSON.JSONNode orgInfo = SimpleJSON.JSONNode.Parse(www.text);
				Debug.Log(orgInfo);
				
				//Takes information from sheets and places them in their placed in their designated list
				for(var j =0; j <150;j++){
					// Up to 150 destinations are read per response; unused slots are skipped by
					// the null check.
					if(orgInfo["destination_addresses"][j] != null){
						Destination.Add(orgInfo["destination_addresses"][j].Value);
						Distance.Add (orgInfo["rows"][0]["elements"][j]["distance"]["value"].AsFloat);
					}
					
				}
				// Clearing codes here stops the remainder post from resending a batch already
				// handled.
				codes = string.Empty;
				
				
			}
			
			// Sends whatever is left after the last full batch; nothing is sent when the list
			// ended on a batch boundary.
			if(i+1 == zipCodes.Count && codes != string.Empty){
				codes = codes.Remove(codes.Length - 1);
				print (codes);
				print ("loop end");
				
				//Again attach remainder of codes
				print(zipBunch.Count);
				form = new WWWForm();
				form.AddField( "zip", originZip);
				form.AddField( "codes" ,codes );
				
				
				var www = new WWW(url, form);
				yield return www;
				
				print ("first" + www.text);
				if(!string.IsNullOrEmpty(www.error)){
					print ("There was an error - " + www.error);
					yield break;
				}
				
				//Same code as above
				SimpleJSON.JSONNode orgInfo2 = SimpleJSON.JSONNode.Parse(www.text);
				Debug.Log(orgInfo2);	
				for(var j =0; j <150;j++){
					if(orgInfo2["destination_addresses"][j] != null){
						Destination.Add(orgInfo2["destination_addresses"][j].Value);
						Distance.Add (orgInfo2["rows"][0]["elements"][j]["distance"]["value"].AsFloat);
					}
				}			
				
			}
			
			
		}
		
		
		
		
		//Goes through and sets the saved list of distances to find the min distance and store the index
		minvalue = Distance[0];
		s = 0;
		// The <= test makes the later of two equal distances win.
		for (int j = 1; j < Distance.Count; j++) {
			
			// if the next number in the array is not higher than the previous, previous becomes this.
			//if two are the same, the later one is chosen.
			if (Distance [j] <= minvalue)
			{
				minvalue = Distance [j];
				s = j;
			}
		}
		
		
		//Takes the distance between locations and sets it to miles since the output is meters
		miles = Distance[(int)s] * 0.000621371f;
		data.distance = miles;
		
		//Get the sales tax from the calculator
		//Returns the sales tax rate
		var taxWww = new WWW(taxUrl, form);
		yield return taxWww;
		
		if(!string.IsNullOrEmpty(taxWww.error) && ifPopp == true){
			popupText.text =taxWww.error;
		}
		if(!string.IsNullOrEmpty(taxWww.error)){
			yield break;
		}
		
		// Extra yielded frames let the popup label draw before the next step.
		if(ifPopp == true){
			popupText.text ="grabbed json 2nd";
			yield return null;
		}
		
		if(ifPopp == true){
			yield return null;
		}
		
		//Same parsing as before
		SimpleJSON.JSONNode taxInfo = SimpleJSON.JSONNode.Parse(taxWww.text);
		
		if(ifPopp == true){
			popupText.text ="parsed 2nd json";
			yield return null;
		}
		
		if(ifPopp == true){
			yield return null;
		}
		
		
		salesTax = taxInfo["rate"]["combined_rate"].Value;
		// float.Parse throws when combined_rate is empty or not numeric, which ends the coroutine
		// before priceCode and dest are set.
		data.sSalesTax = float.Parse(salesTax, System.Globalization.CultureInfo.InvariantCulture);
		
		//PriceCode is and the distance matter
		priceCode = groupCodes [(int)s];
		dest = Destination [(int)s];
		
	}
	
}
