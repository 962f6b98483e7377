using UnityEngine;

[System.Serializable]
public class loftButton : MonoBehaviour
{

	// use this variable to tell if the button has been flipped yet
	public bool flip = false;

	// this variable is shown as a colorfield on the button
	public Color toggleColor;

	/// <summary>
	/// Each click alternates between toggleColor and white.
	/// </summary>
	public virtual void OnClick() 
	{

		// change the color of the button to the toggle color and flip the boolean on if the button hasn't been flipped yet
		if (flip == false)
			GetComponent<Renderer>().material.color = toggleColor;

		// flip back to the non-toggle color and flip the boolean off if it has been flipped
		if (flip == true)
			GetComponent<Renderer>().material.color = Color.white;

		// flip the boolean! NOT gate FTW \o/
		flip = !flip;	

	}

}
