// The design record and the quote senders as a user plays them, read back from the server's files.
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;
using C = Configurator;

public class QuoteTests : System.IDisposable
{
    Runner runner = Play.Start();

    /// <summary>
    /// Stopping the runner ends the play session, and xUnit calls this after every test, so each
    /// test starts from a fresh Runner built by the field initializer.
    /// </summary>
    public void Dispose()
    {
        runner.Stop();
    }

    /// <summary>
    /// The server folder sits inside the run folder, and the tests read the senders' uploads and
    /// posts from it: quotes, images, rto, stock, orders and prices.
    /// </summary>
    string Server(string path)
    {
        return Path.Combine(runner.RunFolder, "server", path);
    }

    // The fields of the one stored quote whose title matches.
    JsonNode Quote(string title)
    {
        // The title may hold a "*" wildcard, but Single throws unless exactly one stored quote
        // file ends in "-" + title + ".json". Only that file's "fields" object, the posted values,
        // is returned.
        return JsonNode.Parse(File.ReadAllText(Directory.GetFiles(Server("quotes"), "*-" + title + ".json").Single()))["fields"];
    }

    // A custom quote item (Ctrl+M) with what the salesman typed in it.
    void Custom(string name, string price)
    {
        // Ctrl+M adds the custom row, and the name and price are then set straight on its UIInput
        // values without typing. The price is passed as text, so the last test can leave it empty.
        runner.Run("key ctrl+M");
        Engine.FindPath("QuoteBar/Rows/Custom Quote(Clone)/name", false).GetComponent<UIInput>().value = name;
        Engine.FindPath("QuoteBar/Rows/Custom Quote(Clone)/price", false).GetComponent<UIInput>().value = price;
    }


    [Fact]
    public void TheDesignRecordGathersChoicesItemsRowsAndLotAndTheStockUnitGoesToTheInventory()
    {
        Play.Open(runner, "Garden Shed");
        // The window prefab is placed straight from Resources rather than from the doors menu. The
        // record therefore names it "Window24x36(Clone)", with the suffix that Instantiate adds.
        Object.Instantiate(Resources.Load("Window24x36"));
        runner.Run("click Tabs/Siding", "click SidingMenu/Siding-Clay", "click Tabs/Options", "click OptionMenu/Floor/Insulation");
        Custom("Extra shelf", "40");
        // Ctrl+F2 opens the lot list. "show" logs the labels of the listed lots into runner.Lines,
        // so the Contains check below only proves that lot was listed. The lot the click picked is
        // read from location-lotName.
        runner.Run("key ctrl+F2", "wait 0.5", "show Container/Lots", "click Container/Lots/LotButton(Clone)", "click QuoteBar/GetQuote");
        Assert.Contains("Container/Lots/LotButton(Clone)/Label: Denver Sales Lot", runner.Lines);
        // Storage.jsNode is the design record the configurator builds for sending. It keeps the
        // siding button, placed objects ("option N"), custom items ("coption N") and "hoption"
        // rows under numbered keys.
        SimpleJSON.JSONObject record = C.Storage.jsNode;
        Assert.Equal("Siding-Clay", record["sidingbutton"].Value);
        Assert.Equal("Window24x36(Clone)", record["option 0 name"].Value);
        // optionString joins the row texts with "* ". The placed window comes last, with its count
        // in parentheses.
        Assert.Equal("Floor Insulation* R 10 $150* (1)  24x36 Window $95", record["optionString"].Value);
        Assert.Equal("Calhan Sales Lot", record["location-lotName"].Value);
        Assert.Equal("Extra shelf", record["coption 0 name"].Value);
        // In the hoption name the row's separator is "~", where optionString shows "*".
        Assert.Equal("Floor Insulation~ R 10", record["hoption 0 name"].Value);
        Assert.Equal("120", record["hoption 0 amount"].Value);

        runner.Run("click QuoteWindow/Send", "wait 3");
        // The middle of the title changes from run to run, so the wildcard stands for it. The
        // final 1 is the quote number.
        JsonNode quote = Quote("Web-GS-*-1");
        // The delivery field appears only because a lot was chosen. It puts the lot's name and
        // address on separate lines after the assembled-delivery wording.
        Assert.Equal("Deliver fully assembled from Calhan Sales Lot\n555 Colorado Ave\nCalhan, CO 80808", (string)quote["delivery"]);
        // A custom item is posted as its name, a space, then "$" and the typed price.
        Assert.Equal("Extra shelf $40", (string)quote["option3"]);
        // A quote sent with a lot chosen is also appended to the stock inventory as one JSON line,
        // so the last line belongs to this send. Its SKU is the quote's title.
        JsonNode stock = JsonNode.Parse(File.ReadAllLines(Server("stock/inventory.txt")).Last());
        Assert.Equal((string)quote["title"], (string)stock["SKU"]);
        Assert.Equal("Calhan Sales Lot", (string)stock["location-lotName"]);
        Assert.Equal("40", stock["coption 0 price"].ToString());

        // the next customer's design is not a stock unit of that lot
        runner.Run("wait 1", "click SplashButtons/Garden Shed", "wait 2", "click QuoteBar/GetQuote", "click QuoteWindow/Send", "wait 3");
        // Once play returns to the splash menu and a new building starts, quote 2 has no delivery
        // field, so the lot choice did not carry over.
        Assert.Null(Quote("Web-GS-*-2")["delivery"]);
    }

    [Fact]
    public void TheQuoteCarriesTheChosenColoursTheCustomItemsAndThePriceBeforeTax()
    {
        Play.Open(runner, "Garden Shed");
        runner.Run("click Tabs/Siding", "click SidingMenu/Siding-Gray", "click Tabs/Trim", "click TrimMenu/Trim-Black",
            "click Tabs/Roof", "click RoofMenu/Roof-Desert Tan");
        Custom("Gutters", "150");
        // One frame lets the price bar recompute after the custom row's inputs were set directly.
        runner.Run("frames 1");
        Assert.Equal("$3535", Play.Text("QuoteBar/Price/Price"));
        runner.Run("click QuoteBar/GetQuote", "click QuoteWindow/Send", "wait 3");
        JsonNode quote = Quote("Web-GS-*-1");
        Assert.Equal("Siding - Gray", (string)quote["sidingColor"]);
        Assert.Equal("Trim - Black", (string)quote["trimColor"]);
        Assert.Equal("Shingles - Desert Tan", (string)quote["roofColor"]);
        // totalPrice is the bar's 3535 plus 291.64 and carries cents. preTaxTotal is the bar's
        // figure without the "$".
        Assert.Equal("$3826.64", (string)quote["totalPrice"]);
        Assert.Equal("3535", (string)quote["preTaxTotal"]);
    }

    [Fact]
    public void SendingUploadsThePicturesPostsTheQuoteAndRentToOwnThenOpensItsPage()
    {
        Play.Open(runner, "Garden Shed");
        // SendRTO with the 36-month button posts a rent-to-own record besides the quote, and adds
        // a monthly payment line to the quote.
        runner.Run("click QuoteBar/GetQuote", "type QuoteWindow/FirstName Ann", "type QuoteWindow/Email ann@example.com",
            "key ctrl+E", "type QuoteWindow/SalesmanEmail bob@example.com", "click QuoteWindow/Months36", "click QuoteWindow/SendRTO", "wait 3");
        // rCode is read from the sender after the send. It names both the drawing upload and the
        // quote title, which ends in quote number 1.
        string rCode = C.RtoSender.rCode, title = "Web-GS-" + rCode + "-1";
        Assert.True(File.Exists(Server("images/quoteScreen.png")));
        Assert.True(File.Exists(Server("images/drawing_" + rCode + ".png")));
        JsonNode quote = Quote(title);
        Assert.Equal("Ann", (string)quote["firstName"]);
        Assert.Equal("bob@example.com", (string)quote["salesmanEmail"]);
        Assert.Equal("$3664.26", (string)quote["totalPrice"]);
        Assert.Equal("36 Mo: Estimated Monthly Payment: 145.92", (string)quote["monthly"]);
        // jsonData carries the whole design record as a JSON string, so it is parsed a second
        // time. Its SKU equals the quote title.
        Assert.Equal(title, (string)JsonNode.Parse((string)quote["jsonData"])["SKU"]);
        // The rto record is stored as 00001 and points back to the quote through serial_number.
        JsonNode rto = JsonNode.Parse(File.ReadAllText(Server("rto/00001.json")))["fields"];
        Assert.Equal(title, (string)rto["serial_number"]);
        // The quoteNumber pref reads 2 after this single send, whose title ended in -1.
        Assert.Equal(2, PlayerPrefs.GetInt("quoteNumber"));
        // The newer sender opens the order page at a relative /sheds/ path. The server has also
        // written that page as html.
        Assert.Contains("ExternalCall: openWin(/sheds/" + title + ")", runner.Lines);
        Assert.True(File.Exists(Server("orders/" + title + ".html")));
        // SkipWhile drops every line before the first ExternalCall, so this proves the menu scene
        // loads after the page is opened.
        Assert.Contains("Loading scene 0 \"ShedMenu\"", runner.Lines.SkipWhile(l => !l.StartsWith("ExternalCall")));
    }

    [Fact]
    public void TheOlderSenderAndTheStaffTestSendersSendWhatTheySend()
    {
        Play.Open(runner, "Garden Shed");
        // The time is taken before the run, so the quote time may match the hour at either end of
        // the run.
        System.DateTime sent = System.DateTime.Now;
        // Ctrl+F2 shows the TestRTO and TestQuote buttons, which post their own records. OnSite
        // switches delivery to on-site construction, and SendQuote1 uses the older sender.
        runner.Run("key ctrl+F2", "click Container/TestRTO", "click Container/TestQuote", "click Tabs/Options",
            "click OptionMenu/OnSite", "click QuoteBar/GetQuote", "type QuoteWindow/FirstName Ann", "click QuoteWindow/SendQuote1", "wait 3");
        Assert.Equal("10x12 Garden Shed", (string)JsonNode.Parse(File.ReadAllText(Server("rto/00001.json")))["fields"]["frameCount"]);
        Assert.Equal("279.26", (string)Quote("TEST-QUOTE")["taxPrice"]);
        // The older sender's title joins WebQC, kCode and a five-digit counter.
        string title = "WebQC-" + C.OldSender.kCode + "-00001";
        JsonNode quote = Quote(title);
        Assert.Equal("Ann", (string)quote["firstName"]);
        Assert.Equal("On site construction", (string)quote["delivery"]);
        Assert.Equal("190", (string)quote["quessityCom"]); // 5% of 3385 + 420 on site
        // the quote time on a 24-hour clock, as of the send
        Assert.Contains(((string)quote["quoteTime"]).Substring(0, 8), new[] { sent, System.DateTime.Now }.Select(t => t.ToString("yyMMddHH")));
        // Unlike the newer sender's relative path, the older sender opens an absolute address that
        // ends in the title.
        Assert.Contains("ExternalCall: openWin(http://www.quote-site.example/" + title + ")", runner.Lines);
    }

    [Fact]
    public void TheOlderQuoteScreenNeedsNameEmailAndPhoneThenPostsTheShedAndItsWindows()
    {
        string prices = Server("prices/sku/shedprices.txt"); // the window's price with cents
        File.WriteAllText(prices, File.ReadAllText(prices).Replace(",85,95,", ",85,95.50,"));
        Play.Open(runner, "Garden Shed");
        // the current design: its size, colours and building price, and the windows standing
        runner.Run("click Tabs/Size", "click SizeMenu/Widths/Width-8", "frames 2", "click SizeMenu/Lengths/Length 10",
            "click Tabs/Siding", "click SidingMenu/Siding-Gray", "click Tabs/Doors");
        // placed on a machine whose decimal separator is a comma
        Play.CommaDecimals();
        // Both windows are placed while the comma culture is active. The culture is set back to
        // invariant right after, so only the placing runs under it.
        runner.Run("click DoorsMenu/Items/Window24x36", "click DoorsMenu/Items/Window24x36", "frames 10");
        Engine.Culture = CultureInfo.InvariantCulture;
        // Deleting one of the two windows leaves the count of 1 that the quote screen lists.
        runner.Run("click Window24x36(Clone)/Delete", "frames 2", "click QuoteBar/GetQuote", "click QuoteWindow/EmailQuote", "frames 1");
        // GUI.DrawnTexts collects every string the older quote screen drew, so labels and prices
        // are checked as text.
        Assert.Contains("Painted ~ 8x10", GUI.DrawnTexts);
        Assert.Contains("Gray", GUI.DrawnTexts);
        Assert.Contains("$2605", GUI.DrawnTexts); // Painted Garden Shed 8x10
        Assert.Contains("• (1) 24x36 slider window, $95", GUI.DrawnTexts);
        // 2605 for the building plus 95 for the one window gives 2700.
        Assert.Contains("$2700", GUI.DrawnTexts);
        Assert.Equal("24x36 slider window", C.ItemPrices.webName[1]);
        Assert.Equal("95", C.ItemPrices.skuPriceString[1]);
        C.ItemPrices.itemSku = new[] { 1, 2 }; // the SKU price file's total: a 24x27 and two 24x36 windows
        runner.Run("frames 1");
        // A frame after itemSku is set, totalPrice becomes 85 + 2 * 95 = 275.
        Assert.Equal(85 + 2 * 95, C.ItemPrices.totalPrice);
        // "gui" commands fill the screen's labelled fields or press its buttons. Without a phone
        // the screen asks for a resubmit, posts nothing, and the quotes folder is never created.
        runner.Run("gui Your Name=Ann Lee", "gui Your Email=ann@example.com", "gui Get Quote!", "frames 1");
        Assert.Contains("Please enter valid information and resubit your quote request", GUI.DrawnTexts);
        Assert.False(Directory.Exists(Server("quotes")));

        // a door chosen goes with the quote too
        C.Stats.doorName = new[] { "3 wooden Garden Shed single door" };
        (C.Stats.doorNumber, C.Stats.doorPrice, C.Stats.doorTotalPrice, C.Stats.doorField) = (new[] { 1 }, new[] { 195f }, new float[1], new string[1]);
        // The door arrays set above are parallel and one element long. "Ok" closes the message,
        // and with the phone added the quote posts and uploads screenShot6.
        runner.Run("gui Ok", "gui Your Phone=719-555-0101", "gui Get Quote!", "wait 0.5");
        Assert.Contains("Your quote has been submited. Your qoute should be in your inbox shortly", GUI.DrawnTexts);
        Assert.True(File.Exists(Server("images/screenShot6.png")));
        JsonNode quote = Quote("quote-*");
        Assert.Equal("Garden Shed", (string)quote["shedType"]);
        Assert.Equal("ann@example.com", (string)quote["emailAddress"]);
        Assert.Equal("(1) 24x36 slider window, $95", (string)quote["windows0"]);
        // A door row is formatted like a window row: the count in parentheses, the name, then the
        // price after a comma.
        Assert.Equal("(1) 3 wooden Garden Shed single door, $195", (string)quote["doors0"]);

        // set to show, the screen shows and stays shown
        C.OldScreen.shots = Enumerable.Range(0, 4).Select(i => new GameObject("Shot").AddComponent<Camera>()).ToArray();
        // With four cameras in shots and menuSelector at 1, the loop checks for eight frames in a
        // row that the background stays active.
        C.OldScreen.menuSelector = 1;
        for (int frame = 0; frame < 8; frame++)
        {
            runner.Run("frames 1");
            Assert.True(C.OldScreen.background.activeSelf);
        }
    }

    [Fact]
    public void FailedUploadsAndEmptyFieldsGoAsEachSenderHasThem()
    {
        Play.Open(runner, "Garden Shed");
        // All three upload addresses point at a path the server answers with 404.
        C.Sender.screenShotURL = C.OldSender.screenShotURL = C.OldScreen.screenShotURL = runner.BaseUrl + "nowhere";
        // the older sender stops at its upload, the older screen shows its error
        runner.Run("click QuoteBar/GetQuote", "click QuoteWindow/SendQuote1", "wait 1");
        // The older sender writes the server's status into Sending/Debug and goes no further.
        Assert.Equal("404 Not Found", Play.Text("Sending/Debug"));
        C.OldSender.screenShotURL = runner.BaseUrl + "upload"; // and at a failed post, with its error shown
        C.OldSender.quoteURLA = runner.BaseUrl + "nowhere";
        runner.Run("click QuoteWindow/SendQuote1", "wait 3");
        Assert.Equal("404 Not Found", Play.Text("Sending/Debug"));
        // The older screen's upload fails, so it draws its general error message instead of
        // posting.
        runner.Run("click QuoteWindow/EmailQuote", "gui Your Name=A", "gui Your Email=a@example.com", "gui Your Phone=1",
            "gui Get Quote!", "wait 0.5");
        Assert.Contains("We are unable to process your request at this time. Please try again later.", GUI.DrawnTexts);
        C.OldScreen.screenShotURL = runner.BaseUrl + "upload"; // and when its quote post fails
        C.Stats.quoteURL = runner.BaseUrl + "nowhere";
        runner.Run("gui Ok", "frames 1", "gui Get Quote!", "wait 0.5");
        Assert.Contains("We are unable to process your request at this time. Please try again later.", GUI.DrawnTexts);
        // None of the failing paths stored a quote on the server.
        Assert.False(Directory.Exists(Server("quotes")));

        // a custom item with no price stops addLocation after the lot; cn sends past its failed uploads and empty fields
        Custom("Extra shelf", "");
        C.Sender.quoteURLA = runner.BaseUrl + "nowhere"; // a failed post closes the sending dialog, back to the form
        runner.Run("key ctrl+F2", "wait 0.5", "click Container/Lots/LotButton(Clone)", "click QuoteWindow/Send", "wait 3");
        // After the failed post the Sending dialog is inactive again.
        Assert.False(Engine.FindPath("Sending", true).activeSelf);
        C.Sender.quoteURLA = runner.BaseUrl + "quote";
        // With the post address restored, the send finishes even though the empty price logs a
        // FormatException.
        runner.Run("click QuoteWindow/Send", "wait 3");
        Assert.Contains(runner.Lines, l => l.StartsWith("Exception: FormatException"));
        JsonNode quote = Quote("Web-GS-*");
        Assert.Equal("", (string)quote["firstName"]);
        // With no price typed, the custom row ends at the bare "$".
        Assert.Equal("Extra shelf $", (string)quote["option1"]);
        JsonNode record = JsonNode.Parse((string)quote["jsonData"]);
        Assert.Equal("Calhan Sales Lot", (string)record["location-lotName"]);
        Assert.Null(record["coi"]);
        // No drawing image was uploaded on this path, yet the order page is still opened below.
        Assert.Empty(Directory.GetFiles(Server("images"), "drawing_*"));
        Assert.Contains(runner.Lines, l => l.StartsWith("ExternalCall: openWin(/sheds/Web-GS-"));
    }
}
