/*
 * On click, compares the label's text with password. A match whitens the input, shows dataWin and
 * hides passWin. A mismatch turns the input red and opens nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class checkPassword : MonoBehaviour
{
	public UILabel passfield;

	public string password;

	public UISprite inputSprite;

	public GameObject passWin;

	public GameObject dataWin;

	public void OnClick()
	{
		if (passfield.text == password)
		{
			inputSprite.color = Color.white;
			dataWin.SetActive(true);
			passWin.SetActive(false);
		}
		else
		{
			inputSprite.color = Color.red;
			Debug.Log("wrong password");
		}
	}
}
