// Scenes 1 and 2 of the coops app: the mini coop and the coop.
using UnityEngine;

public static class Coop
{
    public static void Build(string baseUrl, bool mini)
    {
        Prefabs.Make(baseUrl);
    }
}
