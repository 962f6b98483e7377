/*
 * On Start it resets the static data.isFlipped flag to false.
 */
using System;
using UnityEngine;

[Serializable]
public class restartFlipped : MonoBehaviour
{
	public virtual void Start()
	{
		data.isFlipped = false;
	}
}
