// Scene 0 of the coops app, "CoopMenu2": the coop buttons (openCoop) and the loading bar that loads the coop's scene.
using UnityEngine;

public static class CoopMenu
{
    public static readonly string[] Names = { "Mini Chicken Coop", "Chicken Coop" };
    // The coops' paint, the same for both.
    public const string Siding = "Barn Red", Trim = "White", Roof = "Charcoal";

    public static void Build(string baseUrl)
    {
        Prefabs.Make(baseUrl);
        Scenes.Obj("Main Camera", null, true, "MainCamera").AddComponent<Camera>();
        Scenes.Obj("dataH").AddComponent<data>();
        GameObject loading = Scenes.Obj("LoadingBar");
        loading.AddComponent<setLoader>();
        loading.AddComponent<loadBar>().bar = Scenes.Obj("Bar", loading).AddComponent<UISprite>();
        // Back here after a quote, the next coop starts unflipped.
        GameObject buttons = Scenes.Obj("CoopButtons");
        buttons.AddComponent<restartFlipped>();
        for (int i = 0; i < 2; i++)
        {
            openCoop coop = Scenes.Button(Names[i], buttons).AddComponent<openCoop>();
            coop.buildingName = Names[i];
            coop.CoopCode = i == 0 ? "MC" : "CC";
            coop.optionsURL = baseUrl + "prices/coops/" + (i == 0 ? "mini-coop.txt" : "coop.txt");
            coop.LevelToLoad = i + 1;
            coop.loadingBar = loading;
            coop.sidingColor = Prefabs.Paints[Siding];
            coop.trimColor = Prefabs.Paints[Trim];
            coop.roofColor = Prefabs.Roofs[Roof];
            coop.sidingName = Siding;
            coop.trimName = Trim;
            coop.roofName = Roof;
            coop.sidingButtonName = "Siding-" + Siding;
            coop.trimButtonName = "Trim-" + Trim;
            coop.roofButtonName = "Roof-" + Roof;
        }
    }
}
