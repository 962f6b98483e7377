/*
 * On press, copies x and y into mousedrag's GUIVertical and GUIHorizontal; on release, sets both
 * to 0.
 */
using UnityEngine;

[System.Serializable]
public class SpinnerRotate : MonoBehaviour
{
	public  float x;
	public  float y;

	public  Texture normal;
	public  Texture hover;

	
	public  bool mouseDown;
	
	
	public  bool isPressed;
	
	
	public void  OnPress ( bool pressed  ){
		if (pressed)
		{				
			mousedrag.GUIVertical = y;
			mousedrag.GUIHorizontal = x;

		}else
		{
			mousedrag.GUIVertical = 0;
			mousedrag.GUIHorizontal = 0;
		}
	}
}
