/*
 * Two serializable data holders: a named object with a Vector3 location plus string coordinates
 * and rotation, and a lot's address.
 */
using System;
using UnityEngine;

[Serializable] 
public class objects : object
{
	public string name;
	public Vector3 location;
	public string x;
	public string y;
	public string z;
	public string rotation;
}


[Serializable] 
public class stockLocation : object
{
	public string lotName;
	public string street;
	public string city;
	public string state;
	public string zip;
}
