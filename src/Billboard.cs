using System;
using UnityEngine;

/// <summary>
/// Faces the camera's position with y set to zero, not the camera itself.
/// </summary>
[System.Serializable]
public class Billboard : MonoBehaviour
{
    public Vector3 point;

	// Update is called once per frame
	public virtual void Update ()
    {
        Vector3 point = Camera.main.transform.position;
        point.y = 0;
        transform.LookAt(point);
    }
}
