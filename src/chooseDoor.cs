using System;
using UnityEngine;

[Serializable]
public class chooseDoor : MonoBehaviour
{
	public string name12;

	public string name14;

	public GameObject door12;

	public GameObject door14;

	public GameObject priceHolder;

	public float oldWidth;

	public void OnEnable()
	{
		// Looked up on every enable because Update sends to it each frame.
		priceHolder = GameObject.Find("Options");
		oldWidth = data.Width;
	}

	public void Update()
	{
		// Runs every frame: width 14 shows door14 and sets name12 to 0, any other width does the
		// reverse, also once a placed door of the other width has taken itself off.
		if (data.Width != 14)
		{
			door12.SetActive(true);
			door14.SetActive(false);
			priceHolder.SendMessage("setOptionAmount", name14 + "|0");
		}

		if (data.Width == 14)
		{
			door12.SetActive(false);
			door14.SetActive(true);
			priceHolder.SendMessage("setOptionAmount", name12 + "|0");
		}
	}
}
