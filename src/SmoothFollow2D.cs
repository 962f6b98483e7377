/*
 * Eases this object's x and y toward the target each frame with Mathf.SmoothDamp, leaving z
 * untouched.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour {
 
    public Transform target;
    public float smoothTime = 0.3F;
    private Transform thisTransform;
    /// <summary>
    /// Per-axis damping velocities kept between frames; SmoothDamp reads and updates them through
    /// ref.
    /// </summary>
    private Vector2 velocity;
 
    public void Start () {
        thisTransform = transform;
    }
	
	public void Update () {
		float newX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		thisTransform.position = new Vector3(newX, thisTransform.position.y,thisTransform.position.z);

		// Position is read again after the x write, which changes only x, so y and z stay current.
		float newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		thisTransform.position = new Vector3(thisTransform.position.x,newY, thisTransform.position.z);
	}
}
