/*
 * Names the three axes, X, Y and Z, as enum values.
 */
using System;
using UnityEngine;


[System.Serializable]
public enum ConstraintAxis
{
    X,
    Y,
    Z,
}
