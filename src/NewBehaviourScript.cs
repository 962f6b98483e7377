/*
 * Empty Unity component: Start and Update are defined but do nothing.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{

	}
}
