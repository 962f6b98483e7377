/*
 * Snaps this object to the target's position every frame, and to its facing direction when
 * faceForward is set.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour {
 
    public Transform targetTransform;
    public bool faceForward;
    private Transform thisTransform;
    
    public void Start () {
        // Cached once here; Update relies on this reference.
        thisTransform = transform;
    }
	
	public void Update () {
        thisTransform.position = targetTransform.position;
        if (faceForward)
            thisTransform.forward = targetTransform.forward;
	}
}
