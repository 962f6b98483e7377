/*
 * At start, when the global `data.isStock` flag is set, moves every object in `objects` to
 * `topPos`.
 */
using UnityEngine;

[System.Serializable]
public class moveIfStock : MonoBehaviour {

public GameObject[] objects;
public GameObject sideBar;
public Vector3 topPos;
public Vector3 sidePos;
public virtual void Start () {

	if(data.isStock)
	{
	for (int i = 0 ; i< objects.Length ; i++)
	{
		objects[i].transform.position = topPos;
	}
	}
	
	}
	
	
}
