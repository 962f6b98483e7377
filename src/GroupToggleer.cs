/*
 * Passes this item's index to a GroupToggle's trigger method when it is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class GroupToggleer : MonoBehaviour
{
	public GroupToggle toggler;

	public int _button;

	public virtual void OnClick()
	{
		toggler.SendMessage("trigger", _button);
	}
}
