/*
 * On click, turns off a linked toggle if it is on, then sends changeVal to the linked object so it
 * removes its priced option.
 */
using System;
using UnityEngine;

[Serializable]
public class flipDivider : MonoBehaviour
{
	public GameObject otherObject;

	public UIToggle otherToggle;

	public virtual void OnClick()
	{
		// Nothing is sent when the other toggle is already off. This prevents removing the option
		// twice.
		if (otherToggle.value)
		{
			otherToggle.value = false;
			otherObject.SendMessage("changeVal");
		}
	}
}
