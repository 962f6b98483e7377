// The configurator's design record, lot menu and quote senders (cn, sendQuote1, staff tests) and the older quote screen.
using System.Collections.Generic;
using StubServer;
using UnityEngine;

public static partial class Configurator
{
    /// <summary>
    /// Both are set by Senders as two cn buttons with the same field values; only RtoSender has
    /// isRTO set.
    /// </summary>
    public static cn Sender, RtoSender;
    public static sendQuote1 OldSender;
    public static Quoting OldScreen;
    /// <summary>
    /// Set by OlderScreen on the StatHolder object; Stats is also given the older screen's Quoting
    /// as its quote.
    /// </summary>
    public static statScript Stats;
    public static Pricing ItemPrices;

    /// <summary>
    /// QuoteBar, Rows, Storage, QuoteWindow, OptionMenu, Price and Amounts must already be set,
    /// because each step reads them. OlderScreen runs last, so its EmailQuote button is added after
    /// the three sender buttons in QuoteWindow.
    /// </summary>
    static void Quote(string baseUrl, bool shelter)
    {
        CustomItems();
        StockMenu(baseUrl);
        Senders(baseUrl);
        OlderScreen(baseUrl);
    }

    // Ctrl+M (and O, makeQuoteList) adds a custom quote item under the quote bar's rows; buildShed loads the same
    // prefab for a stock building.
    static void CustomItems()
    {
        // The "customItem" tag and the child label named "price" are what CustomItemsTotal
        // searches for to sum the custom prices, so renaming either one drops those items from the
        // total.
        GameObject custom = Scenes.Obj("Custom Quote", null, true, "customItem");
        foreach (string part in new[] { "name", "price" })
        {
            UILabel label = Scenes.Label(part, custom);
            // Each label becomes editable through a UIInput that writes back into that same label.
            label.gameObject.AddComponent<UIInput>().label = label;
        }
        Engine.MakePrefab(custom);
        Resources.Register("Custom Quote", custom);
        createCustomField create = QuoteBar.AddComponent<createCustomField>();
        create.quoteBar = Rows;
        create.table = Rows.GetComponent<UITable>();
        // The chained assignment gives createCustomField and makeQuoteList the same custom prefab.
        create.customItem = QuoteBar.GetComponent<makeQuoteList>().customLabel = custom;
        // QuoteBar must have a direct child named "GetQuote", or Find returns null and this line
        // throws.
        QuoteBar.transform.Find("GetQuote").gameObject.AddComponent<cycleJSON>().storage = Storage.gameObject;
    }

    // Ctrl+F2 opens the staff's stock menu ("Container", as locButton finds it) and records the quote bar's rows
    // (genStock); a lot button adds the lot, custom items and options (addLocation). Also the staff's test senders
    // and line picture (testing.png).
    static void StockMenu(string baseUrl)
    {
        // The menu starts inactive; the openStock component added next holds it as its StockMenu.
        GameObject menu = Scenes.Obj("Container", null, false);
        openStock open = Storage.gameObject.AddComponent<openStock>();
        open.StockMenu = menu;
        open.storage = Storage.gameObject;
        GameObject lot = Scenes.Button("LotButton", null);
        locButton button = lot.AddComponent<locButton>();
        button.label = lot.transform.Find("Label").GetComponent<UILabel>();
        button.sprite = lot.AddComponent<UISprite>();
        button.selectColor = new Color32(90, 170, 90, 255);
        // The lot button is made a prefab before genLocButton is given it as its button, with the
        // Lots table as buttonHolder and the stock list url.
        Engine.MakePrefab(lot);
        GameObject lots = Scenes.Obj("Lots", menu);
        lots.AddComponent<UITable>();
        genLocButton maker = lots.AddComponent<genLocButton>();
        maker.url = baseUrl + "stock/stockLocations.txt";
        maker.buttonHolder = lots;
        maker.button = lot;
        maker.loading = Scenes.Label("Loading", menu, "Loading lots").gameObject;

        // The rent-to-own test button posts fixed sample values to the rto endpoint with the
        // default token.
        GameObject rto = Scenes.Button("TestRTO", menu, "Test rent-to-own");
        msrTest msr = rto.AddComponent<msrTest>();
        msr.url = baseUrl + "rto";
        msr.token = ReplacementServer.DefaultToken;
        msr.label = "10x12 Garden Shed";
        msr.size = "10x12";
        msr.style = "Garden Shed";
        msr.serial_number = "TEST-RTO";
        msr.cash_price = "3385";
        Send(rto, rto, "sendIt");
        // The spam test window starts inactive and is opened by the TestQuote button's openWindow.
        GameObject spam = Scenes.Obj("SpamTest", menu, false);
        spamTest test = spam.AddComponent<spamTest>();
        test.url = baseUrl + "quote";
        test.title = test.sku = "TEST-QUOTE";
        test.basePrice = "3385";
        test.taxPrice = "279.26";
        test.sendTax = true;
        Scenes.Button("TestQuote", menu, "Test quote").AddComponent<openWindow>().mainWindow = spam;
        GameObject render = Scenes.Obj("RenderTest", menu, false);
        // A 512x512 target with a 24-bit depth buffer.
        render.AddComponent<renderTexturTest>().lineText = new RenderTexture(512, 512, 24);
        Scenes.Button("TestRender", menu, "Test line picture").AddComponent<openWindow>().mainWindow = render;
    }

    // The quote form in the quote window and its senders: cn (Send, and SendRTO with the rent-to-own record) and the
    // older sendQuote1, their shared inspector fields set by name. Ctrl+E shows the salesman e-mail field.
    static void Senders(string baseUrl)
    {
        Transform window = QuoteWindow.transform;
        GameObject sending = Scenes.Obj("Sending", null, false);
        // The salesman e-mail input starts hidden; salesmanEmail holds it as customItem.
        GameObject email = Scenes.Input("SalesmanEmail", QuoteWindow).gameObject;
        email.SetActive(false);
        QuoteWindow.AddComponent<salesmanEmail>().customItem = email;
        GameObject delivery = Toggle("Delivery", QuoteWindow, "Delivery to my address");
        // Keys are field names on the sender types. QuoteSender assigns each key by reflection and
        // skips names a type lacks, so one dictionary serves both cn and sendQuote1. The objects
        // in it are shared, so all three senders use the same labels, dialog and render textures.
        Dictionary<string, object> fields = new Dictionary<string, object>
        {
            { "imageURL", baseUrl + "images/" }, { "quoteURLA", baseUrl + "quote" }, { "screenShotURL", baseUrl + "upload" },
            { "imageName", "quoteScreen" }, { "orderType", "sheds" }, { "myShedRentalURL", baseUrl + "rto" },
            { "myShedRentalToken", ReplacementServer.DefaultToken }, { "codeLength", 6 }, { "characters", "ABCDEFGHJKLMNPQRSTUVWXYZ23456789" },
            { "productUI", Scenes.Label("Product", QuoteWindow, data.ShedName) }, { "salesmanEmail", email.GetComponent<UIInput>().label },
            { "finishedDialog", sending }, { "progressBar", Scenes.Obj("Bar", sending).AddComponent<UISprite>() },
            { "debugText", Scenes.Label("Debug", sending) }, { "delivery", delivery.GetComponent<UIToggle>() },
            { "lDelivery", delivery.transform.Find("Label").GetComponent<UILabel>() }, { "lOnsite", "On site construction" },
            { "onsite", OptionMenu.transform.Find("OnSite").GetComponent<UIToggle>() }, { "totalPrice", Price.totalLabel[0] },
            { "taxPrice", Price.taxLabel }, { "deliveryPrice", Price.deliveryLabel }, { "basePrice", Price.basePriceLabel },
            { "currentSize", window.Find("Size").GetComponent<UILabel>() }, { "sizeList", Amounts }, { "listPrice", Price },
            { "storage", Storage }, { "rtoScript", Storage.rtoPrices }, { "rtoPDFScript", QuoteWindow.GetComponent<rtoForPDF>() },
            { "lineText", new RenderTexture(1024, 1024, 24) }, { "pdfText", new RenderTexture(1024, 768, 24) },
        };
        // Even entries are sender field names and odd entries are child names under the quote
        // window. A missing child makes Find return null, and GetComponent then throws.
        string[] shown = { "sidingColorUI", "Siding", "trimColorUI", "Trim", "roofColorUI", "Roof", "doorColorUI", "Door" };
        for (int i = 0; i < shown.Length; i += 2) fields[shown[i]] = window.Find(shown[i + 1]).GetComponent<UILabel>();
        string[] typed = { "firstNameUI", "FirstName", "lastNameUI", "LastName", "phoneNumberUI", "Phone", "emailAddressUI", "Email",
            "streetAddressUI", "Street", "cityUI", "City", "stateUI", "State", "zipCodeUI", "Zip", "commentUI", "Comment",
            "salesMan", "Salesman", "permiting", "Permit", "prep", "Prep" };
        // Unlike the shown labels, these inputs are created here under QuoteWindow, and only their
        // labels are stored.
        for (int i = 0; i < typed.Length; i += 2) fields[typed[i]] = Scenes.Input(typed[i + 1], QuoteWindow).label;
        Sender = QuoteSender<cn>("Send", "Send my quote", fields);
        RtoSender = QuoteSender<cn>("SendRTO", "Send with rent-to-own", fields);
        // This is set after QuoteSender because the shared dictionary has no isRTO entry.
        RtoSender.isRTO = true;
        OldSender = QuoteSender<sendQuote1>("SendQuote1", "Send (kiosk)", fields);
    }

    /// <summary>
    /// This puts a button in QuoteWindow, adds T and copies every matching public field from the
    /// dictionary. Unmatched keys are ignored. A value of the wrong type makes SetValue throw.
    /// </summary>
    static T QuoteSender<T>(string name, string text, Dictionary<string, object> fields) where T : Component
    {
        T sender = Scenes.Button(name, QuoteWindow, text).AddComponent<T>();
        foreach (KeyValuePair<string, object> field in fields)
            typeof(T).GetField(field.Key)?.SetValue(sender, field.Value);
        // This call has no null check, so T must declare a public optionUI field. Each sender gets
        // its own 30-slot array instead of a shared one.
        typeof(T).GetField("optionUI").SetValue(sender, new UILabel[30]);
        return sender;
    }

    // The older quote screen (Quoting, IMGUI), opened from the quote window with the current design; StatHolder keeps
    // the shed's stats and the SKU price files (statScript, Pricing), and a placed 24x36 window counts itself in and
    // its Delete button out (windowStatSender).
    static void OlderScreen(string baseUrl)
    {
        GameObject holder = Scenes.Obj("StatHolder");
        Stats = holder.AddComponent<statScript>();
        Stats.url = baseUrl + "prices/sku/shedprices.txt";
        Stats.quoteURL = baseUrl + "quote";
        // OlderScreenDesign finds a name's index in webName and parses skuPriceString at that same
        // index. Both arrays have 65 slots, so the names and prices stay aligned.
        Stats.webName = new string[65];
        Stats.skuPriceString = new string[65];
        Stats.sidingType = "Painted";
        // The four window arrays hold one entry per window kind.
        Stats.windowName = new string[4];
        Stats.windowField = new string[4];
        Stats.windowNumber = new int[4];
        Stats.windowPrice = new float[4];
        Stats.windowTotalPrice = new float[4];
        ItemPrices = holder.AddComponent<Pricing>();
        ItemPrices.url = baseUrl + "prices/sku/itemprices.txt";
        ItemPrices.webName = new string[61];
        ItemPrices.skuPriceString = new string[62];
        ItemPrices.skuPrice = new float[62];

        GameObject screen = Scenes.Obj("QuoteScreen", null, false);
        // OlderScreenDesign copies the current design into Stats each time the screen is enabled,
        // and the screen starts inactive.
        screen.AddComponent<OlderScreenDesign>().stats = Stats;
        // The same Quoting is stored both as Stats.quote and as OldScreen.
        Stats.quote = OldScreen = screen.AddComponent<Quoting>();
        OldScreen.screenShotURL = baseUrl + "upload";
        OldScreen.background = Scenes.Obj("Background", screen);
        OldScreen.screenShots = new GameObject[4];
        // Shot0 to Shot3 fill the four screenshot slots.
        for (int i = 0; i < 4; i++) OldScreen.screenShots[i] = Scenes.Obj("Shot" + i, screen);
        OldScreen.rotatingShot = Scenes.Obj("RotatingShot", screen);
        OldScreen.spinner = Scenes.Obj("Spinner", screen);
        OldScreen.Logo = Scenes.Obj("Logo", screen).AddComponent<GUITexture>();
        OldScreen.pB = Scenes.Obj("ProgressBar", screen).AddComponent<GUITexture>();
        OldScreen.spinCam = Scenes.Obj("SpinCamera", screen).AddComponent<Camera>();
        OldScreen.actCam = new[] { Scenes.Obj("ShotCamera", screen).AddComponent<Camera>() };
        Scenes.Button("EmailQuote", QuoteWindow, "E-mail me this quote").AddComponent<openWindow>().mainWindow = screen;
        // The cast throws if "Window24x36" is not a GameObject.
        GameObject window = (GameObject)Resources.Load("Window24x36");
        // The loaded prefab is changed in place, so on a later build it already has
        // windowStatSender. The early return keeps a second one from being added and the Delete
        // wiring from being repeated.
        if (window.GetComponent<windowStatSender>() != null) return;
        windowStatSender counted = window.AddComponent<windowStatSender>();
        counted.twindowNumber = 2;
        counted.priceN = 1;
        counted.twindowName = "24x36 slider window";
        // The prefab must have a direct child named "Delete", which is linked to the "stopper"
        // message.
        Send(window.transform.Find("Delete").gameObject, window, "stopper");
    }
}
