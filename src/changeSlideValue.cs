/*
 * While the button is held, adds speed to the scroll bar's value every frame. A negative speed
 * scrolls back.
 */
using System;
using UnityEngine;

[Serializable]
public class changeSlideValue : MonoBehaviour
{
	public UIScrollBar scrollBar;

	public float speed;

	public bool isPressed;

	public void OnPress(bool pressed)
	{
		isPressed = pressed;
	}

	public void Update()
	{
		if (isPressed)
		{
			scrollBar.scrollValue += speed;
		}
	}
}
