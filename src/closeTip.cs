/*
 * Hides this object when a left click lands in a screen rectangle. The rectangle spans offSet to
 * offSet+width of the screen width, and the bottom 1-height of the screen height. With the
 * defaults on a 1000×800 screen, that is x 150–300 and y 0–320 from the bottom.
 */
using System;
using UnityEngine;

[Serializable]
public class closeTip : MonoBehaviour
{
	public float height;

	public float width;

	public float offSet;

	public closeTip()
	{
		height = 0.6f;
		width = 0.15f;
		offSet = 0.15f;
	}

	public void Update()
	{
		float rh = 1 - height;

		if (Input.GetMouseButtonDown(0))
		{
			Rect r = new Rect(Screen.width * offSet, 0f, Screen.width * width, Screen.height * rh);
			
			if (r.Contains(Input.mousePosition))
			{
				gameObject.SetActive(false);
			}
		}
	}
}
