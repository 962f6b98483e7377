using UnityEngine;
using System.Collections;

/// <summary>
/// Toggles the ramp sizes whose flags are set on this button.
/// </summary>
[System.Serializable]
public class makeRamp : MonoBehaviour
	{
		public doorListForRamps doorList;

	public bool rampSbool;
	public bool rampMbool;
	public bool rampLbool;
	public bool rampXLbool;
	public bool rampXXLbool;
	public bool isClicked;

		
		/// <summary>
		/// Flags left false on this button leave the matching doorList values unchanged.
		/// </summary>
		public virtual IEnumerator OnClick()
		{
		yield return null;	
		// The toggle's state, which the door list also turns off when the ramp's door goes.
		isClicked = GetComponent<UIToggle>().value;
		if(rampSbool)
		doorList.rampSbool = isClicked;
		
		if(rampMbool)
		doorList.rampMbool = isClicked;
		
		if(rampLbool)
		doorList.rampLbool = isClicked;
		
		if(rampXLbool)
		doorList.rampXLbool = isClicked;
		
		if(rampXXLbool)
		doorList.rampXXLbool = isClicked;
		
		}
	}
