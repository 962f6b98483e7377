// Scenes 1 and 2 of the sheds app: the shed configurator and the animal-shelter configurator, one method per area; the
// objects other areas reach are kept in the static fields. dataH comes from the menu (data.Awake keeps the first one).
using UnityEngine;

public static partial class Configurator
{
    public static GameObject Options, QuoteBar, Rows, QuoteWindow, Tabs, SizeMenu, SidingMenu, TrimMenu,
        RoofMenu, OptionMenu, DoorsMenu, SidingHolder, TrimHolder, DoorHolder, RoofingHolder, ElectricLayout;
    public static itemAmount Amounts;
    public static infoHolder Info;
    public static buildShed Spawner;
    public static saveLoad Storage;
    public static listPrice Price;
    public static doorColorButton DoorColor;
    public static doorListForRamps Ramps;
    public static lengthHolder Lengths, TackLengths;

    public static void Build(string baseUrl, bool shelter)
    {
        Prefabs.Make(baseUrl);
        Scenes.Obj("Main Camera", null, true, "MainCamera").AddComponent<Camera>();
        PriceLists();
        Holders();
        Menus();
        Spawner = Scenes.Obj("ShedSpawn").AddComponent<buildShed>();
        Spawner.codes = new[] { Code("Garden Shed", "GS"), Code("Classic A-Frame Shed", "AF"),
            Code("Single Car Garage", "GR"), Code("Animal Shelter", "AS") };
        Size(shelter);
        Colors();
        QuoteBarArea();
        RampsArea();
        OptionsArea();
        QuoteWindowArea(shelter);
        Store();
        Placing(shelter);
        Quote(baseUrl, shelter);
        TabsArea();
        Glue();
    }

    // Help (hidden while the quote window shows), the camera controls' tip, screenshots (P, O), the camera buttons
    // raised while a menu shows and the menus hidden while the quote window shows, the quote window's total and a
    // stock building's delivery and tabs.
    static void Glue()
    {
        GameObject[] menus = { SizeMenu, SidingMenu, TrimMenu, RoofMenu, OptionMenu, DoorsMenu };
        deactivateItem hide = QuoteBar.AddComponent<deactivateItem>();
        hide.quoteMenu = QuoteWindow;
        hide.HelpButton = Scenes.Help(Scenes.Button("Help", null, "?"), menus, "Pick the width, then the length",
            "Pick the siding colour", "Pick the trim or door colour", "Pick the roof", "Add the options",
            "Add doors and windows, drag them onto a wall, and a ramp to a door");
        GameObject tip = Scenes.Obj("ControlTip", null, false);
        Scenes.Label("Label", tip, "Drag to turn the building, or use the arrows and the zoom bar");
        tip.AddComponent<closeTip>();
        Engine.FindPath("CameraButtons/Zoom", true).AddComponent<controlTip>().tipWindow = tip;
        Engine.FindPath("Main Camera", true).AddComponent<Screenshot>();
        moveIfActive raise = Tabs.AddComponent<moveIfActive>();
        raise.menus = menus;
        raise.rotaterObject = CameraButtons;
        QuoteWindow.AddComponent<deactivateOnEnable>().itemsToDeactivate = Tabs.GetComponent<GroupToggle>().buttons;
        matchLabel total = Scenes.Label("Total", QuoteWindow).gameObject.AddComponent<matchLabel>();
        total.setLabel = total.GetComponent<UILabel>();
        total.getLabel = Price.totalLabel[0];
        isStockChageDelivery stock = QuoteWindow.AddComponent<isStockChageDelivery>();
        stock.Delivery = QuoteWindow.transform.Find("Delivery").gameObject;
        stock.overlay = Scenes.Label("StockNote", QuoteWindow, "In stock: delivered from its lot").gameObject;
        stock.overlay.SetActive(false);

        // A stock building is built already: no size tab (deactivateIfName), and in its place (moveIfStock) the stock
        // button that opens the stock menu (openStockButton).
        GameObject sizeTab = Tabs.transform.Find("Size").gameObject;
        sizeTab.AddComponent<deactivateIfName>();
        GameObject stockButton = Scenes.Button("Stock", Tabs, "Stock building");
        stockButton.SetActive(false);
        stockButton.AddComponent<openWindow>().mainWindow = Engine.FindPath("Container", true);
        Tabs.AddComponent<openStockButton>().button = stockButton;
        moveIfStock move = Tabs.AddComponent<moveIfStock>();
        move.objects = new[] { stockButton };
        move.topPos = sizeTab.transform.position;
    }

    // Options: the size and option price lists the menu downloaded, the amounts chosen and the size in feet.
    static void PriceLists()
    {
        Options = Scenes.Obj("Options");
        Amounts = Options.AddComponent<itemAmount>();
        Amounts.sizeList = Options.AddComponent<_prices>();
        Amounts.optionList = Options.AddComponent<_pricesOption>();
        Info = Amounts.info = Options.AddComponent<infoHolder>();
        Info.optionList = Amounts.optionList;
    }

    // The colour holders; their shared materials are the buildings' (Prefabs.Building).
    static void Holders()
    {
        SidingHolder = Holder("SidingHolder", "TempPaintedWall");
        SidingHolder.GetComponent<changeColors>().isSide = true;
        TrimHolder = Holder("TrimHolder", "Wood_Trim");
        DoorHolder = Holder("DoorHolder", "M_9_lite_panel_door_prehung");
        DoorHolder.GetComponent<changeColors>().isDoor = true;
        RoofingHolder = Prefabs.Part("RoofingHolder", null, Vector3.zero, "TempShingle");
        changeRoofing roof = RoofingHolder.AddComponent<changeRoofing>();
        roof.holder = RoofingHolder;
        roof.allMats = new[] { Prefabs.Mat("TempShingle"), Prefabs.Mat("MetalEdge") };
        roof.normal = Prefabs.Normals;
        roof.newColor = Prefabs.Roofs["Charcoal"];
        roof.metalHolder = Scenes.Obj("Metal", RoofingHolder, false);
    }

    static GameObject Holder(string name, string material)
    {
        GameObject holder = Prefabs.Part(name, null, Vector3.zero, material);
        changeColors colors = holder.AddComponent<changeColors>();
        colors.holder = holder;
        colors.newColor = Color.white;
        colors.walls = new GameObject[2];
        return holder;
    }

    // The menus; the size menu shows from the start, where makeLenghtList clicks. Doors and windows with their ramps
    // have a menu of their own. Their tabs are made once the plan is (TabsArea).
    static void Menus()
    {
        SizeMenu = Scenes.Obj("SizeMenu");
        SidingMenu = Scenes.Obj("SidingMenu", null, false);
        TrimMenu = Scenes.Obj("TrimMenu", null, false);
        RoofMenu = Scenes.Obj("RoofMenu", null, false);
        OptionMenu = Scenes.Obj("OptionMenu", null, false);
        DoorsMenu = Scenes.Obj("DoorsMenu", null, false);
        Tabs = Scenes.Obj("Tabs");
    }

    // Seven tabs, one menu shown at a time (GroupToggle), its tab tinted; the loft tab's menu is the plan.
    static void TabsArea()
    {
        GameObject[] menus = { SizeMenu, SidingMenu, TrimMenu, RoofMenu, OptionMenu, DoorsMenu, Plan };
        string[] names = { "Size", "Siding", "Trim", "Roof", "Options", "Doors", "Loft" };
        string[] texts = { null, null, null, null, null, "Doors & windows", "Loft & shelves" };
        GroupToggle group = Tabs.AddComponent<GroupToggle>();
        group.buttons = menus;
        group.buttonScript = new UISprite[menus.Length];
        group.buttonColor = Color.green;
        for (int i = 0; i < menus.Length; i++)
        {
            GameObject tab = Scenes.Button(names[i], Tabs, texts[i]);
            tab.transform.localPosition = new Vector3(0, -40 * i, 0);
            group.buttonScript[i] = tab.AddComponent<UISprite>();
            // the plan's line camera shows before the plan, whose drawings look for it as they show
            if (menus[i] == Plan) tab.AddComponent<openWindow>().mainWindow = LineCam;
            GroupToggleer click = tab.AddComponent<GroupToggleer>();
            click.toggler = group;
            click._button = i;
        }
    }

    static shedCodes Code(string name, string code)
    {
        return new shedCodes { shedName = name, shedCode = code };
    }

    // Width buttons for the building's widths and the length list that makeLenghtList fills, the building's length
    // chosen (makeSheterPrices: the run and the tack room lists, filled by a width click, at load the starting width's,
    // their sizes and prices in the run and tack labels; the dividing wall of a long run).
    static void Size(bool shelter)
    {
        GameObject widths = Scenes.Obj("Widths", SizeMenu);
        Lengths = List("Lengths", false);
        Lengths.chosen = data.Length.ToString();
        if (shelter)
        {
            TackLengths = List("TackLengths", true);
            makeSheterPrices maker = SizeMenu.AddComponent<makeSheterPrices>();
            maker.sizeList = Amounts.sizeList;
            maker.lengthParent = Lengths.gameObject;
            maker.tackParent = TackLengths.gameObject;
            maker.priceLabel = Prefabs.LengthButton;
            maker.table = Lengths.GetComponent<UITable>();
            maker.Tacktable = TackLengths.GetComponent<UITable>();
            Amounts.runLabel = Scenes.Label("RunLabel", SizeMenu);
            Amounts.tackLabel = Scenes.Label("TackLabel", SizeMenu);
            Info.isShelter = true;
            Info.dividingWall = Scenes.Obj("DividingWall", Spawner.gameObject, false);
            SizeMenu.AddComponent<StartingWidth>();
        }
        else
        {
            makeLenghtList maker = SizeMenu.AddComponent<makeLenghtList>();
            maker.sizeList = Amounts.sizeList;
            maker.lengthParent = Lengths.gameObject;
            maker.priceLabel = Prefabs.LengthButton;
            maker.table = Lengths.GetComponent<UITable>();
        }
        GameObject[] buildings = { data.Building_8, data.Building_10, data.Building_12, data.Building_14 };
        for (int i = 0; i < 4; i++)
        {
            if (buildings[i] == null) continue;
            int feet = 8 + 2 * i;
            GameObject button = Scenes.Button("Width-" + feet, widths, feet + "'");
            widthButton width = button.AddComponent<widthButton>();
            width.width = feet;
            width.building = buildings[i];
            width.spawner = Spawner;
            width.lengthMaker = SizeMenu;
            width.lists = shelter ? new[] { Lengths, TackLengths } : new[] { Lengths };
            Storing(button).isWidth = true;
        }
    }

    static lengthHolder List(string name, bool tack)
    {
        GameObject list = Scenes.Obj(name, SizeMenu);
        list.AddComponent<UITable>();
        lengthHolder holder = list.AddComponent<lengthHolder>();
        holder.isTack = tack;
        return holder;
    }

    static sendToStorage Storing(GameObject button)
    {
        sendToStorage storing = button.AddComponent<sendToStorage>();
        storing.label = button.transform.Find("Label").GetComponent<UILabel>();
        return storing;
    }

    // Siding, trim (or door, with DoorColor checked, among the trim buttons it switches) and roof buttons; each records
    // its choice in storage.
    static void Colors()
    {
        foreach (string paint in new[] { "Barn Red", "Clay", "Tan", "Gray", "White" })
            ColorButton(SidingMenu, "Siding-", paint, SidingHolder).isSiding = true;
        TrimMenu.AddComponent<settrim>();
        GameObject door = Scenes.Button("DoorColor", TrimMenu, "Door color");
        DoorColor = door.AddComponent<doorColorButton>();
        DoorColor.trimHolder = TrimMenu;
        DoorColor.checkMark = Scenes.Obj("Check", door, false);
        foreach (string paint in new[] { "White", "Brown", "Black" })
        {
            sendToStorage storing = ColorButton(TrimMenu, "Trim-", paint, TrimHolder);
            storing.isTrim = true;
            storing.doorScript = DoorColor;
        }
        foreach (string roof in Prefabs.Roofs.Keys)
            RoofButton(roof).color = Prefabs.Roofs[roof];
        ChangeRoofing metal = RoofButton("Red Metal");
        metal.isMetal = true;
        metal.newColor = Prefabs.Paints["Red"];
    }

    static ChangeRoofing RoofButton(string roof)
    {
        GameObject button = Scenes.Button("Roof-" + roof, RoofMenu, roof);
        ChangeRoofing change = button.AddComponent<ChangeRoofing>();
        change.roofController = RoofingHolder;
        Storing(button).isRoof = true;
        return change;
    }

    static sendToStorage ColorButton(GameObject menu, string prefix, string paint, GameObject holder)
    {
        GameObject button = Scenes.Button(prefix + paint, menu, paint);
        ChangeColor change = button.AddComponent<ChangeColor>();
        change.color = Prefabs.Paints[paint];
        change.colorController = holder;
        change.doorHolder = DoorHolder;
        return Storing(button);
    }

    // The quote bar (Scenes.QuoteBar) and the button of the quote window.
    static void QuoteBarArea()
    {
        QuoteBar = Scenes.QuoteBar(Amounts, out Price, out rtoCalc rto);
        Rows = QuoteBar.transform.Find("Rows").gameObject;
        QuoteWindow = Scenes.Obj("QuoteWindow", null, false);
        Scenes.Button("GetQuote", QuoteBar, "Get Quote").AddComponent<openWindow>().mainWindow = QuoteWindow;
    }

    // The door ramps (doorListForRamps): a ramp toggle shows only while a door of its width is placed.
    static void RampsArea()
    {
        GameObject ramps = Scenes.Obj("DoorRamps");
        GameObject toggles = Scenes.Obj("Ramps", DoorsMenu);
        Ramps = ramps.AddComponent<doorListForRamps>();
        Ramps.options = Options;
        Ramps.rampHolder = Scenes.Obj("RampHolder", ramps);
        Ramps.names = new[] { "8'x7' Roll-Up Door", "9'x7' Roll-Up Door" };
        Ramps.rampNames = new[] { "3' Door Ramp", "5' Door Ramp", "6' Door Ramp", "8' Door Ramp", "9' Door Ramp" };
        Ramps.rampButtons = new GameObject[5];
        Ramps.rampToggles = new UIToggle[5];
        GameObject[] ramp = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            string feet = Ramps.rampNames[i].Substring(0, 1);
            ramp[i] = Scenes.Obj("Ramp" + feet, ramps);
            Ramps.rampButtons[i] = Toggle("Ramp" + feet, toggles, Ramps.rampNames[i]);
            Ramps.rampToggles[i] = Ramps.rampButtons[i].GetComponent<UIToggle>();
        }
        Ramps.rampS = ramp[0];
        Ramps.rampM = ramp[1];
        Ramps.rampL = ramp[2];
        Ramps.rampXL = ramp[3];
        Ramps.rampXXL = ramp[4];
    }

    static GameObject Toggle(string name, GameObject parent, string text = null)
    {
        GameObject toggle = Scenes.Obj(name, parent);
        toggle.AddComponent<UIToggle>();
        Scenes.Label("Label", toggle, text ?? name);
        return toggle;
    }

    // A toggle of a group of choices of which one or none is on (NGUI's toggle group).
    static UIToggle Group(UIToggle toggle, int group)
    {
        toggle.group = group;
        toggle.optionCanBeNone = true;
        return toggle;
    }

    // An option toggle (generalOption). One by count starts disabled, as its OnEnable would take one off an unchecked
    // option each time the menu shows; it is still clicked, as SendMessage reaches disabled scripts.
    static generalOption Option(string name, GameObject parent, string item, bool byFoot)
    {
        GameObject toggle = Toggle(name, parent, item);
        generalOption option = toggle.AddComponent<generalOption>();
        option.itemName = item;
        option.isByFoot = byFoot;
        option.toggle = toggle.GetComponent<UIToggle>();
        option.controller = Info;
        option.quoteBar = QuoteBar;
        option.enabled = byFoot;
        return option;
    }

    // The option menu: each option script adds, removes or sets its amount by name on Options.
    static void OptionsArea()
    {
        string[] floorless = { "Floorless for Dirt/Gravel Foundation",
            "Floorless for Concrete Foundation (Concrete to be done by customer)" };
        GameObject floor = Scenes.Obj("Floor", OptionMenu);
        Option("Insulation", floor, "Floor Insulation, R 10", true);
        Option("MetalRoof", OptionMenu, "Metal Roof Upgrade (Per sq ft)", true);
        Option("Unpainted", OptionMenu, "Unpainted Siding & Trim", false);
        GameObject onsite = Toggle("OnSite", OptionMenu, "On Site Construction");
        onsiteScript site = onsite.AddComponent<onsiteScript>();
        site.controller = Info;
        site.toggle = onsite.GetComponent<UIToggle>();
        site.quoteBar = QuoteBar;
        site.floorlessName = floorless;
        // A floorless choice sends the on-site toggle changeVal, so on-site construction takes its floorless price.
        Option("Gravel", floor, floorless[0], true).gameObject.AddComponent<sendValChange>().sendToObj = onsite;
        Option("Concrete", floor, floorless[1], true).gameObject.AddComponent<sendValChange>().sendToObj = onsite;

        GameObject anchors = Scenes.Obj("Anchors", OptionMenu);
        shedAnchors anchoring = anchors.AddComponent<shedAnchors>();
        anchoring.optionHolder = Options;
        anchoring.anchorNames = new[] { "Auger Anchors", "Concrete Anchors", "Auger Anchors - Installed", "Concrete Anchors - Installed" };
        for (int i = 0; i < 2; i++)
        {
            GameObject toggle = Toggle(anchoring.anchorNames[i].Split(' ')[0], anchors, anchoring.anchorNames[i]);
            addAchor anchor = toggle.AddComponent<addAchor>();
            anchor.anchorInfo = anchors;
            anchor.x = i;
            anchor.toggle = Group(toggle.GetComponent<UIToggle>(), 1);
        }
        Toggle("Installed", anchors, "Installed").AddComponent<installAnchor>().anchorInfo = anchors;

        Electric();
        Garage();
        Stalls();
    }

    // The electric packages, one or none (switchElectric, beside the price list, prices the one for the length also
    // while the option menu is hidden, with the exterior light and RV plug; a click takes the package off);
    // flipElectricMenu puts the package for the length first and shows the electric layout while one is chosen.
    static void Electric()
    {
        GameObject electric = Scenes.Obj("Electric", OptionMenu);
        switchElectric switcher = Options.AddComponent<switchElectric>();
        switcher.optionHolder = Options;
        switcher.info = Info;
        switcher.nameUpTo = "Electrical Package (up to 20')";
        switcher.nameOver = "Electrical Package (over 20')";
        switcher.upto20 = Group(Option("UpTo20", electric, switcher.nameUpTo, false).toggle, 2);
        switcher.over20 = Group(Option("Over20", electric, switcher.nameOver, false).toggle, 2);
        switcher.switcher = new bool[2];
        Spawner.electric = switcher;
        switcher.eLightTog = Toggle("ExteriorLight", electric, "Exterior light");
        switcher.rvPlugTog = Toggle("RVPlug", electric, "RV Plug");
        Send(switcher.eLightTog, Options, "toggleSwitcher1");
        Send(switcher.rvPlugTog, Options, "toggleSwitcher2");
        ElectricLayout = Scenes.Obj("ElectricLayout", null, false);
        switcher.eLight = Scenes.Obj("ExteriorLight", ElectricLayout);
        switcher.rvPlug = Scenes.Obj("RVPlug", ElectricLayout);
        flipElectricMenu flip = electric.AddComponent<flipElectricMenu>();
        flip.info = Info;
        flip.toggle = new[] { switcher.upto20, switcher.over20 };
        flip.buttons = new[] { switcher.upto20.gameObject, switcher.over20.gameObject };
        flip.positions = new[] { Vector3.zero, new Vector3(0, -40, 0) };
        flip.electricHolder = ElectricLayout;
    }

    static void Send(GameObject button, GameObject item, string message)
    {
        genericSend send = button.AddComponent<genericSend>();
        send.item = item;
        send.message = message;
    }

    // The garage's roll-up door buttons: chooseDoor shows the one for the width and keeps only that door priced (the
    // building's door adds itself, Prefabs.Building).
    static void Garage()
    {
        GameObject garage = Scenes.Obj("GarageDoors");
        checkShedType only = garage.AddComponent<checkShedType>();
        only.Name = "Single Car Garage";
        only.activate = true;
        chooseDoor doors = garage.AddComponent<chooseDoor>();
        doors.name12 = "8'x7' Roll-Up Door";
        doors.name14 = "9'x7' Roll-Up Door";
        doors.door12 = Scenes.Button("RollUp8", garage, doors.name12);
        doors.door14 = Scenes.Button("RollUp9", garage, doors.name14);
    }

    // The shelter's dividers (one at a time, flipDivider) and floorless tack room, and the tack room list's
    // "No Tack Room" (kept by its tag through list rebuilds), which takes the tack room's ramps and options off.
    static void Stalls()
    {
        GameObject stalls = Scenes.Obj("Shelter", OptionMenu);
        checkShedType only = stalls.AddComponent<checkShedType>();
        only.Name = "Animal Shelter";
        only.activate = true;
        generalOption divider = Option("DividerWall", stalls, "Divider Wall", false);
        generalOption stall = Option("StallDivider", stalls, "Stall Divider", false);
        Flip(divider, stall);
        Flip(stall, divider);
        generalOption gravel = Option("TackGravel", stalls, "Floorless Tack Room (for gravel pad)", true);
        generalOption concrete = Option("TackConcrete", stalls, "Floorless Tack Room (for concrete pad)", true);
        if (TackLengths == null) return;
        GameObject noTack = Scenes.Button("No Tack Room", TackLengths.gameObject);
        noTack.tag = "keep";
        noTack.AddComponent<lengthButton>();
        removeTack remove = noTack.AddComponent<removeTack>();
        remove.prices = Options;
        remove.doors = Ramps;
        remove.toggles = new[] { Ramps.rampToggles[0], Ramps.rampToggles[1], Ramps.rampToggles[2], gravel.toggle, concrete.toggle };
        remove.itemName = new[] { Ramps.rampNames[0], Ramps.rampNames[1], Ramps.rampNames[2], gravel.itemName, concrete.itemName };
    }

    static void Flip(generalOption option, generalOption other)
    {
        flipDivider flip = option.gameObject.AddComponent<flipDivider>();
        flip.otherObject = other.gameObject;
        flip.otherToggle = other.toggle;
    }

    // The quote window: size (a shelter's run and tack room labels) and base price (getSizePriceForLabel), colours (startingColors, the door by
    // prehungDoorColor), price and rent-to-own terms (rtoForPDF, set by the month buttons).
    static void QuoteWindowArea(bool shelter)
    {
        prehungDoorColor door = QuoteWindow.AddComponent<prehungDoorColor>();
        door.optionPriceScript = Amounts.optionList;
        SizeLabel("Size", false, shelter ? Amounts.runLabel : null);
        SizeLabel("BasePrice", true, null);
        if (shelter) SizeLabel("Tack", false, Amounts.tackLabel);
        Price.basePriceLabel = Scenes.Label("Price", QuoteWindow);
        startingColors start = Scenes.Obj("StartColors").AddComponent<startingColors>();
        start.labelSiding = Scenes.Label("Siding", QuoteWindow);
        start.labelTrim = Scenes.Label("Trim", QuoteWindow);
        start.labelRoof = Scenes.Label("Roof", QuoteWindow);
        door.doorName = start.labelDoor = Scenes.Label("Door", QuoteWindow);
        start.sidingHolder = SidingHolder;
        start.trimHolder = TrimHolder;
        start.roofHolder = RoofingHolder;
        start.doorHolder = DoorHolder;
        Scenes.Terms(QuoteWindow, Price);
        Scenes.Button("Close", QuoteWindow).AddComponent<closeWindow>().mainWindow = QuoteWindow;
    }

    static void SizeLabel(string name, bool price, UILabel tack)
    {
        getSizePriceForLabel label = Scenes.Obj(name, QuoteWindow).AddComponent<getSizePriceForLabel>();
        label.sizeList = Amounts;
        label.label = label.gameObject.AddComponent<UILabel>();
        label.price = price;
        label.tackLabel = tack != null;
        label.tackText = tack;
    }

    // storage (saveLoad) records the choices; buildShed replays a stock building's through the same menus.
    static void Store()
    {
        Storage = Scenes.Obj("storage").AddComponent<saveLoad>();
        Storage.rtoPrices = QuoteBar.transform.Find("RTO").GetComponent<rtoCalc>();
        Storage.sidingMenu = Spawner.sidingMenu = SidingMenu;
        Storage.trimMenu = Spawner.trimMenu = TrimMenu;
        Storage.roofMenu = Spawner.roofMenu = RoofMenu;
        Storage.sizeMenu = Spawner.sizeMenu = SizeMenu;
        Storage.widthMenu = Spawner.widthMenu = SizeMenu.transform.Find("Widths").gameObject;
        Storage.lengthMenu = Spawner.lengthMenu = Lengths.gameObject;
        Spawner.tackMenu = TackLengths != null ? TackLengths.gameObject : null;
        Spawner.optionMenu = OptionMenu;
        Storage.doorScript = Spawner.doorScript = DoorColor;
        Storage.optionList = Spawner.optionList = Amounts.optionList;
        Spawner.itemList = Amounts;
        Spawner.storage = Storage;
        Storage.priceScript = Price;
        Storage.quoteBar = Rows;
        Storage.optionBar = Rows;
        ChosenColors chosen = Storage.gameObject.AddComponent<ChosenColors>();
        chosen.storage = Storage;
        chosen.labels = Engine.FindPath("StartColors", true).GetComponent<startingColors>();
    }
}
