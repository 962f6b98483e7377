/*
 * Snaps a dragger along z to a row of evenly spaced points and turns the chosen index into a shed
 * size label. The row starts at the object named c1N and steps by multiplier. It is rebuilt on
 * enable, on each drag and when infoholder's size changes. Two instances pair through otherDragger
 * and otherScript and keep 4 units apart, with flip choosing the side. LateUpdate also follows the
 * global flipShelter FSM bool.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using System;

#pragma warning disable 618

[System.Serializable]

public class dragLine : MonoBehaviour
{
	public Camera cam;
	public Vector3 point;
	public GameObject c1;
	public Vector3[] locations;
	public float maxSize;
	int x = 0;
	public string c1N;
	public float[] gap;
	public float[] temp;
	public int isGap = 0;
	public GameObject dragger;
	public GameObject tempLoc;
	public float multiplier;
	public float length;
	public float shedLength;
	public float width;
	public float area;
	public TextMesh description;
	public GameObject[] corners;
	public GameObject otherDragger;
	public dragLine otherScript;
	public float limit;
	public bool flip;          //for flipping
	public infoHolder infoholder;
	public bool isShelter;
	public bool shelterFlip;          //for flipping
	
    
    
	public void OnEnable()
    {
		// Any distance at or under 150 replaces this value; if all distances are larger, isGap
		// keeps its old value.
		gap[0] = 150;
        // limit is the halfway index, so a length of 20 gives 10.
        limit = infoholder.length / 2;
        if (isShelter)
            limit = infoholder.shelterW / 2;
		shedLength = infoholder.length;
		if (isShelter)
			shedLength = infoholder.shelterW;
		
		 c1 = GameObject.Find(c1N);
		 locations[0] = c1.transform.position;
		// Points share c1's x and y and step multiplier along z, so c1 at z 0 with multiplier 2
		// gives 0, 2, 4. locations must be longer than limit and than any isGap.
		for (x = 1; x < locations.Length; x++){
		    	  	
			locations[x] = new Vector3(locations[0].x, locations[0].y,  locations[0].z + x * multiplier);
		}
		
		//if otherDragger is not visable update my locations
        if (isShelter)
            isGap = infoholder.shelterW / 2;
        if (!isShelter)
            isGap = infoholder.length / 4;
		
		// A hidden partner is parked at the halfway point.
		if (otherDragger.activeInHierarchy == false){
			limit = infoholder.length / 2;
            if (isShelter)
                limit = infoholder.shelterW / 2;
            var tempL = locations[(int)limit].z;
			var otherPos = otherDragger.transform.position;
			otherPos.z = tempL;
			otherDragger.transform.position = otherPos;
		}
		if (otherDragger.activeInHierarchy == true){
			// For example, limit 10 and a partner at index 3 cap this index at 10 - (3 - 2) = 9.
			if (flip == true)
				isGap = (int) Mathf.Clamp(isGap, 0, limit - (otherScript.isGap - 2));
			if (flip == false)
				isGap = (int) Mathf.Clamp(isGap, 0, limit - (otherScript.isGap - 2));
			print(isGap + "second");
		}
		var tempG = locations[isGap].z;
		var draggerPos = dragger.transform.position;
		draggerPos.z = tempG;
        dragger.transform.position = draggerPos;
		
		// Flipped draggers stay between the start and 4 units short of the partner; unflipped ones
		// stay between 4 units past it and the start.
		if (flip == true){
			var tempA = Mathf.Clamp(dragger.transform.position.z, locations[0].z, otherDragger.transform.position.z - 4);
			var flipPos = dragger.transform.position;
		    flipPos.z = tempA;
			dragger.transform.position = flipPos;
		}
		if (flip == false){
			var tempA2 = Mathf.Clamp(dragger.transform.position.z, otherDragger.transform.position.z + 4, locations[0].z);
			var flipPos = dragger.transform.position;
		    flipPos.z = tempA2;
			dragger.transform.position = flipPos;
		}
		
		// Every point shares x and y, so the smallest 3D distance marks the nearest z. temp needs
		// at least as many entries as locations.
		for (x = 0; x < locations.Length; x++){
			
			
			temp[x] = Vector3.Distance(dragger.transform.position, locations[x]);
			
			
			
		}
		for (x = 0; x < temp.Length; x++){
			// Using <= lets a later index win ties, so z 5 snaps to index 3 at z 6, not index 2.
			if (temp[x] <= gap[0]){
				gap[0] = temp[x];
				isGap = x;
			}
		}
		
	   }
	
	
	
	/// <summary>
	/// Rebuilds the row, moves tempLoc to the mouse's world z, clamps it 4 units clear of the
	/// partner, then snaps the dragger to the nearest point.
	/// </summary>
	public void OnDrag() {
       
        
		gap[0] = 150;
		
		 c1 = GameObject.Find(c1N);
		 locations[0] = c1.transform.position;
		for (x = 1; x < locations.Length; x++){
		    	  	
			locations[x] = new Vector3(locations[0].x, locations[0].y,  locations[0].z + x * multiplier);
		}
		
		var mousePos = Input.mousePosition;
		mousePos = cam.ScreenToWorldPoint(mousePos);
		var locPos = tempLoc.transform.position;
		locPos.z = mousePos.z;
		tempLoc.transform.position = locPos;
		if (isShelter == false){
		if (flip == true){
			var tempN = Mathf.Clamp(tempLoc.transform.position.z, locations[0].z, otherDragger.transform.position.z - 4);
			var clampPos = tempLoc.transform.position;
			clampPos.z = tempN;
			tempLoc.transform.position = clampPos;
		}
		if (flip == false){
			var tempN2 = Mathf.Clamp(tempLoc.transform.position.z, otherDragger.transform.position.z + 4, locations[0].z);
			var clampPos = tempLoc.transform.position;
			clampPos.z = tempN2;
			tempLoc.transform.position = clampPos;
		}
		}
		if (isShelter == true){
		if (flip == true){
			var tempN = Mathf.Clamp(tempLoc.transform.position.z, locations[0].z, otherDragger.transform.position.z - 4);
			var clampPos = tempLoc.transform.position;
			clampPos.z = tempN;
			tempLoc.transform.position = clampPos;
		}
		if (flip == false){
			var tempN2 = Mathf.Clamp(tempLoc.transform.position.z, otherDragger.transform.position.z + 4, locations[0].z);
			var clampPos = tempLoc.transform.position;
			clampPos.z = tempN2;
			tempLoc.transform.position = clampPos;
		}
		}
        
        for (x = 0; x < locations.Length; x++){
            
            temp[x] = Vector3.Distance(tempLoc.transform.position, locations[x]);
           
        }
		
        for (x = 0; x < temp.Length; x++){
			if (temp[x] <= gap[0]){
				gap[0] = temp[x];
				isGap = x;
			}
			
		}
		var tempG = locations[isGap].z;
		var draggerPos = dragger.transform.position;
		draggerPos.z = tempG;
		dragger.transform.position = draggerPos;
		
	}
    /// <summary>
    /// Returns the dragger to the first point and zeroes the index that the partner reads through
    /// otherScript.
    /// </summary>
    public void OnDisable() {
		isGap = 0;
		var tempG = locations[0].z;
		var draggerPos = dragger.transform.position;
		draggerPos.z = tempG;
		dragger.transform.position = draggerPos;
	}
	
	
	public void LateUpdate(){
		
	// A change in the global flipShelter bool mirrors the row by negating multiplier and swaps the
	// clamp side; shelterFlip stores the value so this runs once per change.
	if (shelterFlip != FsmVariables.GlobalVariables.GetFsmBool("flipShelter").Value){
		flip = !flip;
		multiplier = -multiplier;
		shelterFlip = FsmVariables.GlobalVariables.GetFsmBool("flipShelter").Value;
	}
	//same except for shelters becuase they are a little bit different
	if (isShelter && infoholder.shelterW != shedLength){
		 c1 = GameObject.Find(c1N);
		 locations[0] = c1.transform.position;
		for (x = 1; x < locations.Length; x++){
		    	  	
			locations[x] = new Vector3(locations[0].x, locations[0].y,  locations[0].z + x * multiplier);
		}
		// This cap uses the previous limit: limit 10 and a partner at index 3 allow at most index
		// 5.
		isGap = (int) Mathf.Clamp(isGap, 0, limit - otherScript.isGap - 2);
		var tempG = locations[isGap].z;
		var draggerPos = dragger.transform.position;
		draggerPos.z = tempG;
        dragger.transform.position = draggerPos;
		limit = infoholder.shelterW / 2;
		var draggerDistance = Vector3.Distance(dragger.transform.position, otherDragger.transform.position);
		print("not equalS");
		// When the draggers are under 4 units apart, the index drops by one without moving the
		// dragger.
		if (!(draggerDistance >= 4) && isGap != 0)
			isGap--;
			
		}
	if (!isShelter && infoholder.length != shedLength){
		 c1 = GameObject.Find(c1N);
		 locations[0] = c1.transform.position;
		for (x = 1; x < locations.Length; x++){
		    	  	
			locations[x] = new Vector3(locations[0].x, locations[0].y,  locations[0].z + x * multiplier);
		}
		isGap = (int) Mathf.Clamp(isGap, 0, limit - otherScript.isGap - 2);
		var tempG = locations[isGap].z;
		var draggerPos = dragger.transform.position;
		draggerPos.z = tempG;
        dragger.transform.position = draggerPos;
		limit = infoholder.length / 2;
		var draggerDistance = Vector3.Distance(dragger.transform.position, otherDragger.transform.position);
		print("equalS");
		if (!(draggerDistance >= 4) && isGap != 0)
			isGap--;
		}

        //for calcing the area of the shed
		width = data.Width;
		// Index 6 with a Width of 12 gives length 12 and area 144, labelled 12'x 12' over Loft.
		length = isGap * 2;
		
		area = length * width;
		
		//turning all that into the shed notation
		description.text = (width.ToString() + "'x " + length.ToString() + "' \n Loft");
		
		shedLength = infoholder.length;
		if (isShelter)	
		shedLength = infoholder.shelterW;
	}
	
	}
