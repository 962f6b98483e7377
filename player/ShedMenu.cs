// Scene 0 of the sheds app, "ShedMenu": the zip window, the building buttons, the loading bar, the stock menu (Ctrl+F2),
// the store settings (back-quote key, password from SHEDS_PASSWORD) and the staff's zip look-up test and display
// settings behind them, the help button and the full-screen button (F5).
using System;
using UnityEngine;

public static class ShedMenu
{
    /// <summary>
    /// The four arrays are parallel by building index: names gives the button's name and text,
    /// folders the price and stock folder, models the start of the model path, and sizes the widths
    /// and starting size. All four must stay in the same order and have the same length.
    /// </summary>
    static readonly string[] names = { "Garden Shed", "Classic A-Frame Shed", "Single Car Garage", "Animal Shelter" };
    static readonly string[] folders = { "garden-shed", "a-frame", "garage", "animal-shelter" };
    /// <summary>
    /// A model path is this start plus the width, with "R" added for the shelter, so index 0 at
    /// width 10 gives "Buildings/GardenShed10" and index 3 gives "AS_10R". These match the paths
    /// Prefabs.Make registers.
    /// </summary>
    static readonly string[] models = { "Buildings/GardenShed", "Buildings/AFrame", "Buildings/Garage", "AS_" };
    // The widths that have a model, then the starting width and length.
    static readonly int[][] sizes = { new[] { 8, 10, 12, 14, 10, 12 }, new[] { 8, 10, 12, 10, 12 }, new[] { 12, 14, 12, 20 }, new[] { 10, 12, 10, 12 } };

    public static void Build(string baseUrl)
    {
        // Prefabs.Make returns at once after its first call in a run, so a reload of this scene
        // keeps the prefabs already made.
        Prefabs.Make(baseUrl);
        GameObject camera = Scenes.Obj("Main Camera", null, true, "MainCamera");
        camera.AddComponent<Camera>();

        data dataHolder = Scenes.Obj("dataH").AddComponent<data>();
        dataHolder.priceURL = baseUrl + "prices/options/";

        GameObject help = Scenes.Button("Help", null, "?");
        // The runner clears every static field at start, so sSalesTax is zero on the first load
        // and the button starts hidden. A rebuilt scene shows it if the value has since become
        // non-zero.
        help.SetActive(data.sSalesTax != 0); // shown once the zip is known
        GameObject error = Scenes.Obj("ErrorHolder", null, false);
        Scenes.Label("Label", error, "The zip code server could not be reached");

        // The building buttons: off until the zip is done (Toggle), each with its starting size, colours and models.
        GameObject buttons = Scenes.Obj("SplashButtons");
        GameObject[] buildingButtons = new GameObject[names.Length];
        // One texture object serves as roofColor for all four buttons.
        Texture2D roof = new Texture2D(1, 1);
        roof.name = "Charcoal";
        for (int i = 0; i < names.Length; i++)
        {
            buildingButtons[i] = Scenes.Button(names[i], buttons);
            // While a button is disabled, the runner's click and press actions print that it is
            // disabled and send it nothing.
            buildingButtons[i].GetComponent<UIButton>().isEnabled = false;
            openShed shed = buildingButtons[i].AddComponent<openShed>();
            int[] size = sizes[i];
            shed.buildingName = names[i];
            // The last two entries of a sizes row are the starting width and length. For the
            // garage row { 12, 14, 12, 20 } this gives width 12, length 20, "Width-12" and "Length
            // 20".
            shed.width = size[size.Length - 2];
            shed.length = size[size.Length - 1];
            shed.widthButtonName = "Width-" + shed.width;
            shed.lengthButtonName = "Length " + shed.length;
            shed.sidingColor = new Color(0.55f, 0.1f, 0.1f);
            shed.sidingName = "Barn Red";
            shed.trimColor = shed.doorColor = Color.white;
            shed.trimName = shed.doorName = "White";
            shed.roofColor = roof;
            shed.roofName = "Charcoal";
            shed.sidingButtonName = "Siding-Barn Red";
            shed.trimButtonName = "Trim-White";
            shed.roofButtonName = "Roof-Charcoal";
            shed.doorButtonName = "Trim-White";
            // (width - 8) / 2 maps widths 8, 10, 12 and 14 to slots 0 to 3. Slots with no model
            // stay empty. For the garage, slot 2 gets "Buildings/Garage12" and slot 3
            // "Buildings/Garage14", while Building_8 and Building_10 are left as "".
            string[] paths = { "", "", "", "" };
            for (int s = 0; s < size.Length - 2; s++)
                paths[(size[s] - 8) / 2] = models[i] + size[s] + (i == 3 ? "R" : "");
            shed.Building_8 = paths[0];
            shed.Building_10 = paths[1];
            shed.Building_12 = paths[2];
            shed.Building_14 = paths[3];
            shed.xMin = 180;
            // The build order in Scenes.Register makes 1 "ShedConfigurator" and 2 "AnimalShelter",
            // so only the shelter opens scene 2.
            shed.LevelToLoad = i == 3 ? 2 : 1;
            // For example, baseUrl + "prices/garden-shed/" for index 0. The runner makes sure
            // baseUrl ends with "/", so these joins need no separator.
            shed.priceURL = baseUrl + "prices/" + folders[i] + "/";
            shed.priceList = "prices.txt";
        }
        GameObject loading = Scenes.Obj("LoadingBar");
        loading.AddComponent<setLoader>();
        loading.AddComponent<loadBar>().bar = Scenes.Obj("Bar", loading).AddComponent<UISprite>();

        GameObject zipWindow = Scenes.Obj("ZipWindow");
        UILabel helpText = Scenes.Label("HelpText", zipWindow, "Please enter your zipcode");
        UIInput zipInput = Scenes.Input("ZipInput", zipWindow);
        GameObject background = Scenes.Obj("Background", zipWindow, false);
        GameObject continueButton = Scenes.Button("Continue", zipWindow);

        GameObject zipData = Scenes.Obj("ZipData");
        getWWW lookup = zipData.AddComponent<getWWW>();
        lookup.url = baseUrl + "distance";
        lookup.taxUrl = baseUrl + "tax";
        lookup.zipCodeUrl = baseUrl + "zips/pricegroups.txt";
        lookup.groupSize = 10;
        lookup.currentSize = 10;
        lookup.errorHolder = error;
        lookup.splashButtons = buttons;
        lookup.popUp = continueButton;
        lookup.dataHolder = dataHolder.gameObject;
        zipData.AddComponent<checkZip>().window = zipWindow;

        // The zip is read from the Label child that Scenes.Input gives the input. The sender also
        // holds the building buttons and their names in the same order.
        SendZipData sender = continueButton.AddComponent<SendZipData>();
        sender.zipText = zipInput.label;
        sender.Continue = continueButton.GetComponent<UIButton>();
        sender.ZipData = zipData;
        sender.zipWindow = zipWindow;
        sender.zipCode = lookup;
        sender.buttonText = continueButton.transform.Find("Label").GetComponent<UILabel>();
        sender.helpText = helpText;
        sender.buttonHolder = buttons;
        sender.help = help;
        sender.buttons = buildingButtons;
        sender.nameList = names;
        sender.Background = background;

        // A street address in place of the zip; once found, it ends as the zip look-up does (AddressPrices).
        GameObject address = Scenes.Obj("AddressWindow", zipWindow, false);
        Scenes.Button("Address", zipWindow, "Use a street address").AddComponent<openWindow>().mainWindow = address;
        locationConfirm confirm = address.AddComponent<locationConfirm>();
        // The address window uses the same distance and tax URLs as the zip look-up, so both ways
        // reach the same server endpoints.
        confirm.url = lookup.url;
        confirm.taxUrl = lookup.taxUrl;
        confirm.lStreet = Scenes.Input("Street", address).label;
        confirm.lCity = Scenes.Input("City", address).label;
        confirm.lState = Scenes.Input("State", address).label;
        confirm.lZipcode = Scenes.Input("Zip", address).label;
        AddressPrices prices = address.AddComponent<AddressPrices>();
        prices.address = confirm;
        prices.zipPath = lookup;
        confirm.priceHolder = address;
        // The Find button sends the message runIt to the address window.
        genericSend find = Scenes.Button("Find", address).AddComponent<genericSend>();
        find.item = address;
        find.message = "runIt";

        // Stock must run before Help. The Help line finds the inactive StockMenu through FindPath
        // with true, while the runner's own path look-ups pass false and see only active objects.
        // Help indexes the texts by menu, so each menu needs a text at the same place.
        Stock(baseUrl, camera, zipWindow);
        Scenes.Help(help, new[] { buttons, Engine.FindPath("StockMenu", true) }, "Pick a building to design it",
            "Pick a building from a lot");
        Scenes.Button("FullScreen", null, "Full screen").AddComponent<GoFullScreen>();

        // Start over reloads ShedMenu by name, which runs this Build again on fresh objects.
        Scenes.Button("StartOver", null, "Start over").AddComponent<LoadLevel>().levelName = "ShedMenu";
        mainMenu menu = Scenes.Button("MainMenu", null, "Menu").AddComponent<mainMenu>();
        menu.sideMenu = new GameObject[] { buttons, null };
        menu.popUpWin = zipWindow;
        menu.mCam = camera.GetComponent<Camera>();
        // A mask of -1 has every bit set, so it takes in all layers.
        menu.myLayerMask = -1;

        // Store settings: the back-quote key opens them, the password shows the data window.
        GameObject prefs = Scenes.Obj("PrefWindow", null, false, "SideBarBaseElement");
        // The runner's key action turns "`" into KeyCode.BackQuote, the key this component's
        // window is opened by.
        camera.AddComponent<getTaxRate>().prefWindow = prefs;
        GameObject passWin = Scenes.Obj("PassWindow", prefs);
        GameObject dataWin = Scenes.Obj("DataWindow", prefs, false);
        checkPassword check = Scenes.Button("OK", passWin).AddComponent<checkPassword>();
        check.passfield = Field("Password", passWin, out check.inputSprite);
        // The ?? fallback covers only an unset variable. An empty SHEDS_PASSWORD gives an empty
        // password, not the built-in one.
        check.password = Environment.GetEnvironmentVariable("SHEDS_PASSWORD") ?? "shedadmin";
        check.passWin = passWin;
        check.dataWin = dataWin;
        prefData settings = dataWin.AddComponent<prefData>();
        settings.venderName = Field("VenderName", dataWin, out _);
        settings.taxInput = Field("TaxRate", dataWin, out settings.inputSprite);
        settings.BtaxInput = Field("TaxableShare", dataWin, out settings.BinputSprite);
        settings.kioskID = Field("KioskID", dataWin, out _);
        settings.prefBox = prefs;
        dataWin.AddComponent<getTaxAmount>().taxAmount = settings.taxInput;
        Scenes.Button("Save", dataWin).AddComponent<savePref>().prefWindow = dataWin;
        // passfield is the input's Label child, so its parent is the object that holds the
        // UIInput.
        passWin.AddComponent<activateInput>().input = check.passfield.transform.parent.GetComponent<UIInput>();
        // the kiosk's display: screen sizes and the frame rate
        foreach (int[] size in new[] { new[] { 1920, 1080 }, new[] { 1280, 800 } })
        {
            // Each button is named after its size, such as "1920x1080", and that name is the path
            // a click action uses.
            Resolution resolution = Scenes.Button(size[0] + "x" + size[1], dataWin).AddComponent<Resolution>();
            resolution.width = size[0];
            resolution.height = size[1];
        }
        dataWin.AddComponent<FPS>();

        // The staff's look-up test from the fixed origin, and the zip table printed; runs when Test activates it.
        GameObject zipTest = Scenes.Obj("ZipTest", null, false);
        Scenes.Button("Test", dataWin, "Test zip look-up").AddComponent<openWindow>().mainWindow = zipTest;
        testWWW test = zipTest.AddComponent<testWWW>();
        // The chained assignment gives testZip, processZipCode and testWWW the same zip table URL
        // as the live look-up.
        test.zipCodeUrl = zipTest.AddComponent<processZipCode>().url = zipTest.AddComponent<testZip>().url = lookup.zipCodeUrl;
        test.url = lookup.url;
        test.taxUrl = lookup.taxUrl;
        test.groupSize = test.currentSize = 10;
    }

    // The stock menu: Ctrl+F2 opens it with the zip window and the lot buttons; its items come from the inventory, the
    // lot buttons (and "Select All") filter them, an item loads its building into the configurator.
    static void Stock(string baseUrl, GameObject camera, GameObject zipWindow)
    {
        // The menu starts inactive. OpenStockSheds on the camera turns it on together with the zip
        // window and the lot navigation.
        GameObject menu = Scenes.Obj("StockMenu", null, false);
        menu.AddComponent<UITable>();
        menu.AddComponent<UIScrollView>();
        stockBuildingMenu stock = menu.AddComponent<stockBuildingMenu>();
        stock.jsonURL = baseUrl + "stock/inventory.txt";
        stock.stockMenu = menu;
        // The item template is built at the scene root and made a prefab only after all its labels
        // and settings are attached.
        stock.menuItem = Scenes.Obj("stockMenuItem");
        stockMenuItem item = stock.menuItem.AddComponent<stockMenuItem>();
        foreach (string label in new[] { "shedName", "size", "price", "location", "siding", "trim", "roof", "door", "optionLabel" })
            typeof(stockMenuItem).GetField(label).SetValue(item, Scenes.Label(label, stock.menuItem));
        // the layout picture (727x204) without its frame
        item.layoutImage = Scenes.Obj("Layout", stock.menuItem).AddComponent<UITexture>();
        item.layoutURLBase = baseUrl + "stock/layouts/";
        item.imgWidth = 715;
        item.imgHeight = 160;
        item.priceURL = baseUrl + "prices/";
        item.ShedNames = names;
        // This gives, for example, "garden-shed/", in the same order as ShedNames, so an index
        // picks the matching name and folder.
        item.shedURLS = Array.ConvertAll(folders, f => f + "/");
        Engine.MakePrefab(stock.menuItem);

        GameObject nav = Scenes.Obj("StockNav", null, false);
        nav.AddComponent<UITable>();
        nav.AddComponent<arrangeItems>();
        genLocPicker lots = nav.AddComponent<genLocPicker>();
        lots.url = baseUrl + "stock/stockLocations.txt";
        lots.buttonHolder = nav;
        // The first lot button is a template made into a prefab. "Select All" is a real button
        // moved under the navigation, whose Location is its own name.
        lots.button = LotButton("LotButton");
        Engine.MakePrefab(lots.button);
        LotButton("Select All").transform.parent = nav.transform;
        OpenStockSheds open = camera.AddComponent<OpenStockSheds>();
        open.stockMenu = menu;
        open.zipMenu = zipWindow;
        open.stockMisc = nav;
    }

    static GameObject LotButton(string name)
    {
        GameObject button = Scenes.Button(name, null);
        pickLocation pick = button.AddComponent<pickLocation>();
        pick.label = button.transform.Find("Label").GetComponent<UILabel>();
        pick.Location = name;
        return button;
    }

    // A settings field: its input label, with the sprite that turns red on a wrong value.
    static UILabel Field(string name, GameObject parent, out UISprite sprite)
    {
        UIInput input = Scenes.Input(name, parent);
        // The sprite sits on the same object as the UIInput, not on the Label that the function
        // returns.
        sprite = input.gameObject.AddComponent<UISprite>();
        return input.label;
    }
}
