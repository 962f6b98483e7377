/*
 * Draws a black 3D line through the positions of the `linePoints` objects and redraws it every
 * frame as they move. `Start` builds the line on the camera named "lineCam", and `Update` copies
 * the current positions into it. Disabling the component destroys the line, and enabling it again
 * rebuilds it through `Start`.
 */
using System.Collections.Generic;
using UnityEngine;
using Vectrosity;

[System.Serializable]
public class ItemLines : MonoBehaviour
{
	public GameObject[] linePoints;// The points for the line to pass through

	public int segments = 4;

	public bool loop = true;
	public VectorLine myLine;
	public List<Vector3> splinePoints = new List<Vector3>();
	
	public Camera lineCam;
	public bool started = false;
	
	public virtual void Start()
	 {
        lineCam = GameObject.Find("lineCam").GetComponent<Camera>();
        VectorLine.SetCamera3D(lineCam);
	 	splinePoints = new List<Vector3>();
	 	// The line gets exactly one point per entry of `linePoints`, so `Update` can index
	 	// `points3` with the same loop bounds.
	 	for(int i = 0; i < linePoints.Length; i++)
	 	splinePoints.Add(linePoints[i].transform.position);
	 	
	 	myLine = new VectorLine("Line", splinePoints, null, 2.0f, LineType.Continuous, Joins.Weld);
	 	myLine.SetColor(Color.black);
	 	 myLine.Draw3D();
	 	 started = true;
	 }
	 
	 public virtual void Update()
	 {

	 	 // Updates the points in place instead of rebuilding the line, then redraws.
	 	 for(var i = 0; i < linePoints.Length; i++)
	 	 myLine.points3[i] = linePoints[i].transform.position;
	 	 
	 	 myLine.Draw3D();	
	 	 
	 	 
	 }
	
	public virtual void OnDestroy()
	{
		VectorLine.Destroy(ref myLine);
	}
    public virtual void OnDisable()
    {
		VectorLine.Destroy(ref myLine);
		Debug.Log("disabled");

    }
    /// <summary>
    /// Unity calls OnEnable before the first Start, so the `started` guard keeps the line from
    /// being built twice on first activation. After `OnDisable` has destroyed the line, this
    /// rebuilds it.
    /// </summary>
    public virtual void OnEnable()
    {
		if(started == true)
        Start();
    }
}
