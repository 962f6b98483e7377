/*
 * Lists touch-input stages: waiting for touches, moving a character, zooming and rotating the
 * camera.
 */
using System;
using UnityEngine;


[System.Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers,
}
