/*
 * Empty Unity component: Start and Update are defined but do nothing.
 */
using UnityEngine;

public class OpenHelp : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{

	}
}
