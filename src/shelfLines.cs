using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using Vectrosity;


//Draws the shelf lines with Vectrosity


[System.Serializable]
public class shelfLines : MonoBehaviour {
	
	//sets the Bezier Curve Draw method
	public int segments;
	public bool loop;
	
	//two controlling points to set and modify point create
	public GameObject c1;
	public GameObject c2;
	
	//lines to draw here consisting of line points and draw size
	public VectorLine myLine;
	public List<Vector3> splinePoints;
	
	//Because orthographic camera doesn't provide lines.
	//Obscured view :(
	public Camera lineCam;
	
	//Local classes for calclating
	public bool shelf12;
	public bool shelf24;
	public bool bench36;
	
	//Calculator methods
	public float area;
	public float depth;
	public bool flip;
	
	//Overall class holding logic of orientation and stuff
	public infoHolder infoholder;
	
	public shelfLines(){
		segments = 4;
		loop = true;
		splinePoints = new List<Vector3>();
		
	}
	
	//Sets up line color and array size
	public virtual void OnEnable (){
		
		//Too lazy to drag and drop in Unity! Grabs manually
		
		lineCam = GameObject.Find("lineCam").GetComponent<Camera>();
		// Lines draw through this camera; needs an object named lineCam.
		VectorLine.SetCamera3D(lineCam);
	    
		
		//gets point one and point two as registered further up
		//creates a spline and sets the width depending on the depth
		splinePoints = new List<Vector3>();
		splinePoints.Add(c1.transform.position);
		splinePoints.Add(c2.transform.position);
		// The line holds exactly two points, the two control objects.
		myLine = new VectorLine("Line", splinePoints, null,  2.0f, LineType.Continuous,  Joins.Weld);
		
		if(shelf12){
			myLine.SetColor (Color.gray);
			myLine.SetWidth(2);
		}
		
		if(shelf24){
			myLine.SetColor (Color.gray);
			myLine.SetWidth(4);
		}
		
		if(bench36){
			myLine.SetColor (Color.gray);
			myLine.SetWidth(6);
		}
		
		myLine.Draw3D();
		
	}
	
	//Updates if the piece is moved, raised or recreased
	public virtual void Update (){
		
		// Refreshed every frame so the line follows moved controls.
		myLine.points3[0] = c1.transform.position;
		myLine.points3[1] = c2.transform.position;
		
		myLine.Draw3D();
		
		
		//For calculating area from orientation
		if(flip){
			area = infoholder.length * 1;
			// A shelter width, when above zero, replaces length for flipped shelves.
			if(infoholder.shelterW > 0){
				area = infoholder.shelterW * 1;
			}
		}
		if(!flip){
			area = infoholder.width * 1;
			
		}
		
	}

	//if line is destroyed, to fix lag
	public virtual void OnDestroy (){
		VectorLine.Destroy(ref myLine);
	}
	
	//Backup destroy
	public virtual void OnDisable (){
		// Zeroing area drops this shelf from the totals while disabled.
		area=0;
		VectorLine.Destroy(ref myLine);
	}
	
	
} 
