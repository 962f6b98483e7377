using System;
using UnityEngine;

// Token: 0x0200004F RID: 79
[Serializable]
public class changeSlideValue : MonoBehaviour
{
	// Token: 0x0400010A RID: 266
	public UIScrollBar scrollBar;

	// Token: 0x0400010B RID: 267
	public float speed;

	// Token: 0x0400010C RID: 268
	public bool isPressed;

	// Token: 0x06000199 RID: 409 RVA: 0x00023E62 File Offset: 0x00023E62
	public void OnPress(bool pressed)
	{
		isPressed = pressed;
	}

	// Token: 0x060001A5 RID: 421 RVA: 0x0002419E File Offset: 0x0002419E
	public void Update()
	{
		if (isPressed)
		{
			// Added once per frame while held, so a speed of 0.01 at 60 frames per second moves
			// 0.6 per second.
			scrollBar.scrollValue += speed;
		}
	}
}
