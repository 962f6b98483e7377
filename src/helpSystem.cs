/*
 * Shows help windows for the menu buttons that are active. MenuButton, helpWindow and menuBool are
 * parallel arrays, and the second two need at least as many entries as MenuButton. resetHelp marks
 * every active button's help as wanted and then opens it. closeHelp clears a flag so openHelp will
 * not show that window again until the next reset.
 */
using System;
using UnityEngine;

[Serializable]
public class helpSystem : MonoBehaviour
{
	public Camera mainCam;

	public GameObject[] MenuButton;

	public GameObject[] helpWindow;

	public bool[] menuBool;

	public bool openCurrent;

	/// <summary>
	/// This is a shared loop counter used by both resetHelp and openHelp.
	/// </summary>
	public int i;

	public virtual void OnClick()
	{
		resetHelp();
	}

	public virtual void resetHelp()
	{
		i = 0;
		while (i < MenuButton.Length)
		{
			// Flags are only set here, never cleared. A button that has been active keeps its flag
			// until closeHelp.
			if (MenuButton[i].active)
			{
				menuBool[i] = true;
			}
			i++;
		}
		openHelp();
	}

	public virtual void openHelp()
	{
		i = 0;
		while (i < MenuButton.Length)
		{
			if (MenuButton[i].active && menuBool[i])
			{
				helpWindow[i].SetActive(true);
			}
			// Inactive buttons always have their help hidden, whatever their flag.
			if (!MenuButton[i].active)
			{
				helpWindow[i].SetActive(false);
			}
			i++;
		}
	}

	public virtual void closeHelp(int index)
	{
		helpWindow[index].SetActive(false);
		menuBool[index] = false;
	}
}
