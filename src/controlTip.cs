/*
 * Shows tipWindow each time this object is enabled, and hides it when this object is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class controlTip : MonoBehaviour
{
	public GameObject tipWindow;

	public void OnEnable()
	{
		tipWindow.SetActive(true);
	}

	public void OnClick()
	{
		tipWindow.SetActive(false);
	}
}
