/*
 * Lists the movement states a character can be in, from Idle to Jumping.
 */
using System;
using UnityEngine;


[System.Serializable]
public enum CharacterState
{
    Idle,
    Walking,
    Trotting,
    Running,
    Jumping,
}
