using System;
using UnityEngine;

[Serializable]
public class HoldPosition : MonoBehaviour
{
	public float x;
	public float y;
	public float z;
    
	public HoldPosition()
	{
	}

	public virtual void Start()
	{
		x = ((UnityEngine.Component)this).transform.position.x;
		y = ((UnityEngine.Component)this).transform.position.y;
		z = ((UnityEngine.Component)this).transform.position.z;
	}
	
	/// <summary>
	/// Each LateUpdate pins X and Y back to their Start values and leaves Z free. Movement from
	/// Update or from parents therefore shows only along Z.
	/// </summary>
	public virtual void LateUpdate()
	{
		
		float a = x;
		Vector3 vector = ((UnityEngine.Component)this).transform.position;
		float num3;
		Vector3 local3;
		float local7;
		vector.x = local7 = a;
		Vector3 vector2;
		((UnityEngine.Component)this).transform.position = local3 = vector2 = vector;
		num3 = y;
		local3 = ((UnityEngine.Component)this).transform.position;
		float local6;
		local3.y = local6 = num3;
		Vector3 vector3;
		((UnityEngine.Component)this).transform.position = vector3 = local3;
	}
}
