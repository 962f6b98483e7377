/*
 * Selects the input field each time this object is enabled, so the field takes typing focus.
 */
using System;
using UnityEngine;

[Serializable]
public class activateInput : MonoBehaviour
{
	public UIInput input;

	public void OnEnable()
	{
		input.selected = true;
	}
}
