using System;
using UnityEngine;

/// <summary>
/// A click sends installed to anchorInfo.
/// </summary>
[Serializable]
public class installAnchor : MonoBehaviour
{
	public GameObject anchorInfo;

	public virtual void OnClick()
	{
		anchorInfo.SendMessage("installed");
	}
}
