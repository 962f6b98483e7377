/*
 * Draws a black Vectrosity line between the scene objects named d1 and d2 and keeps it following
 * them. Start looks up the camera and both endpoints and builds a two-point line. Update rewrites
 * both points each frame and redraws. Disable and destroy both release the line, and OnEnable
 * reruns Start once a camera has been found, so re-enabling rebuilds it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using HutongGames.PlayMaker;
using Vectrosity;

[System.Serializable]

public class divderLine : MonoBehaviour
{
    public int segments = 3;
    public bool loop = true;
    public GameObject d1;
    public GameObject d2;
    public VectorLine myLine;
    public List<Vector3> splinePoints = new List<Vector3>();
    public Camera lineCam;
    public Material lineMaterial;







    // Use this for initialization
    public void Start()
    {
        lineCam = GameObject.Find("lineCam").GetComponent<Camera>();
        VectorLine.SetCamera3D(lineCam);
        d1 = GameObject.Find("d1");
        d2 = GameObject.Find("d2");
        
        // Exactly two points are added, so indices 0 and 1 in Update are the only ones the line
        // has.
        splinePoints = new List<Vector3>();
        splinePoints.Add(d1.transform.position);
        splinePoints.Add(d2.transform.position);

        myLine = new VectorLine("Line", splinePoints, 2.0f, LineType.Continuous, Joins.Weld);
        myLine.SetColor(Color.black);
        myLine.Draw3D();
    }

    public void Update()
    {
        // Only d1 is checked; when it is gone, both endpoints are looked up again together.
        if (d1 == null)
        {
            d1 = GameObject.Find("d1");
            d2 = GameObject.Find("d2");
        }
        myLine.points3[0] = d1.transform.position;
        myLine.points3[1] = d2.transform.position;
        myLine.Draw3D();
    }

    public void OnDestroy()
    {
        VectorLine.Destroy(ref myLine);
    }

    /// <summary>
    /// The line is destroyed on both disable and destroy, so an enable after the first rebuilds it
    /// through Start.
    /// </summary>
    public void OnDisable() {
        VectorLine.Destroy(ref myLine);
        Debug.Log("disabled");
    }

    public void OnEnable() {
        // lineCam is still unset on the enable that comes before the first Start, so building is
        // left to that Start call.
        if (lineCam != null)
            Start();
    }
}
