using UnityEngine;

//The last colour button pressed, whether it was the unpainted one, and its colour
public class unpainted {
	public static string buttonName;
	public static bool isUnpainted;
	public static Color newColor;
}
