/*
 * A click starts a coroutine that waits two frames and then 0.2 seconds before ending, doing
 * nothing else.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class broadCastReset : MonoBehaviour
{
	public GameObject Anchor;

	public IEnumerator OnClick()
	{
		yield return null;
		yield return null;
		yield return new WaitForSeconds(0.2f);
	}
}
