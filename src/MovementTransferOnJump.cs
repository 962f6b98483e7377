/*
 * Lists four values, None, InitTransfer, PermaTransfer and PermaLocked, as an enum.
 */
using System;
using UnityEngine;


[System.Serializable]
public enum MovementTransferOnJump
{
    None,
    InitTransfer,
    PermaTransfer,
    PermaLocked,
}
