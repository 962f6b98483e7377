/*
 * Orders two electric menu buttons by building length and keeps the electric holder active while
 * either toggle is on.
 */
using System;
using UnityEngine;

[Serializable]
public class flipElectricMenu : MonoBehaviour
{
	public Vector3[] positions;

	public GameObject[] buttons;

	public infoHolder info;

	public GameObject electricHolder;

	public UIToggle[] toggle;

	public virtual void OnEnable()
	{
		// This uses the same 21-foot threshold as electricLayout's layout choice. Over 21, the two
		// stored positions are swapped.
		if (info.length > 21)
		{
			buttons[0].transform.localPosition = positions[1];
			buttons[1].transform.localPosition = positions[0];
		}
		else
		{
			buttons[0].transform.localPosition = positions[0];
			buttons[1].transform.localPosition = positions[1];
		}
		// redo is sent every time the menu is enabled, after the buttons are placed.
		electricHolder.SendMessage("redo");
	}

	public virtual void Update()
	{
		if (toggle[0].value || toggle[1].value)
		{
			electricHolder.SetActive(true);
		}
		else
		{
			electricHolder.SetActive(false);
		}
	}
}
