/*
 * Click handler for a colour button. It sends its color through SendMessage("changeColor") to
 * colorController, or to doorHolder when isDoor is set, and then copies the button's name, its
 * isUnpainted flag and the colour into the static fields of unpainted.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeColor : MonoBehaviour
{
	public Color color;
	public GameObject colorController;
	public GameObject doorHolder;
	public bool isDoor;
	public bool isUnpainted;
	
	public virtual void OnClick()
	{
		if (!isDoor)
		{
			colorController.SendMessage("changeColor", color);
			unpainted.buttonName = gameObject.name;
			unpainted.isUnpainted = isUnpainted;
			unpainted.newColor = color;

		}

		// Both branches write the same three static fields and differ only in the target; setDoor
		// and setTrim choose which branch the next click takes.
		if (isDoor)
		{
			doorHolder.SendMessage("changeColor", color);
			unpainted.buttonName = gameObject.name;
			unpainted.isUnpainted = isUnpainted;
			unpainted.newColor = color;
		}
	}

	public virtual void setDoor()
	{
		isDoor = true;
	}

	public virtual void setTrim()
	{
		isDoor = false;
	}
}
