/*
 * When enabled, shows the stored "TaxRate" preference in the label. PlayerPrefs gives 0 if the key
 * was never set.
 */
using System;
using UnityEngine;

[Serializable]
public class getTaxAmount : MonoBehaviour
{
	public UILabel taxAmount;

	public virtual void OnEnable()
	{
		taxAmount.text = PlayerPrefs.GetFloat("TaxRate").ToString();
	}
}
