/*
 * Click handler that loads the scene named in levelName, which replaces the current scene.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadLevel : MonoBehaviour
{
	public string levelName;
	
	public virtual void OnClick()
	{
		Application.LoadLevel(levelName);
	}
}
