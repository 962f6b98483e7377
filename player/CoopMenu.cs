// Scene 0 of the coops app, "CoopMenu2": the coop buttons.
using UnityEngine;

public static class CoopMenu
{
    public static void Build(string baseUrl)
    {
        Prefabs.Make(baseUrl);
    }
}
