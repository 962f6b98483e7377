/*
 * Makes one entry of a group of seven the selected one. GroupToggleer components call trigger with
 * their index. When isRoofing is false, every button object is hidden and only the chosen one is
 * shown. When it is true, buttons 0 and 1 are moved to x 406 and the chosen one to x 6. In both
 * modes all seven sprites are reset to white and the chosen one is tinted with buttonColor.
 */
using System;
using UnityEngine;

[Serializable]
public class GroupToggle : MonoBehaviour
{
	public GameObject[] buttons;

	public GameObject[] labels;

	public int buttonNumber;

	public UISprite[] buttonScript;

	public Color buttonColor;

	public bool isRoofing;

	/// <summary>
	/// _button indexes both buttons and buttonScript. Both arrays need at least seven entries,
	/// because indexes 0 to 6 are always touched.
	/// </summary>
	public virtual void trigger(int _button)
	{
		if (!isRoofing)
		{
			buttons[0].SetActive(false);
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			buttons[3].SetActive(false);
			buttons[4].SetActive(false);
			buttons[5].SetActive(false);
			buttons[6].SetActive(false);
			buttons[_button].SetActive(true);
		}
		if (isRoofing)
		{
			// Only entries 0 and 1 are moved aside in this mode. For example, _button 3 would move
			// button 3 to x 6 while it stays beside whatever already sits there.
			buttons[0].transform.localPosition = new Vector3(406, -130, 0);
			buttons[1].transform.localPosition = new Vector3(406, -130, 0);
			buttons[_button].transform.localPosition = new Vector3(6, -130, 0);
		}
		// All seven tints are reset before the chosen one is set. Without this, earlier selections
		// would stay coloured.
		buttonScript[0].color = Color.white;
		buttonScript[1].color = Color.white;
		buttonScript[2].color = Color.white;
		buttonScript[3].color = Color.white;
		buttonScript[4].color = Color.white;
		buttonScript[5].color = Color.white;
		buttonScript[6].color = Color.white;
		buttonScript[_button].color = buttonColor;
	}
}
