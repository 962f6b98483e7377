/*
 * Each frame, copies baseRotate's local quaternion components into this object's world rotation: x
 * and y negated, z unchanged, w kept.
 */
using UnityEngine;

[System.Serializable]
public class HoldPositionRotate : MonoBehaviour
{
    public Transform baseRotate;
    public float baseRotateX;
    public float baseRotateY;
    public float baseRotateZ;
    
    
    
    public void  Start (){}
    
    public void  Update (){
        // These fields hold raw quaternion components of baseRotate's world rotation, not Euler
        // angles.
        baseRotateX = baseRotate.rotation.x;
        baseRotateY = baseRotate.rotation.y;
        baseRotateZ = baseRotate.rotation.z;
        Quaternion rotation = transform.rotation;
        rotation.x = ( - baseRotate.localRotation.x);
        transform.rotation = rotation;
        rotation = transform.rotation;
        rotation.y = ( - baseRotate.localRotation.y);
        transform.rotation = rotation;
        rotation = transform.rotation;
        rotation.z = (baseRotate.localRotation.z);
        transform.rotation = rotation;
    }
}
