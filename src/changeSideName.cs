/*
 * At Start, relabels Name with quakerLabel when the current shed name equals quakerName.
 */
using System;
using UnityEngine;

[Serializable]
public class changeSideName : MonoBehaviour
{
	public UILabel Name;

	public string quakerLabel;

	public string quakerName;

	public void Start()
	{
		if (data.ShedName == quakerName)
		{
			Name.text = quakerLabel;
		}
	}
}
