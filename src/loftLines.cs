/*
 * Keeps a black 3D line drawn between the positions of `c2` and `c3`, redrawing it every frame.
 * `c1` and `c4` are looked up by the names in `c1N` and `c4N` but are not used for drawing. The
 * line is created in OnEnable and destroyed in OnDisable, so every enable/disable cycle builds a
 * new one.
 */
using UnityEngine;
using System.Collections.Generic;
using Vectrosity;

[System.Serializable]
public class loftLines : MonoBehaviour
{
	public int segments = 4;

	public bool loop = true;
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	public string c1N;
	public string c4N;
	public VectorLine myLine;
	public List<Vector3> splinePoints = new List<Vector3>();
	public Camera lineCam;
	
	
	public virtual void OnEnable()
	 {
        // The 3D line camera must be set before the line is created and drawn.
        lineCam = GameObject.Find("lineCam").GetComponent<Camera>();
        VectorLine.SetCamera3D(lineCam);
	 	c1 = GameObject.Find(c1N);
	 	c4 = GameObject.Find(c4N);
	 	splinePoints = new List<Vector3>();
	 	 // The line always has exactly two points, which is why `Update` writes only indices 0 and
	 	 // 1.
	 	 splinePoints.Add(c2.transform.position);
		 splinePoints.Add(c3.transform.position);
	 	
	 	
	 	myLine = new VectorLine("Line", splinePoints, null, 2.0f, LineType.Continuous, Joins.Weld);
	 	myLine.SetColor(Color.black);
	 	 myLine.Draw3D();
	 }
	 
	 public virtual void Update()
	 {
	 	// The named objects may not exist yet when OnEnable runs, so the lookup is retried while
	 	// `c1` is still missing.
	 	if(c1 == null)
	 	{
	 		c1 = GameObject.Find(c1N);
	 		c4 = GameObject.Find(c4N);
	 	}
	 	 myLine.points3[0] = c2.transform.position;
	 	 myLine.points3[1] = c3.transform.position;
	 	 
	 	 myLine.Draw3D();	
	 	 
	 	 
	 }
	
	public virtual void OnDestroy()
	{
		VectorLine.Destroy(ref myLine);
	}
	public virtual void OnDisable()
	{
		VectorLine.Destroy(ref myLine);
	}
}
