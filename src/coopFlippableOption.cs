/*
 * Shows one of two side variants of an option based on data.isFlipped: optionLeft when flipped,
 * optionRight otherwise. Turning it on by click first switches off every option below the parent,
 * then changeActive shows the matching side. Update swaps sides if the flip changes while it is
 * enabled, using checkFlip as the last seen value.
 */
using System;
using UnityEngine;

[Serializable]
public class coopFlippableOption : MonoBehaviour
{
	public GameObject optionLeft;

	public GameObject optionRight;

	public bool Enabled;
	
	public bool checkFlip;

	public void OnClick()
	{
		if (!Enabled)
		{
			// The broadcast also reaches this object and sets Enabled to false, so the toggle
			// below turns it on.
			transform.parent.BroadcastMessage("disableCoop");
		}
		
		Enabled = !Enabled;
		changeActive();
	}

	public void changeActive()
	{
		if (Enabled)
		{
			MonoBehaviour.print("enabled");
			
			if (data.isFlipped)
			{
				optionLeft.SetActive(true);
				optionRight.SetActive(false);
			}
			
			if (!data.isFlipped)
			{
				optionLeft.SetActive(false);
				optionRight.SetActive(true);
			}
			
			checkFlip = data.isFlipped;
		}
		
		if (!Enabled)
		{
			MonoBehaviour.print("enabled false");
			optionLeft.SetActive(false);
			optionRight.SetActive(false);
		}
	}

	public void disableCoop()
	{
		Enabled = false;
		optionLeft.SetActive(false);
		optionRight.SetActive(false);
	}

	public void Update()
	{
		if (Enabled && checkFlip != data.isFlipped)
		{
			if (data.isFlipped)
			{
				optionLeft.SetActive(true);
				optionRight.SetActive(false);
			}
			
			if (!data.isFlipped)
			{
				optionLeft.SetActive(false);
				optionRight.SetActive(true);
			}
			
			checkFlip = data.isFlipped;
		}
	}
}
