// The configurator's doors and windows on the walls, ramps, door panel, loft, shelf and electric drawings, camera.
using UnityEngine;

public static partial class Configurator
{
    static void Placing(bool shelter)
    {
    }
}
