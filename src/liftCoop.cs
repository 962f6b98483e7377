using System;
using UnityEngine;

[Serializable]
public class liftCoop : MonoBehaviour
{
	public GameObject coop;

	public liftCoop()
	{
	}

	/// <summary>
	/// Raises the coop to local Y 0.5 while this object is enabled and returns it to 0 when
	/// disabled. X and Z are kept.
	/// </summary>
	public virtual void OnEnable()
	{
		float a = 0.5f;
		Vector3 vector = coop.transform.localPosition;
		float num3;
		Vector3 local3;
		float local7;
		vector.y = local7 = num3 = a;
		Vector3 vector2;
		coop.transform.localPosition = local3 = vector2 = vector;
	}

	public virtual void OnDisable()
	{
		float a = 0;
		Vector3 vector = coop.transform.localPosition;
		float num3;
		Vector3 local3;
		float local7;
		vector.y = local7 = num3 = a;
		Vector3 vector2;
		coop.transform.localPosition = local3 = vector2 = vector;
	}
}
