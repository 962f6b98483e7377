// Scenes 1 and 2 of the coops app, the mini coop and the coop: the coop priced as an option with its options, the
// chicken run and its chickens, flipping, the quote bar and window (cn, isCoop) and the design record (saveLoad).
using System.Linq;
using StubServer;
using UnityEngine;

public static class Coop
{
    public static itemAmount Amounts;
    public static GameObject QuoteBar, Rows, OptionMenu;
    public static saveLoad Storage;

    public static void Build(string baseUrl, bool mini)
    {
        Prefabs.Make(baseUrl);
        Scenes.Obj("Main Camera", null, true, "MainCamera").AddComponent<Camera>();
        GameObject options = Scenes.Obj("Options");
        Amounts = options.AddComponent<itemAmount>();
        Amounts.optionList = options.AddComponent<_pricesOption>();
        string product = mini ? "Mini Chicken Coop" : "Chicken Coop";
        options.AddComponent<coopPriceStart>().itemName = product;
        listPrice price = QuoteBarArea(out rtoCalc rto);
        OptionMenu = Scenes.Obj("OptionMenu");
        Scenes.Button("StartOver", null, "Start over").AddComponent<LoadLevel>().levelName = "CoopMenu2";

        // The model. The flip mirrors the doors and the wheels and shows the other side marker, where the run, its
        // chickens and the door options go (coopFlippableOption follows the flip while enabled); wheels lift the coop
        // off its base.
        GameObject coop = Scenes.Obj("Coop");
        GameObject body = Scenes.Obj("Body", coop);
        coopFlipDoors flip = Scenes.Button("Flip", OptionMenu).AddComponent<coopFlipDoors>();
        flip.chickDoor = Scenes.Obj("ChickDoor", coop);
        flip.manDoor = Scenes.Obj("ManDoor", coop);
        GameObject wheels = Scenes.Obj("Wheels", coop, false);
        wheels.AddComponent<liftCoop>().coop = body;
        coop.AddComponent<flipWheels>().wheels = wheels;
        coopFlippableOption side = Scenes.Obj("Sides", coop).AddComponent<coopFlippableOption>();
        side.Enabled = true;
        side.optionLeft = Scenes.Obj("Left", side.gameObject, false);
        side.optionRight = Scenes.Obj("Right", side.gameObject);
        WheelDirection direction = coop.AddComponent<WheelDirection>();
        direction.direction = new[] { side.optionRight, side.optionLeft };
        direction.wheels = wheels;
        direction.@base = Scenes.Obj("Base", coop);

        // The run on the active side with its chickens walking between the feeder and the waterer.
        GameObject runs = Scenes.Obj("ChickenRun", coop, true, "Animations");
        chickenRunController run = runs.AddComponent<chickenRunController>();
        run.activeSide = new[] { side.optionLeft, side.optionRight };
        run.chickenRun = new GameObject[2];
        run.leftChickens = new GameObject[2];
        run.rightChickens = new GameObject[2];
        for (int s = 0; s < 2; s++)
        {
            run.activeSide[s].AddComponent<FlipDoors>().controller = runs;
            GameObject pen = run.chickenRun[s] = Scenes.Obj(s == 0 ? "RunLeft" : "RunRight", runs, false);
            pen.transform.localPosition = new Vector3(s == 0 ? -2 : 2, 0, 0);
            Transform[] spots = { Scenes.Obj("Feeder", pen).transform, Scenes.Obj("Waterer", pen).transform };
            spots[0].localPosition = new Vector3(0.5f, 0, 0.5f);
            spots[1].localPosition = new Vector3(-0.5f, 0, -0.5f);
            GameObject[] chickens = s == 0 ? run.leftChickens : run.rightChickens;
            for (int c = 0; c < 2; c++)
            {
                TestAnimation walk = (chickens[c] = Scenes.Obj("Chicken" + (c + 1), pen, false)).AddComponent<TestAnimation>();
                walk.allTargets = spots;
                walk.target = spots[c];
            }
        }

        // The options: the run, the chicken doors (one at a time, on the door side), wheels and tarp (shown by their
        // toggles; the tarp is priced while it shows).
        CoopOption runOption = Priced("Run", OptionMenu, mini ? "Chicken Run (6')" : "Chicken Run (10')");
        runOption.gameObject.AddComponent<activateChickenRun>().controller = runs;
        GameObject doors = Scenes.Obj("Doors", OptionMenu);
        CoopOption manual = Priced("ChickenDoor", doors, "Chicken Door"), auto = Priced("AutoDoor", doors, "Automatic Chicken Door");
        Pair(manual, auto, coop);
        Pair(auto, manual, coop);
        UIToggle wheelToggle = Toggle("Wheels", OptionMenu, "Wheels");
        generalOption wheelPrice = wheelToggle.gameObject.AddComponent<generalOption>();
        wheelPrice.itemName = "Wheels";
        wheelPrice.toggle = wheelToggle;
        wheelPrice.quoteBar = QuoteBar;
        wheelPrice.enabled = false; // its OnEnable would take one off while unchecked
        Shows(wheelToggle, wheels);
        coopTarp tarp = Scenes.Obj("Tarp", coop, false).AddComponent<coopTarp>();
        tarp.itemName = "Tarp";
        tarp.quoteBar = QuoteBar;
        UIToggle tarpToggle = Toggle("Tarp", OptionMenu, "Tarp");
        Shows(tarpToggle, tarp.gameObject);

        // The design record: Ctrl+F2 (openStock) has storage gather the toggles and the quote bar (genStock).
        Storage = Scenes.Obj("storage").AddComponent<saveLoad>();
        Storage.isCoop = true;
        Storage.toggles = new[] { runOption.toggle, manual.toggle, auto.toggle, wheelToggle, tarpToggle }
            .Select(t => new optionToggles { button = t.gameObject, toggle = t }).ToArray();
        Storage.sidingMenu = Scenes.Obj("SidingMenu", null, false);
        Storage.quoteBar = Storage.optionBar = Rows;
        Storage.priceScript = price;
        Storage.rtoPrices = rto;
        Storage.optionList = Amounts.optionList;
        openStock stock = Storage.gameObject.AddComponent<openStock>();
        stock.storage = Storage.gameObject;
        stock.StockMenu = Scenes.Obj("StockMenu", null, false);
        QuoteWindow(baseUrl, mini, product, price, rto);
    }

    static UIToggle Toggle(string name, GameObject parent, string text)
    {
        GameObject toggle = Scenes.Obj(name, parent);
        Scenes.Label("Label", toggle, text);
        return toggle.AddComponent<UIToggle>();
    }

    static CoopOption Priced(string name, GameObject parent, string item)
    {
        UIToggle toggle = Toggle(name, parent, item);
        CoopOption option = toggle.gameObject.AddComponent<CoopOption>();
        option.itemName = item;
        option.toggle = toggle;
        option.quoteBar = QuoteBar;
        return option;
    }

    // Clicking the other option off (deactivateToggle) and showing this one's model on the door side.
    static void Pair(CoopOption option, CoopOption other, GameObject coop)
    {
        deactivateToggle only = option.gameObject.AddComponent<deactivateToggle>();
        only.otherOption = other;
        only.otherOptionObject = other.gameObject;
        coopFlippableOption model = option.gameObject.AddComponent<coopFlippableOption>();
        model.optionLeft = Scenes.Obj(option.name + "Left", coop, false);
        model.optionRight = Scenes.Obj(option.name + "Right", coop, false);
    }

    static void Shows(UIToggle toggle, GameObject target)
    {
        toggle.gameObject.AddComponent<toggleState>().target = target;
        genericSend send = toggle.gameObject.AddComponent<genericSend>();
        send.item = toggle.gameObject;
        send.message = "toggle";
    }

    // The quote bar (Scenes.QuoteBar): a row per priced option, the coop one of them.
    static listPrice QuoteBarArea(out rtoCalc rto)
    {
        QuoteBar = Scenes.QuoteBar(Amounts, out listPrice price, out rto);
        Rows = QuoteBar.transform.Find("Rows").gameObject;
        return price;
    }

    // The quote window: the customer's fields, the rent-to-own terms and two senders (cn), the quote and the quote
    // with its rent-to-own record; both go back to the coop menu.
    static void QuoteWindow(string baseUrl, bool mini, string product, listPrice price, rtoCalc rto)
    {
        GameObject window = Scenes.Obj("QuoteWindow", null, false);
        Scenes.Button("GetQuote", QuoteBar, "Get Quote").AddComponent<openWindow>().mainWindow = window;
        price.basePriceLabel = Scenes.Label("Price", window);
        rtoForPDF terms = Scenes.Terms(window, price);
        string[] texts = { product, mini ? "3x4" : "4x6", "Siding - " + CoopMenu.Siding, "Trim - " + CoopMenu.Trim,
            "Shingles - " + CoopMenu.Roof, "N/A", "", "" };
        string[] names = { "Product", "Size", "Siding", "Trim", "Roof", "Door", "Prep", "Permit" };
        UILabel[] shown = names.Select((n, i) => Scenes.Label(n, window, texts[i])).ToArray();
        string[] fields = { "FirstName", "LastName", "Phone", "Street", "City", "State", "Zip", "Email", "Comment", "Salesman" };
        UILabel[] typed = fields.Select(f => Scenes.Input(f, window).label).ToArray();
        UIToggle delivery = Toggle("Delivery", window, "Deliver to my address");
        GameObject dialog = Scenes.Obj("Sending", null, false);
        UISprite bar = Scenes.Obj("Progress", dialog).AddComponent<UISprite>();
        for (int i = 0; i < 2; i++)
        {
            cn send = Scenes.Button(i == 0 ? "Send" : "SendRTO", window).AddComponent<cn>();
            send.isCoop = true;
            send.isRTO = i == 1;
            send.imageURL = baseUrl + "images/";
            send.screenShotURL = baseUrl + "upload";
            send.quoteURLA = baseUrl + "quote";
            send.myShedRentalURL = baseUrl + "rto";
            send.myShedRentalToken = ReplacementServer.DefaultToken;
            send.imageName = "coopDesign";
            send.orderType = "coops";
            send.characters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            send.codeLength = 6;
            send.optionUI = new UILabel[40];
            send.pdfText = new RenderTexture(1024, 1024, 24);
            send.lineText = new RenderTexture(1024, 1024, 24);
            send.finishedDialog = dialog;
            send.progressBar = bar;
            send.productUI = shown[0];
            send.currentSize = shown[1];
            send.sidingColorUI = shown[2];
            send.trimColorUI = shown[3];
            send.roofColorUI = shown[4];
            send.doorColorUI = shown[5];
            send.prep = shown[6];
            send.permiting = shown[7];
            send.firstNameUI = typed[0];
            send.lastNameUI = typed[1];
            send.phoneNumberUI = typed[2];
            send.streetAddressUI = typed[3];
            send.cityUI = typed[4];
            send.stateUI = typed[5];
            send.zipCodeUI = typed[6];
            send.emailAddressUI = typed[7];
            send.commentUI = typed[8];
            send.salesMan = typed[9];
            send.delivery = delivery;
            send.lDelivery = delivery.transform.Find("Label").GetComponent<UILabel>();
            send.totalPrice = price.totalLabel[0];
            send.basePrice = price.basePriceLabel;
            send.taxPrice = price.taxLabel;
            send.deliveryPrice = price.deliveryLabel;
            send.sizeList = Amounts;
            send.listPrice = price;
            send.rtoScript = rto;
            send.rtoPDFScript = terms;
            send.storage = Storage;
        }
        Scenes.Button("Close", window).AddComponent<closeWindow>().mainWindow = window;
    }
}
