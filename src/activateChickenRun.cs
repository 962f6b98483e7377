/*
 * Click handler that flips the static chickenRunController.runIsActive flag and then sends
 * changeRunSide to controller, which shows or hides the run pieces to match the new state.
 */
using System;
using UnityEngine;

[Serializable]
public class activateChickenRun : MonoBehaviour
{
	public GameObject controller;

	public virtual void OnClick()
	{
		if (chickenRunController.runIsActive)
		{
			chickenRunController.runIsActive = false;
		}
		else if (!chickenRunController.runIsActive)
		{
			chickenRunController.runIsActive = true;
		}
		controller.SendMessage("changeRunSide");
	}
}
