/*
 * Hides window at Start when the sales tax value is nonzero.
 */
using System;
using UnityEngine;

[Serializable]
public class checkZip : MonoBehaviour
{
	public GameObject window;

	public void Start()
	{
		if (data.sSalesTax != 0)
		{
			window.SetActive(false);
		}
	}

	public void Update()
	{
	}
}
