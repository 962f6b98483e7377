// The configurator's doors and windows on the walls, ramps, door panel, loft, shelf and electric drawings, camera.
using System.Collections.Generic;
using UnityEngine;

public static partial class Configurator
{
    public static GameObject LineCam, Plan, CameraButtons;
    public static sortShelves DoorWalls;
    public static mousedrag Orbit;
    static readonly string[] sides = { "S", "R", "N", "L" };

    static void Placing(bool shelter)
    {
        Doors();
        Drawings(shelter);
        Lights(shelter);
        Cameras();
    }

    // The item buttons put a door or window in the middle of the building (bh), to be dragged onto a wall; the
    // garage's roll-up door buttons add that door. A ramp toggle switches its ramp (makeRamp) and prices it.
    static void Doors()
    {
        GameObject items = Scenes.Obj("Items", DoorsMenu);
        foreach (string name in new[] { "SingleDoor3", "DoubleDoor5", "DoubleDoor6", "PrehungDoor3", "Window24x36", "Window18x27" })
            Adder(Scenes.Button(name, items), name);
        Adder(Engine.FindPath("GarageDoors/RollUp8", true), "RollUpDoor8");
        Adder(Engine.FindPath("GarageDoors/RollUp9", true), "RollUpDoor9");
        Ramps.newDoor8 = (GameObject)Resources.Load("RollUpDoor8");
        Ramps.newDoor9 = (GameObject)Resources.Load("RollUpDoor9");
        for (int i = 0; i < 5; i++)
        {
            GameObject toggle = Ramps.rampButtons[i];
            makeRamp ramp = toggle.AddComponent<makeRamp>();
            ramp.doorList = Ramps;
            ramp.rampSbool = i == 0;
            ramp.rampMbool = i == 1;
            ramp.rampLbool = i == 2;
            ramp.rampXLbool = i == 3;
            ramp.rampXXLbool = i == 4;
            generalOption price = toggle.AddComponent<generalOption>();
            price.itemName = Ramps.rampNames[i];
            price.toggle = Ramps.rampToggles[i];
            price.controller = Info;
            price.quoteBar = QuoteBar;
            price.enabled = false;
        }

        // The door panel (its style buttons switch the door a door's Style button opened it for and show the style's
        // description), the selection.
        doorPanelData panel = Scenes.Obj("DoorPanelHolder").AddComponent<doorPanelData>();
        panel.Menu = Scenes.Obj("DoorMenu", panel.gameObject, false);
        setDescription about = panel.gameObject.AddComponent<setDescription>();
        about.desc = new GameObject[3];
        string[] styles = { "6 Panel", "9 Lite", "15 Lite" };
        for (int i = 0; i < 3; i++)
        {
            GameObject button = Scenes.Button(styles[i], panel.Menu);
            about.desc[i] = Scenes.Label("About" + i, panel.Menu, "Prehung steel door, " + styles[i]).gameObject;
            about.desc[i].SetActive(i == 0);
            foreach (string message in new[] { "changeDoor", "setDesc" })
            {
                changeDoor change = button.AddComponent<changeDoor>();
                change.doorInt = i;
                change.messageName = message;
                change.doorPanelScript = panel;
            }
        }
        Scenes.Obj("SceneControl").AddComponent<sceneControl>();

        // The ramp marker at the first 3', 5' or 6' door; the walls that doors face (S, R, N, L) switch their
        // ramp buttons on (sortShelves), shown with the doors menu (toggleButtonsOff), and their shelf buttons off
        // (shelfCheck).
        findDoor marker = Scenes.Obj("RampMarker").AddComponent<findDoor>();
        marker.lists = Ramps;
        marker.offsetX = new float[3];
        marker.offsetZ = new[] { 1.5f, 2.5f, 3f };
        marker.icon = Scenes.Obj("Icon", marker.gameObject);
        DoorWalls = Ramps.gameObject.AddComponent<sortShelves>();
        DoorWalls.doorList = Ramps;
        DoorWalls.check = new bool[4];
        DoorWalls.menus = new GameObject[4];
        GameObject wallRamps = Scenes.Obj("WallRamps", null, false);
        DoorsMenu.AddComponent<toggleButtonsOff>().otherButtons = new[] { wallRamps };
        for (int i = 0; i < 4; i++)
            DoorWalls.menus[i] = Switch(sides[i], wallRamps, Scenes.Obj("Ramp", wallRamps, false));
    }

    static void Adder(GameObject button, string prefab)
    {
        bh adder = button.AddComponent<bh>();
        adder.newDoor = (GameObject)Resources.Load(prefab);
        Send(button, button, "replaceDoor");
    }

    // A 3D button that shows one object at a time in its group (Detoggle).
    static GameObject Switch(string name, GameObject parent, GameObject shows)
    {
        GameObject button = Prefabs.Part(name, parent, Vector3.zero, "Button");
        Scenes.Label("Label", button, name);
        Detoggle toggle = button.AddComponent<Detoggle>();
        toggle.thisToggle = button.AddComponent<UIToggle>();
        toggle.toggledObject = shows;
        toggle.toggleColor = Color.green;
        return button;
    }

    // The plan (the top view of lineCam, which shows with it (openLoft); the Loft tab opens it): the outline, the
    // corners P1..P4 following c1..c4, the lofts at the front and back (loftCalc prices them), the shelves of each
    // wall by depth (shelfCalculator), a shelter's divider.
    static void Drawings(bool shelter)
    {
        LineCam = Scenes.Obj("lineCam", null, false);
        LineCam.transform.rotation = Quaternion.Euler(90, 0, 0);
        centerSizeCam size = LineCam.AddComponent<centerSizeCam>();
        size.lineCam = LineCam.AddComponent<Camera>();
        size.lineCam.orthographic = true;
        size.minimum = 8;
        size.maximum = 20;
        size.mult = 40;
        size.height = 40;
        Plan = Scenes.Obj("Plan", null, false);
        Scenes.Button("Close", Plan).AddComponent<closeWindow>().mainWindow = Plan;
        Scenes.Obj("Outline", Plan).AddComponent<Outline>();
        GameObject[] p = new GameObject[4];
        for (int i = 0; i < 4; i++) p[i] = Follower("P" + (i + 1), Plan, "c" + (i + 1), null, true);

        // a shed's front (lowest z) is its c1-c4 side, a shelter's its c2-c3 side
        int f = shelter ? 1 : 0, b = 1 - f, turn = 2 * f;
        loftCalc lofts = Plan.AddComponent<loftCalc>();
        lofts.priceHolder = Options;
        lofts.dragger = new[] { Loft("Front", p[f], p[3 - f], "c" + (1 + f), 2, shelter), Loft("Back", p[b], p[3 - b], "c" + (1 + b), -2, shelter) };
        for (int i = 0; i < 2; i++)
        {
            lofts.dragger[i].otherDragger = lofts.dragger[1 - i].gameObject;
            lofts.dragger[i].otherScript = lofts.dragger[1 - i];
        }

        shelfCalculator shelves = Scenes.Obj("Shelves", Plan).AddComponent<shelfCalculator>();
        shelves.options = Options;
        shelves.names = new[] { "12-3x Shelves", "24-3x Shelves", "24 Workbench" };
        shelves.area = new float[3];
        shelves.footage = new shelfFootage[4];
        string[] depths = { "12in", "24in", "Bench" };
        int[] from = { 3, 2, 1, 0 };
        for (int w = 0; w < 4; w++)
        {
            GameObject wall = Scenes.Obj(sides[w], shelves.gameObject);
            shelfCheck check = wall.AddComponent<shelfCheck>();
            check.sorter = DoorWalls;
            check.myInt = w;
            shelfFootage footage = shelves.footage[w] = wall.AddComponent<shelfFootage>();
            footage.area = new float[3];
            footage.Name = new[] { "12\" Shelves", "24\" Shelves", "Workbench" };
            footage.description = Scenes.Obj("Label", wall).AddComponent<TextMesh>();
            footage.items = new shelfLines[3];
            GameObject[] buttons = new GameObject[3];
            for (int d = 0; d < 3; d++)
            {
                shelfLines line = footage.items[d] = Scenes.Obj("Line" + depths[d], wall, false).AddComponent<shelfLines>();
                line.c1 = p[(from[w] + turn) % 4];
                line.c2 = p[(from[w] + 1 + turn) % 4];
                line.depth = d + 1;
                line.shelf12 = d == 0;
                line.shelf24 = d == 1;
                line.bench36 = d == 2;
                line.flip = w % 2 == 1;
                line.infoholder = Info;
                buttons[d] = Switch(depths[d], wall, line.gameObject);
            }
            for (int d = 0; d < 3; d++)
                buttons[d].GetComponent<Detoggle>().otherToggles = new List<GameObject> { buttons[(d + 1) % 3], buttons[(d + 2) % 3] };
        }
        if (shelter) Scenes.Obj("Divider", Plan).AddComponent<divderLine>();
    }

    // An object that keeps the x (and z) of another one, found by name (alignObject).
    static GameObject Follower(string name, GameObject parent, string otherName, GameObject other, bool z)
    {
        alignObject align = Scenes.Obj(name, parent).AddComponent<alignObject>();
        align.otherObjectName = otherName;
        align.otherObject = other;
        align.alignX = true;
        align.alignZ = z;
        return align.gameObject;
    }

    // A loft over the wall a-b, from the corner named corner in 2-foot steps (dragLine on its Handle); its edge
    // EdgeA-EdgeB follows the handle (loftSize) with its line (loftLines), outline (ItemLines), face and size label.
    // Its button (loftButton) shows and hides it.
    static dragLine Loft(string name, GameObject a, GameObject b, string corner, float step, bool shelter)
    {
        GameObject loft = Scenes.Obj(name, Plan, false);
        GameObject handle = Scenes.Obj("Handle", loft);
        dragLine drag = handle.AddComponent<dragLine>();
        drag.cam = LineCam.GetComponent<Camera>();
        drag.c1N = corner;
        drag.multiplier = step;
        drag.flip = step > 0;
        drag.dragger = handle;
        drag.tempLoc = Scenes.Obj("Pointer", loft);
        drag.locations = new Vector3[21];
        drag.temp = new float[21];
        drag.gap = new float[1];
        drag.infoholder = Info;
        drag.isShelter = shelter;
        GameObject edgeA = Follower("EdgeA", loft, null, a, false);
        GameObject edgeB = Follower("EdgeB", loft, null, b, false);
        loftSize size = loft.AddComponent<loftSize>();
        size.corner1 = edgeA;
        size.corner2 = edgeB;
        size.dragger = handle;
        loftLines edge = loft.AddComponent<loftLines>();
        edge.c2 = edgeA;
        edge.c3 = edgeB;
        edge.c1N = corner;
        loft.AddComponent<ItemLines>().linePoints = new[] { a, edgeA, edgeB, b };
        interiorWallTexture face = Scenes.Obj("Face", loft).AddComponent<interiorWallTexture>();
        face.start = edgeA;
        face.end = edgeB;
        GameObject label = Scenes.Obj("Label", loft);
        drag.description = label.AddComponent<TextMesh>();
        getCenter center = label.AddComponent<getCenter>();
        center.vent1 = edgeA;
        center.vent2 = edgeB;
        GameObject button = Prefabs.Part(name + "Loft", Plan, Vector3.zero, "Button");
        Scenes.Label("Label", button, name + " loft");
        button.AddComponent<loftButton>().toggleColor = Color.green;
        button.AddComponent<toggleState>().target = loft;
        Send(button, button, "toggle");
        return drag;
    }

    // The electric layout (shown while a package is chosen): lights and outlets for up to 21 feet and over.
    static void Lights(bool shelter)
    {
        electricLayout layout = ElectricLayout.AddComponent<electricLayout>();
        layout.info = Info;
        layout.shelter = shelter;
        layout.over21 = Scenes.Obj("Over21", ElectricLayout);
        layout.under21 = Scenes.Obj("Under21", ElectricLayout);
        layout.lights = Marks(layout.over21, "Light", 3);
        layout.outlets = Marks(layout.over21, "Outlet", 9);
        layout.lightsB = Marks(layout.under21, "Light", 2);
        layout.outletsB = Marks(layout.under21, "Outlet", 6);
    }

    static GameObject[] Marks(GameObject parent, string name, int count)
    {
        GameObject[] marks = new GameObject[count];
        for (int i = 0; i < count; i++) marks[i] = Scenes.Obj(name + i, parent);
        return marks;
    }

    // The orbit camera round the building's centre (mousedrag, centerCamera) with its start spin, zoom bar and its
    // arrows, spin and tip buttons, hidden while the plan shows (openLoft); the ramp marker's icon looks at it.
    static void Cameras()
    {
        GameObject camera = Engine.FindPath("Main Camera", true);
        GameObject target = Scenes.Obj("CameraTarget");
        target.transform.position = new Vector3(0, 4, 0);
        target.AddComponent<centerCamera>();
        Orbit = camera.AddComponent<mousedrag>();
        Orbit.target = target.transform;
        Orbit.xSpeed = 60;
        Orbit.ySpeed = 30;
        Orbit.yMinLimit = 5;
        Orbit.yMaxLimit = 80;
        Orbit.minDistance = 15;
        Orbit.maxDistance = 45;
        startSpin spin = camera.AddComponent<startSpin>();
        spin.cameraScript = Orbit;
        spin.rate = 0.5f;
        spin.starting = true;
        spin.yMin = 30;
        spin.yMax = 15;
        CameraButtons = Scenes.Obj("CameraButtons");
        openLoft plan = camera.AddComponent<openLoft>();
        plan.lineCam = LineCam;
        plan.activator = Plan;
        plan.otherButtons = CameraButtons;
        CameraButtons.AddComponent<MenuBarSizing>().bar = Tabs.transform;
        zoomScript zoom = Scenes.Obj("Zoom", CameraButtons).AddComponent<zoomScript>();
        zoom.scrollBar = zoom.gameObject.AddComponent<UIScrollBar>();
        zoom.cameraScript = Orbit;
        // two arrows beside the zoom bar move it while held
        for (int i = 0; i < 2; i++)
        {
            changeSlideValue arrow = Scenes.Button(i == 0 ? "ZoomIn" : "ZoomOut", CameraButtons).AddComponent<changeSlideValue>();
            arrow.scrollBar = zoom.scrollBar;
            arrow.speed = i == 0 ? 0.02f : -0.02f;
        }
        string[] turns = { "Left", "Right", "Up", "Down" };
        for (int i = 0; i < 4; i++)
        {
            SpinnerRotate turn = Scenes.Button(turns[i], CameraButtons).AddComponent<SpinnerRotate>();
            turn.x = i < 2 ? i * 2 - 1 : 0;
            turn.y = i < 2 ? 0 : 5 - i * 2;
        }
        for (int i = 0; i < 2; i++)
        {
            tipCamera tip = Scenes.Button(i == 0 ? "Shingles" : "Floor", CameraButtons).AddComponent<tipCamera>();
            tip.shingles = i == 0;
            tip.speed = 1;
            tip.length = 1;
        }
        Engine.FindPath("RampMarker/Icon", true).AddComponent<LookatCamera>().target = camera.transform;
    }
}
