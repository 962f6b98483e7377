// The prefabs the scenes and Resources.Load use: the buildings, by the paths the stock inventory names
// ("Buildings/GardenShed10") and by their own names (a saved design record stores the prefab's name), the doors and
// windows placed on the walls, the configurator's length button and quote row, and the shared materials, paints and roof textures.
// Made once a run, inside the first scene's build.
using System.Collections.Generic;
using UnityEngine;

public static class Prefabs
{
    public static bool made;
    public static GameObject LengthButton, QuoteRow;
    // Shared by the colour holders and the buildings, as material assets are in Unity.
    public static Dictionary<string, Material> Materials;
    public static Dictionary<string, Texture> Roofs;
    // The shingle bump map, then the metal roof's bump map and texture (changeRoofing.normal).
    public static Texture[] Normals;
    public static readonly Dictionary<string, Color> Paints = new Dictionary<string, Color>
    {
        { "Barn Red", new Color(0.55f, 0.1f, 0.1f) }, { "Clay", new Color(0.8f, 0.72f, 0.58f) },
        { "Tan", new Color(0.82f, 0.7f, 0.5f) }, { "Gray", new Color(0.5f, 0.5f, 0.5f) }, { "White", Color.white },
        { "Brown", new Color(0.4f, 0.26f, 0.13f) }, { "Black", Color.black }, { "Red", Color.red },
    };

    public static void Make(string baseUrl)
    {
        if (made) return;
        made = true;
        Materials = new Dictionary<string, Material>();
        Roofs = new Dictionary<string, Texture>();
        foreach (string roof in new[] { "Charcoal", "Weathered Wood", "Desert Tan" }) Roofs[roof] = Texture(roof);
        Normals = new[] { Texture("ShingleNormal"), Texture("MetalNormal"), Texture("Metal") };
        foreach (string kind in new[] { "GardenShed 8 10 12 14", "AFrame 8 10 12", "Garage 12 14" })
        {
            string[] widths = kind.Split(' ');
            for (int i = 1; i < widths.Length; i++)
                Register("Buildings/" + widths[0] + widths[i], Building(widths[0] + widths[i], int.Parse(widths[i]), false));
        }
        Register("AS_10R", Building("AS_10R", 10, true));
        Register("AS_12R", Building("AS_12R", 12, true));

        Item("SingleDoor3", "3' single wood door", 3);
        Item("DoubleDoor5", "5' double wood door", 5);
        Item("DoubleDoor6", "6' double wood door", 6);
        Item("PrehungDoor3", "3' prehung 6 panel steel door", 3);
        Item("Window24x36", "24x36 Window", 0);
        Item("Window18x27", "18x27 Window", 0);

        LengthButton = Scenes.Button("priceLabel", null);
        UILabel label = LengthButton.transform.Find("Label").GetComponent<UILabel>();
        LengthButton.AddComponent<lengthButton>().label = label;
        sendToStorage storing = LengthButton.AddComponent<sendToStorage>();
        storing.isLength = true;
        storing.label = label;
        Engine.MakePrefab(LengthButton);

        QuoteRow = Scenes.Obj("priceLabel", null, true, "arrayLabel");
        QuoteRow.AddComponent<quoteLabel>().label = QuoteRow.AddComponent<UILabel>();
        QuoteRow.AddComponent<UIDragScrollView>();
        Engine.MakePrefab(QuoteRow);
    }

    public static Material Mat(string name)
    {
        if (!Materials.TryGetValue(name, out Material mat)) Materials[name] = mat = new Material { name = name };
        return mat;
    }

    static Texture Texture(string name)
    {
        return new Texture2D(4, 4) { name = name };
    }

    static void Register(string path, GameObject prefab)
    {
        Resources.Register(path, prefab);
        Resources.Register(prefab.name, prefab);
    }

    // A door or window placed on a wall (tag Item, as the design record and the ramps find them): priced while it stands.
    static void Item(string name, string option, int doorWidth)
    {
        GameObject item = Scenes.Obj(name, null, true, "Item");
        item.AddComponent<AO_Doors>().itemName = option;
        if (doorWidth > 0) item.AddComponent<doorRampWidth>().doorWidth = doorWidth;
        Engine.MakePrefab(item);
        Resources.Register(name, item);
    }

    // An object with a renderer of these shared materials.
    public static GameObject Part(string name, GameObject parent, Vector3 at, params string[] materials)
    {
        GameObject part = Scenes.Obj(name, parent);
        part.transform.localPosition = at;
        Material[] mats = new Material[materials.Length];
        for (int i = 0; i < mats.Length; i++) mats[i] = Mat(materials[i]);
        part.AddComponent<MeshRenderer>().sharedMaterials = mats;
        return part;
    }

    // A building: blank placeholder parts in metres, 12 feet long. Center carries the materials that changeColors and
    // changeRoofing recolour by name; the walls, trim, roof and doors share the holders' materials; redoRoof puts the
    // chosen roof and shelter siding back on a building that replaces another; a garage's door adds its price.
    static GameObject Building(string name, int feet, bool shelter)
    {
        GameObject building = new GameObject(name);
        building.AddComponent<redoRoof>();
        float x = feet * 0.1524f, z = 1.83f;
        string siding = shelter ? "AnimalWall" : "TempPaintedWall";
        Part("Center", building, Vector3.zero, siding, "Wood_Trim", "TempShingle", "FrontColor");
        Part("LeftWall", building, new Vector3(-x, 1, 0), "TempPaintedWall");
        Part("RightWall", building, new Vector3(x, 1, 0), siding);
        Part("NorthWall", building, new Vector3(0, 1, z), "TempPaintedWall");
        Part("SouthWall", building, new Vector3(0, 1, -z), "TempPaintedWall");
        Part("Trim", building, Vector3.zero, "Wood_Trim");
        Part("Roof", building, new Vector3(0, 2.5f, 0), "TempShingle");
        Part("Doors", building, new Vector3(0, 1, z), "M_9_lite_panel_door_prehung");
        Vector3[] corners = { new Vector3(-x, 0, -z), new Vector3(x, 0, -z), new Vector3(x, 0, z), new Vector3(-x, 0, z) };
        for (int i = 0; i < 4; i++) Scenes.Obj("c" + (i + 1), building).transform.localPosition = corners[i];
        Scenes.Obj("centerPoint", building);
        if (name.StartsWith("Garage"))
            Scenes.Obj("RollUpDoor", building).AddComponent<addOption>().itemName = feet == 14 ? "9'x7' Roll-Up Door" : "8'x7' Roll-Up Door";
        Engine.MakePrefab(building);
        return building;
    }
}
