/*
 * Click handler that destroys this button's parent object, and with it every child, including the
 * button.
 */
using System;
using UnityEngine;

[Serializable]
public class DetroyOption : MonoBehaviour
{
	public virtual void OnClick()
	{
		UnityEngine.Object.Destroy(transform.parent.gameObject);
	}
}
