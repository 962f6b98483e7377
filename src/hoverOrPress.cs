using System;
using UnityEngine;

[Serializable]
public class hoverOrPress : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
