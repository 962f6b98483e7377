using UnityEngine;
using System.Collections;

//Uses the stat holder to count windows and set the cost
[System.Serializable]
public class windowStatSender : MonoBehaviour {
	
	public GameObject statholder;
	
	//Number of window
	//1 is the default on page load unless changed in editor
	//Uses 1, 2, or 3 for 12, 24, 36 inch windows
	public int twindowNumber;
	
	//Just sets their price
	public int twindowPrice;
	public string twindowName;
	public statScript sendScript;
	
	//used for getting the price of windows
	public int priceN;
	
	
	//Starts 2 seconds after page load to allow the website to get the prices first
	public virtual IEnumerator Start (){
		
		//Find the holder and empower the script!!! Woo that sounded evil
		statholder = GameObject.Find("StatHolder");
		sendScript = (statScript) statholder.GetComponent (typeof(statScript));
		
		
		//Waits 2 seconds after page load only if the page loading prices errored out or lost connection
		if(sendScript.gotPrices == false ){
			
			yield return new WaitForSeconds (2);
			
			//Sets all the information
			twindowPrice = (int) float.Parse(sendScript.skuPriceString[priceN], System.Globalization.CultureInfo.InvariantCulture);
			// Each enabled window adds one to the count; stopper must run to take it back off.
			sendScript.windowNumber[twindowNumber] = sendScript.windowNumber[twindowNumber] + 1;
			sendScript.windowName[twindowNumber] = twindowName;
			sendScript.windowPrice[twindowNumber] = twindowPrice;
			
		}
		
		//Does the same thing if the page recieved the prices
		else{
			
			
			twindowPrice = (int) float.Parse(sendScript.skuPriceString[priceN], System.Globalization.CultureInfo.InvariantCulture);

			sendScript.windowNumber[twindowNumber] = sendScript.windowNumber[twindowNumber] + 1;
			sendScript.windowName[twindowNumber] = twindowName;
			sendScript.windowPrice[twindowNumber] = twindowPrice;
			
			
		}
		
	}
	
	//Removes the window
	public virtual void stopper (){
		statholder = GameObject.Find("StatHolder");
		sendScript = (statScript) statholder.GetComponent (typeof(statScript));
		
		//subtracts 1 instead
		sendScript.windowNumber[twindowNumber] = sendScript.windowNumber[twindowNumber] - 1;
		
		
	}
	
	
}
