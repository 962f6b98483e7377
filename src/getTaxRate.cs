/*
 * Opens the preferences window when the backquote key is pressed. This component never closes it.
 */
using System;
using UnityEngine;

[Serializable]
public class getTaxRate : MonoBehaviour
{
	public GameObject prefWindow;

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.BackQuote))
		{
			prefWindow.SetActive(true);
		}
	}
}
