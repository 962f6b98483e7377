/*
 * At start, turns the object 180 degrees about y when the chosen shed name equals quakerName.
 */
using System;
using UnityEngine;

[Serializable]
public class flipShed : MonoBehaviour
{
	public UILabel Name;

	public string quakerLabel;

	public string quakerName;

	public virtual void Start()
	{
		if (data.ShedName == quakerName)
		{
			transform.eulerAngles = new Vector3(0, 180, 0);
		}
	}
}
