/*
 * Enumerates four jump movement transfer modes as serializable values numbered zero to three.
 */
using System;

[Serializable]
public enum MovementTransferOnJump
{
    None = 0,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3
}
