// The prefabs the scenes and Resources.Load use: the buildings, by the paths the stock inventory names
// ("Buildings/GardenShed10") and by their own names (a saved design record stores the prefab's name), the doors and
// windows placed on the walls, the configurator's length button and quote row, and the shared materials, paints and roof textures.
// Lengths are in feet, as the scripts measure (dragLine's 2-foot steps, electricLayout's 21-foot span).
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

        Item("SingleDoor3", 3, 3, 7, 0, "3' single wood door");
        Item("DoubleDoor5", 5, 5, 7, 0, "5' double wood door");
        Item("DoubleDoor6", 6, 6, 7, 0, "6' double wood door");
        Item("PrehungDoor3", 3, 3, 7, 0, "3' prehung 6 panel steel door", "3' prehung 9 Lite steel door", "3' prehung 15 lite steel door");
        Item("Window24x36", 0, 2, 3, 3, "24x36 Window");
        Item("Window18x27", 0, 1.5f, 2.25f, 3.5f, "18x27 Window");
        Item("RollUpDoor8", 8, 8, 7, 0, "8'x7' Roll-Up Door");
        Item("RollUpDoor9", 9, 9, 7, 0, "9'x7' Roll-Up Door");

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

    // A door or window (tag Item, as the design record and the ramps find them). Its Body is dragged onto a wall
    // (objectDragger, at the height y) and turns red while it overlaps another (cubeScript, tag SideOne); its buttons
    // delete and select it and, for a door of several styles (doorChanger), open the door panel. Priced while it (or
    // its style) stands (AO_Doors).
    static void Item(string name, int doorWidth, float wide, float high, float y, params string[] styles)
    {
        GameObject item = Scenes.Obj(name, null, true, "Item");
        if (doorWidth > 0) item.AddComponent<doorRampWidth>().doorWidth = doorWidth;
        GameObject body = Part("Body", item, Vector3.zero, "ItemBody");
        body.tag = "SideOne";
        BoxCollider box = body.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.center = new Vector3(0, high / 2, 0);
        box.size = new Vector3(wide, high, 0.3f);
        objectDragger dragger = body.AddComponent<objectDragger>();
        dragger.itemPositionY = y;
        dragger.mask = 1;
        body.AddComponent<cubeScript>();
        GameObject delete = Scenes.Button("Delete", item);
        delete.AddComponent<Billboard>();
        if (doorWidth > 0) delete.AddComponent<DetroyOption>();
        else delete.AddComponent<destroyThis>().itemToDestroy = item;
        Scenes.Button("Select", item).AddComponent<ChangeItem>();
        if (styles.Length == 1) item.AddComponent<AO_Doors>().itemName = styles[0];
        else
        {
            doorChanger changer = item.AddComponent<doorChanger>();
            changer.doors = new GameObject[styles.Length];
            for (int i = 0; i < styles.Length; i++)
            {
                changer.doors[i] = Scenes.Obj("Model" + i, item, i == 0);
                changer.doors[i].AddComponent<AO_Doors>().itemName = styles[i];
            }
            Scenes.Button("Style", item).AddComponent<changeAO>().doorToChange = item;
        }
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

    // A building: blank placeholder parts, 12 feet long. Center carries the materials that changeColors and
    // changeRoofing recolour by name; the walls (tag Wall, where doors and windows are dragged; bh sorts them by their
    // FSMs), trim, roof and doors share the holders' materials; redoRoof puts the chosen roof and shelter siding back
    // on a building that replaces another; a garage's door adds its price. The corners c1..c4 go round from the
    // front left along the left wall (electricLayout, dragLine); a shelter's are turned half round, with its divider
    // d1-d2 across the middle. The north wall adds up the widths on it (distance, item).
    static GameObject Building(string name, int feet, bool shelter)
    {
        GameObject building = new GameObject(name);
        building.AddComponent<redoRoof>();
        float x = feet / 2f, z = 6;
        string siding = shelter ? "AnimalWall" : "TempPaintedWall";
        Part("Center", building, Vector3.zero, siding, "Wood_Trim", "TempShingle", "FrontColor");
        Wall("LeftWall", building, new Vector3(-x, 4, 0), new Vector3(0.5f, 8, 2 * z), "TempPaintedWall");
        Wall("RightWall", building, new Vector3(x, 4, 0), new Vector3(0.5f, 8, 2 * z), siding);
        distance north = Wall("NorthWall", building, new Vector3(0, 4, z), new Vector3(feet, 8, 0.5f), "TempPaintedWall").AddComponent<distance>();
        Wall("SouthWall", building, new Vector3(0, 4, -z), new Vector3(feet, 8, 0.5f), "TempPaintedWall");
        Part("Trim", building, Vector3.zero, "Wood_Trim");
        Part("Roof", building, new Vector3(0, 9, 0), "TempShingle");
        item door = Part("Doors", building, new Vector3(0, 0, z), "M_9_lite_panel_door_prehung").AddComponent<item>();
        door.controller = north.gameObject;
        door.itemWidth = 3;
        Vector3[] corners = { new Vector3(-x, 0, -z), new Vector3(-x, 0, z), new Vector3(x, 0, z), new Vector3(x, 0, -z) };
        GameObject[] c = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            c[i] = Scenes.Obj("c" + (i + 1), building);
            c[i].transform.localPosition = shelter ? -corners[i] : corners[i];
        }
        north.sides = shelter ? new[] { c[3], c[0] } : new[] { c[1], c[2] };
        if (shelter)
        {
            Scenes.Obj("d1", building).transform.localPosition = new Vector3(x, 0, 0);
            Scenes.Obj("d2", building).transform.localPosition = new Vector3(-x, 0, 0);
        }
        Scenes.Obj("centerPoint", building);
        if (name.StartsWith("Garage"))
            Scenes.Obj("RollUpDoor", building).AddComponent<addOption>().itemName = feet == 14 ? "9'x7' Roll-Up Door" : "8'x7' Roll-Up Door";
        Engine.MakePrefab(building);
        return building;
    }

    static GameObject Wall(string name, GameObject building, Vector3 at, Vector3 size, string material)
    {
        GameObject wall = Part(name, building, at, material);
        wall.tag = "Wall";
        wall.AddComponent<BoxCollider>().size = size;
        wall.AddComponent<PlayMakerFSM>();
        return wall;
    }
}
