/*
 * Raises coop to a local height of 0.5 while this component is enabled and sets it back to 0 when
 * disabled, leaving x and z unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class liftCoop : MonoBehaviour
{
	public GameObject coop;

	public virtual void OnEnable()
	{
		Vector3 position = coop.transform.localPosition;
		position.y = 0.5f;
		coop.transform.localPosition = position;
	}

	public virtual void OnDisable()
	{
		Vector3 position = coop.transform.localPosition;
		position.y = 0;
		coop.transform.localPosition = position;
	}
}
