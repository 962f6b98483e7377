/*
 * Serializable settings for sliding: an on/off flag, a slide speed, and sideways and speed control
 * amounts.
 */
using UnityEngine;

[System.Serializable]
public class CharacterMotorSliding {
	public bool enabled = true;
	public float slidingSpeed = 15;
	public float sidewaysControl = 1.0f;
	public float speedControl = 0.4f;
}
