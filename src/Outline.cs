/*
 * Draws a closed black 3D outline through four scene objects named c1 to c4 with Vectrosity and
 * keeps it following them. Start hands the camera to Vectrosity, builds a five-point list that
 * ends back at c1, and draws once. Update writes the current positions into the line's points and
 * redraws each frame, looking the objects up again if c1 has gone.
 */
using UnityEngine;
using System.Collections.Generic;
using Vectrosity;

public class Outline : MonoBehaviour
{
	public int segments = 4;   // The number of segments the spline will have between
	                           // each of the waypoints in the waypoints array

	public bool loop = true;    // Whether or not to spline should loop, connecting the first and last waypoint

	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;

	public VectorLine myLine;
	public List<Vector3> splinePoints = new List<Vector3>();

	void Start()
	{
		// The camera is given to Vectrosity before any line is created or drawn.
		lineCam = GameObject.Find("lineCam").GetComponent<Camera>();
		VectorLine.SetCamera3D(lineCam);

		c1 = GameObject.Find("c1");
		c2 = GameObject.Find("c2");
		c3 = GameObject.Find("c3");
		c4 = GameObject.Find("c4");
		splinePoints = new List<Vector3>();
		splinePoints.Add(c1.transform.position);
		splinePoints.Add(c2.transform.position);
		splinePoints.Add(c3.transform.position);
		splinePoints.Add(c4.transform.position);
		// c1 is both first and last, so the five points close the outline.
		splinePoints.Add(c1.transform.position);
		myLine = new VectorLine("Line", splinePoints, null, 2.0f, LineType.Continuous, Joins.Weld);
		myLine.SetColor(Color.black);
		myLine.Draw3D();
	}

	void Update()
	{

		// If c1 was destroyed, all four objects are found again by name. If c1 still isn't found,
		// the frame is skipped and the line stays as last drawn.
		if (c1 == null)
		{
			c1 = GameObject.Find("c1");
			c2 = GameObject.Find("c2");
			c3 = GameObject.Find("c3");

			c4 = GameObject.Find("c4");
			if (c1 == null)
				return;
		}
		// Indices 0 to 4 match the five points built in Start. Index 4 repeats c1 to keep the
		// shape closed.
		myLine.points3[0] = c1.transform.position;
		myLine.points3[1] = c2.transform.position;
		myLine.points3[2] = c3.transform.position;
		myLine.points3[3] = c4.transform.position;
		myLine.points3[4] = c1.transform.position;

		myLine.Draw3D();
	}

	/// <summary>
	/// Frees the Vectrosity line together with this component.
	/// </summary>
	void OnDestroy() { VectorLine.Destroy(ref myLine); }


	public Camera lineCam;
}
