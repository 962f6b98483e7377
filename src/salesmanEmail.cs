/*
 * Activates customItem when E is pressed while left Control is held down.
 */
using System;
using UnityEngine;

[Serializable]
public class salesmanEmail : MonoBehaviour
{
	public GameObject customItem;

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.E))
			customItem.SetActive(true);
	}
}
