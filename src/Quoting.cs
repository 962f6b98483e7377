/*
 * Shows a quote screen that summarises a building and collects contact details to send a
 * screenshot of it. Update watches menuSelector: a change to a non-zero value starts starter,
 * which shows the background, screenshots, rotating shot and spin camera, and a value of 0 hides
 * them again. OnGUI reads the statScript that Start finds on the StatHolder object, draws the
 * details and text fields, and starts UploadPNG from the Get Quote button. UploadPNG posts a PNG
 * of the screen and sets the QuoteSending, QuoteSent and error flags that OnGUI turns into dialog
 * boxes.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Quoting : MonoBehaviour
{
	public GUISkin myGUISkin;
	
	/// <summary>
	/// Set in Start from the StatHolder object; OnGUI reads it on every call, and if Find returns
	/// null the GetComponent call throws.
	/// </summary>
	public statScript Stats;
	public string[] doors;
	public string[] windows;
	public string[] options;
	public string[] sidingType;
	public string[] sidingColor;
	public string[] trimColor;
	
	public string[] shingleColor;
	
	public Texture2D selectBox;
	/// <summary>
	/// Screen width and height in pixels, read once in Start; later resizes do not update them.
	/// </summary>
	public int horizRatio;
	public int vertRatio;
	
	/// <summary>
	/// oldSelector keeps the last value Update has acted on, so starter starts once per change and
	/// not on every frame.
	/// </summary>
	public int menuSelector;
	public int oldSelector;
	
	public GameObject background;
	public GameObject[] screenShots;
	public GameObject rotatingShot;
	
	public GUIStyle style;
	public GUIStyle style2;
	
	public Camera[] shots;
	
	public GameObject spinner;
	
	public GUITexture Logo;
	
	public Camera spinCam;
	
	public GUITexture pB;
	
	//for email and quote to server
	public string yourName;//info
	public string yourEmail;//info
	public string yourPhone;//info
	public string comments;//info
	
	public GUIStyle labels;
	public GUIStyle header;
	public Camera[] actCam;
	public string screenShotURL = "http://www.quotes.example/screenshot.php";
	public string folder;
	
	public string emailURL = "http://www.quotes.example/emailer.php";
	public string emailFrom;
	
	/// <summary>
	/// Shows the missing-information dialog until its Ok button is pressed.
	/// </summary>
	public bool textBox;
	public GUIStyle dialog;
	public GUIStyle dialogB;
	
	/// <summary>
	/// Set by UploadPNG while the request runs; QuoteSent marks success and error marks failure,
	/// and each flag draws its own box in OnGUI.
	/// </summary>
	public bool QuoteSending;
	public bool QuoteSent;
	public bool error;
	
	
	// Use this for initialization
	void Start () {
		//Gets ratio
		horizRatio = Screen.width;
		vertRatio = Screen.height;
		
		
		GameObject stats = GameObject.Find("StatHolder");
		Stats = stats.GetComponent(typeof(statScript)) as statScript;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	// A change of menuSelector to a value other than 0 starts starter once: oldSelector follows
	// it at once.
	if(oldSelector!=menuSelector&&menuSelector!=0)
	{
		oldSelector = menuSelector;
		// The coroutine is started by name, so the string must match the method name.
		StartCoroutine("starter");	
	}
	
			// A menuSelector of 0 holds the screen hidden, with oldSelector at 0, and any other
			// value brings it back.
			if(menuSelector==0)
		{
			
			background.SetActiveRecursively(false);
			
			screenShots[0].SetActiveRecursively(false);
			screenShots[1].SetActiveRecursively(false);
			screenShots[2].SetActiveRecursively(false);
			screenShots[3].SetActiveRecursively(false);
			
			
			rotatingShot.SetActiveRecursively(false);
			spinner.SetActiveRecursively(true);
			
			// pixelInset gives back a copy of the Rect, so the copy is edited and assigned back; x
			// is 0 when hidden and 750 in starter.
			Rect inset = Logo.pixelInset;
			inset.x = 0;
			Logo.pixelInset = inset;
			
			
			spinCam.gameObject.SetActive(false);
			pB.gameObject.SetActive(true);
		
			actCam[0].gameObject.SetActive(false);
				
				// Goes back to depth 0 after starter raised it to 3.
				actCam[0].depth = 0;
		
			oldSelector = 0;

		}
	
	}
	
	void OnGUI()
	{
		GUI.skin = myGUISkin;
		// Areas keep fixed x positions and sit a fixed distance from the bottom edge; on a
		// 1080-pixel screen this one starts at y = 440.
		GUILayout.BeginArea(new Rect(785,Screen.height-640, 200, 140));
			GUILayout.Label(Stats.buildingType,style);
			GUILayout.Label(Stats.sidingType + " ~ " + Stats.size, style2);
			GUILayout.Label(" ");
		GUILayout.EndArea();
		
		// Values start at x = 875, level with the labels area at x = 785, so each value line faces
		// its label in the same order: siding, trim, shingles, shutters, price.
		GUILayout.BeginArea(new Rect(875,Screen.height-540, 970, 140));
						
			GUILayout.Label(Stats.sidingColor);
			GUILayout.Label(Stats.trimColor);
			GUILayout.Label(Stats.roofColor);
			GUILayout.Label(Stats.shutterColor);
			GUILayout.Label("$" + Stats.sizePrice.ToString());

		GUILayout.EndArea();
		
		//Selector Label
		GUILayout.BeginArea(new Rect(785,Screen.height-540, 970, 140));
			
			GUILayout.Label("• Siding: ");
			GUILayout.Label("• Trim: ");
			GUILayout.Label("• Shingles: ");
			GUILayout.Label("• Shutters: ");
			
			GUILayout.Label("• Shed Price: ");

			
		GUILayout.EndArea();
		
		GUILayout.BeginArea(new Rect(785,Screen.height-460, 970, 140));
			
			// Lists only items with a non-zero count, so counts {0, 2} show only doorField[1];
			// doorNumber and windowNumber must be at least as long as their fields.
			for(var i = 0; i<Stats.doorField.Length; i++)
			{
				if(Stats.doorNumber[i]!=0) GUILayout.Label("• "+Stats.doorField[i]);
			}	
			for(var j = 0; j<Stats.windowField.Length; j++)
			{
				if(Stats.windowNumber[j]!=0) GUILayout.Label("• "+Stats.windowField[j]);
			}
		GUILayout.EndArea();

		GUI.Label(new Rect(332, Screen.height-745,350, 32), "Here's Your Shed!", header);
		
		
		
		GUI.Label(new Rect(390,Screen.height-427,300,32), "Your Name",labels);
		// Immediate-mode fields return the edited text, which is kept only because it is stored
		// back; input stops at 45 characters, and 150 in the comments box.
		yourName = GUI.TextField(new Rect(352,Screen.height-402,250,32),yourName,45);
		
		GUI.Label(new Rect(390,Screen.height-352,310,32), "Your Email",labels);
		yourEmail = GUI.TextField(new Rect(352,Screen.height-327,250,32),yourEmail,45);
		
		GUI.Label(new Rect(390,Screen.height-267,320,32), "Your Phone",labels);
		yourPhone = GUI.TextField(new Rect(352,Screen.height-242,250,32),yourPhone,45);
		
		GUI.Label(new Rect(390,Screen.height-197,330,32), "Questions & Comments",labels);
		comments = GUI.TextArea(new Rect(352,Screen.height-162,308,110),comments,150);
		
		GUI.Label(new Rect(785,Screen.height-635,200,140), "$" + Stats.allWPrice.ToString(),style);

		GUI.Label(new Rect(785,Screen.height-635,200,140), "$" + Stats.allWPrice.ToString(),style);
		
		// "quoteButton" names a style looked up in the current skin.
		if (GUI.Button (new Rect (760,Screen.height-135,240,30),"Get Quote!","quoteButton"))
		{
			
			// Only an exact empty string blocks sending; a field holding only spaces still passes.
			// A quote still sending is not sent again.
			if(yourName !=""&&yourEmail!=""&&yourPhone!=""&&!QuoteSending)
			{
				// UploadPNG waits for the end of the frame before capturing, and QuoteSending is
				// set only after that, so the Sending box is not in the image.
				StartCoroutine("UploadPNG");
			}
			// This check runs apart from the one above, so the dialog appears whenever a field is
			// empty.
			if(yourName ==""||yourEmail==""||yourPhone=="")
			{
				textBox = true;
			}
		}
		if (GUI.Button (new Rect (760,Screen.height-90,240,30),"Back to Edit","quoteButton"))
		{
		}
		
		GUI.Label(new Rect(845,Screen.height-635,200,140), "$" + Stats.allWPrice.ToString(),style);
		
		// Every dialog uses the same rectangle, so if more than one flag is set, the boxes drawn
		// later cover the earlier ones.
		if(textBox)
		{
			GUI.Box(new Rect(Screen.width*0.4f,Screen.height*0.47f,200,135),
				"Please enter valid information and resubit your quote request",
				dialog);
			if (GUI.Button(new Rect(Screen.width*0.40170f,Screen.height*0.618f,198,21),"Ok",dialogB))
			{
				textBox=false;
			}		
		}
		
		
		// This box has no button; it goes away when UploadPNG clears QuoteSending.
		if(QuoteSending)
		{
			GUI.Box(new Rect(Screen.width*0.4f,Screen.height*0.47f,200,135),
				"Sending Quote");
		}
		
		
		if(QuoteSent)
		{
			GUI.Box(new Rect(Screen.width*0.4f,Screen.height*0.47f,200,135),
				"Your quote has been submited. Your qoute should be in your inbox shortly",
				dialog);
			if (GUI.Button(new Rect(Screen.width*0.40170f,Screen.height*0.618f,198,21),"Ok",dialogB))
			{
				QuoteSent=false;
			}		
		}	
		
		
		
		
		if(error)
		{
			GUI.Box(new Rect(Screen.width*0.4f,Screen.height*0.47f,200,135),
				"We are unable to process your request at this time. Please try again later.",
				dialog);
			if (GUI.Button(new Rect(Screen.width*0.40170f,Screen.height*0.618f,198,21),"Ok",dialogB))
			{
				error=false;
			}		
		}
	}
	
	/// <summary>
	/// Turns on the screen's objects and the four shot cameras, leaves the cameras on for two
	/// frames through the two yields, then turns them off.
	/// </summary>
	IEnumerator starter() 
	{
			background.SetActiveRecursively(true);
			
			screenShots[0].SetActiveRecursively(true);
			screenShots[1].SetActiveRecursively(true);
			screenShots[2].SetActiveRecursively(true);
			screenShots[3].SetActiveRecursively(true);
			
			rotatingShot.SetActiveRecursively(true);
			
			spinner.SetActiveRecursively(false);
		
			Rect inset = Logo.pixelInset;
			inset.x = 750;
			Logo.pixelInset = inset;
		
			spinCam.gameObject.SetActive(true);
			pB.gameObject.SetActive(false);
			
			// Depth 3 draws actCam[0] after cameras of lower depth.
			actCam[0].depth = 3;
			
			actCam[0].gameObject.SetActive(true);
			
			shots[0].gameObject.SetActive(true);
			shots[1].gameObject.SetActive(true);
			shots[2].gameObject.SetActive(true);
			shots[3].gameObject.SetActive(true);
		
			yield return null;
			yield return null;
			
			shots[0].gameObject.SetActive(false);
			shots[1].gameObject.SetActive(false);
			shots[2].gameObject.SetActive(false);
			shots[3].gameObject.SetActive(false);
			
			oldSelector = menuSelector;
			pB.gameObject.SetActive(false);
	}

	
	
	IEnumerator UploadPNG()
	{
		// ReadPixels reads from the active render target, so waiting until the frame is fully
		// rendered captures the finished screen.
		yield return new WaitForEndOfFrame();
		var width = Screen.width;
		var height = Screen.height;
		
		var tex = new Texture2D(width,height, TextureFormat.RGB24, false);
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		var bytes = tex.EncodeToPNG();
		
		// The PNG bytes are already encoded, so the texture can be destroyed here.
		Destroy(tex);
		
		QuoteSending=true;
		WWWForm form = new WWWForm(); //here you create a new form connection
		form.AddField( "action", "Upload Image" );
		// Every upload uses the same file name under the form field "fileUpload".
		form.AddBinaryData("fileUpload", bytes, "screenShot6.png", "image/png");
		
		QuoteSending=true;
		WWW w = new WWW(screenShotURL, form);
		yield return w;
		// Both branches clear QuoteSending, so Get Quote can send again afterwards.
		if (w.error != null) {
			QuoteSending=false;
			error=true;
		}
		else {

			QuoteSending=false;
			QuoteSent=true;
			
			// Started only after an upload without errors.
			StartCoroutine(Stats.getScores());
		}	
		
	}
	 
}
