/*
 * Shows the chicken run and chickens for whichever of activeSide[0] or activeSide[1] is active, or
 * hides them all while the static runIsActive is false. Awake clears the flag on every load.
 */
using System;
using UnityEngine;

[Serializable]
public class chickenRunController : MonoBehaviour
{
	[NonSerialized]
	public static bool runIsActive;

	public GameObject[] activeSide;
	public GameObject[] chickenRun;
	public GameObject[] leftChickens;
	public GameObject[] rightChickens;
	public GameObject[] rangeChickens;
	public int L1;
	
	public virtual void Awake()
	{
		runIsActive = false;
	}

	public virtual void changeRunSide()
	{
		if (activeSide[0].active && runIsActive)
		{
			chickenRun[0].SetActive(true);
			chickenRun[1].SetActive(false);
			// The loop body sets the left chickens and the iterator sets the right chicken at the
			// same index, so rightChickens needs at least as many entries as leftChickens.
			for (L1 = 0; L1 < leftChickens.Length; rightChickens[L1].SetActive(false), L1++)
				leftChickens[L1].SetActive(true);
		}
		
		if (activeSide[1].active && runIsActive)
		{
			chickenRun[0].SetActive(false);
			chickenRun[1].SetActive(true);
			for (L1 = 0; L1 < leftChickens.Length; rightChickens[L1].SetActive(true), L1++)
			{
				leftChickens[L1].SetActive(false);
			}
		}

		if (!runIsActive)
		{
			chickenRun[0].SetActive(false);
			chickenRun[1].SetActive(false);
			for (L1 = 0; L1 < leftChickens.Length; rightChickens[L1].SetActive(false), L1++)
			{
				leftChickens[L1].SetActive(false);
			}
		}
	}
}
