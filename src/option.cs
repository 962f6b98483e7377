/*
 * Two enum values, PerDuration and PerSecond, with no other members.
 */
using System;
using UnityEngine;


[System.Serializable]
public enum option
{
    PerDuration,
    PerSecond,
}
