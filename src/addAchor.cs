/*
 * A click sends changeAnchor with x to anchorInfo when the toggle is on, or removeAnchor when it
 * is off.
 */
using System;
using UnityEngine;

[Serializable]
public class addAchor : MonoBehaviour
{
	public GameObject anchorInfo;

	public int x;

	public UIToggle toggle;

	public bool togVal;

	public void OnClick()
	{
		togVal = toggle.value;

		if (togVal)
		{
			anchorInfo.SendMessage("changeAnchor", x);
		}

		if (!togVal)
		{
			anchorInfo.SendMessage("removeAnchor");
		}
	}
}
