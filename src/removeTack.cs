/*
 * Click coroutine. It clears the three ramp flags on doors, turns off every toggle that is on, and
 * then sends setOptionZero to prices for each itemName. It waits for the end of the frame after
 * each toggle change and after each message, which spreads the work over frames.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class removeTack : MonoBehaviour
{
	public GameObject prices;
	public string[] itemName;
	public GameObject[] item;
	public UIToggle[] toggles;
	public doorListForRamps doors;


	public virtual IEnumerator OnClick()
	{
		doors.rampSbool = false;
		doors.rampMbool = false;
		doors.rampLbool = false;
		for(int b = 0; b < toggles.Length; b++)
		{
			MonoBehaviour.print(toggles[b].value + b.ToString());
			if (toggles[b].value)
			{
				toggles[b].value = false;
				MonoBehaviour.print("true2" + toggles[b].value);
				yield return new WaitForEndOfFrame();
			}
		}
		for(int a = 0; a < itemName.Length; a++)
		{
			prices.SendMessage("setOptionZero", itemName[a]);
			yield return new WaitForEndOfFrame();
		}
	}
}
