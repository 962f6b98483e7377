/*
 * Click handler that stores this button's parent object in the static sceneControl.selectedOption.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeItem : MonoBehaviour
{
	public virtual void OnClick()
	{
		sceneControl.selectedOption = transform.parent.gameObject;
	}
}
