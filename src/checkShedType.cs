/*
 * At Start, when activate is set and the shed name differs from Name, the object ends up inactive.
 * Otherwise it is left as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class checkShedType : MonoBehaviour
{
	public string Name;

	public bool activate;

	public void Start()
	{
		if (activate)
		{
			if (data.ShedName != Name)
			{
				gameObject.SetActive(true);
			}
			
			if (activate && data.ShedName != Name)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
