/*
 * Serializable group pairing a button object with its UIToggle and a bool state.
 */
using System;
using UnityEngine;

[Serializable] 
public class optionToggles : object
{
	public GameObject button;
	public UIToggle toggle;
	public bool state;
}
