/*
 * Click handler that sends changeTaxRate to prefWindow through SendMessage.
 */
using System;
using UnityEngine;

[Serializable]
public class savePref : MonoBehaviour
{
	public GameObject prefWindow;

	public virtual void OnClick()
	{
		prefWindow.SendMessage("changeTaxRate");
	}
}
