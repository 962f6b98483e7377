/*
 * Click handler for roofing buttons. It sends the texture to roofController's changeColor, or,
 * when isMetal is set, sends the newColor tint to changeMetal.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeRoofing : MonoBehaviour
{
	public Texture color;
	public Color newColor;
	public GameObject roofController;
	public bool isMetal;
	
	public virtual void OnClick()
	{
		if (!isMetal)
			roofController.SendMessage("changeColor", color);
		if (isMetal)
			roofController.SendMessage("changeMetal", newColor);
	}
}
