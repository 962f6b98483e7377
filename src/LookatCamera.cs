/*
 * Each frame turns this object so its forward axis points at target.
 */
using UnityEngine;

[System.Serializable]
public class LookatCamera : MonoBehaviour
{	
	public Transform target;
	
	
	public void  Update (){
    transform.LookAt(target);
	}
}
