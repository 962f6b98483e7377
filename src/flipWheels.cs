using System;
using UnityEngine;

/// <summary>
/// This mirrors the wheels along z, with scale -1 when data.isFlipped is set and 1 otherwise. Only
/// z changes.
/// </summary>
[Serializable]
public class flipWheels : MonoBehaviour
{
	public GameObject wheels;

	public bool clicked;

	public virtual void Update()
	{
		if (data.isFlipped)
		{
			int num = -1;
			Vector3 localScale = wheels.transform.localScale;
			float z;
			localScale.z = z = num;
			Vector3 vector;
			wheels.transform.localScale = vector = localScale;
		}
		if (!data.isFlipped)
		{
			int num2 = 1;
			Vector3 localScale2 = wheels.transform.localScale;
			float z2;
			localScale2.z = z2 = num2;
			Vector3 vector2;
			wheels.transform.localScale = vector2 = localScale2;
		}
	}

	public virtual void Main()
	{
	}
}
