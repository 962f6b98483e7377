using UnityEngine;
using System;
using HutongGames.PlayMaker;

[System.Serializable]
public class doorRampWidth : MonoBehaviour {
	//takes in the door width which its used for ramps and widths
	public int doorWidth;
	
	
}
