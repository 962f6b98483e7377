// The stock buildings as a user plays them: the stock menu (Ctrl+F2), its lot buttons, a stock building loaded and rebuilt in the configurator.
using System.IO;
using System.Linq;
using SimpleJSON;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its own Runner through the field initializer, and Dispose stops it once the
/// test ends.
/// </summary>
public class StockTests : System.IDisposable
{
    Runner runner = Play.Start();

    public void Dispose()
    {
        runner.Stop();
    }

    /// <summary>
    /// The inventory keeps one stock record per line as JSON. Some tests rewrite it before opening
    /// the menu.
    /// </summary>
    string Inventory => Path.Combine(runner.RunFolder, "server", "stock", "inventory.txt");

    // The active children of path: their T components.
    static T[] Shown<T>(string path) where T : Component
    {
        // Only active children count, in child order. A child lacking a T component gives a null
        // entry.
        Transform parent = Engine.FindPath(path, true).transform;
        return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).gameObject)
            .Where(o => o.activeSelf).Select(o => o.GetComponent<T>()).ToArray();
    }

    static string[] Shown()
    {
        // The SKUs of the shown stock items, in menu order, are what most checks compare.
        return Shown<stockMenuItem>("StockMenu").Select(i => i.sku).ToArray();
    }

    void OpenMenu()
    {
        // Ctrl+F2 asks for a zip code first. The waits let the menu load both before and after the
        // zip is given.
        runner.Run("wait 1", "key ctrl+F2", "type ZipWindow/ZipInput 80918", "click ZipWindow/Continue", "wait 1");
    }

    [Fact]
    public void AStockBuildingIsPickedByLotAndRebuiltAsRecorded()
    {
        OpenMenu();
        runner.Run("show StockNav");
        Assert.True(runner.Logged("StockNav/LotButton(Clone)/Label: Pueblo Sales Lot"));
        // All five inventory records are shown, with STK-24035 first.
        Assert.Equal(new[] { "STK-24035", "STK-24031", "STK-24032", "STK-24033", "STK-24034" }, Shown());
        // The item's layout picture is the loaded texture, 715 pixels wide.
        Assert.Equal(715, Engine.FindPath("stockMenuItem(Clone)/Layout", false).GetComponent<UITexture>().mainTexture.width);
        // Clicking the lot button narrows the menu to that lot's two buildings, and "Select All"
        // brings all five back.
        runner.Run("click LotButton(Clone)", "frames 3", "show stockMenuItem(Clone)");
        Assert.Equal(new[] { "STK-24031", "STK-24033" }, Shown());
        Assert.True(runner.Logged("stockMenuItem(Clone)/size: 10 x 12"));
        Assert.True(runner.Logged("stockMenuItem(Clone)/price: $3825"));
        runner.Run("click StockNav/Select All", "frames 3");
        Assert.Equal(5, Shown().Length);

        // chosen with a double click: the second asks for the same price list
        runner.Run("click LotButton(Clone)", "frames 3", "click stockMenuItem(Clone)", "click stockMenuItem(Clone)", "wait 3");
        Assert.True(runner.Logged("Loading scene 1 \"ShedConfigurator\""));
        Assert.Equal("STK-24031", data.stockSKU);
        // stockDeliveryLot holds the lot name, a newline, then the address on one line.
        Assert.Equal("Calhan Sales Lot\n555 Colorado Ave Calhan, CO 80808", data.stockDeliveryLot);
        Assert.EndsWith("/prices/garden-shed/prices.txt", data.sizesP.url);
        // the replay clicked the recorded colours, the door's in door mode
        Assert.Equal(Prefabs.Paints["Clay"], Prefabs.Mat("TempPaintedWall").color);
        Assert.Equal(Prefabs.Paints["Brown"], Prefabs.Mat("Wood_Trim").color);
        Assert.Equal(Color.black, Prefabs.Mat("M_9_lite_panel_door_prehung").color);
        Assert.Equal(Prefabs.Roofs["Weathered Wood"], Engine.FindPath("ShedSpawn/GardenShed10(Clone)/Center", true)
            .GetComponent<Renderer>().materials.First(m => m.name == "TempShingle (Instance)").mainTexture);
        // The replayed window is found at the root, at its recorded position and turned 180
        // degrees.
        Transform window = Engine.FindPath("/Window24x36", false).transform;
        Assert.Equal(new Vector3(-3, 3, -6), window.position);
        Assert.Equal(180, window.eulerAngles.y, 0.01f);
        Assert.Equal(120, Play.Amount("Floor Insulation, R 10"));
        // The first inventory line holding the SKU is the record the loaded building must match in
        // price and RTO.
        JSONNode record = JSON.Parse(File.ReadLines(Inventory).First(l => l.Contains("STK-24031")));
        Assert.Equal("$" + record["price"].Value, Play.Text("QuoteBar/Price/Price"));
        Assert.Equal("$" + record["rto24"].Value, Play.Text("QuoteBar/RTO/24"));
        // the rows, as the record's optionString joined them
        string rows = string.Join("* ", Shown<UILabel>("QuoteBar/Rows").Select(l => l.text));
        // Commas inside row texts are turned into "*" before comparing with the record's
        // optionString.
        Assert.Equal(record["optionString"].Value, rows.Replace(",", "*"));
        // built already: no size tab, the stock button in its place
        Assert.Null(Engine.FindPath("Tabs/Size", false));
        // Size is found only when inactive objects are searched, and the Stock tab stands exactly
        // where it would be.
        Assert.Equal(Engine.FindPath("Tabs/Size", true).transform.position, Engine.FindPath("Tabs/Stock", false).transform.position);
        runner.Run("click QuoteBar/GetQuote");
        Assert.Equal("Siding - Clay", Play.Text("QuoteWindow/Siding"));
        Assert.Equal("Shingles - Weathered Wood", Play.Text("QuoteWindow/Roof"));
    }

    [Theory]
    [InlineData("STK-24032")] // a custom item
    [InlineData("STK-24034")] // the electric package with its light
    [InlineData("STK-24035")] // a shelter with its tack room
    public void AStockBuildingLoadsAtItsRecordsPriceAndRows(string sku)
    {
        OpenMenu();
        // "#n" clicks the n-th stock item, so the SKU's menu index is shifted by one.
        runner.Run("click stockMenuItem(Clone)#" + (Shown().ToList().IndexOf(sku) + 1), "wait 5");
        JSONNode record = JSON.Parse(File.ReadLines(Inventory).First(l => l.Contains(sku)));
        Assert.Equal("$" + record["price"].Value, Play.Text("QuoteBar/Price/Price"));
        Assert.Equal(record["optionString"].Value, string.Join("* ", Play.Rows()).Replace(",", "*"));
    }

    [Fact]
    public void ABrokenCountEmptiesTheMenuAndARecordWithoutItemsLoads()
    {
        string[] lines = File.ReadAllLines(Inventory);
        string shed = lines.First(l => l.Contains("STK-24031"));
        // One appended copy with a non-numeric jsi throws while the menu is parsed, and the menu
        // then shows none of the five.
        File.AppendAllText(Inventory, shed.Replace("\"jsi\":\"2\"", "\"jsi\":\"x\"") + "\n");
        OpenMenu();
        Assert.Contains(runner.Lines, l => l.StartsWith("Exception: FormatException"));
        Assert.Empty(Shown());

        // a new SKU (first) whose layout picture the server has not made yet, and with no count of placed items (none)
        File.WriteAllLines(Inventory, lines.Prepend(shed.Replace("\"jsi\":\"2\",", "").Replace("STK-24031", "STK-24099")));
        runner.Run("click StartOver", "frames 2", "key ctrl+F2", "wait 1");
        Assert.Equal(6, Shown().Length);
        // No layout texture is loaded for the new SKU.
        Assert.Null(Engine.FindPath("stockMenuItem(Clone)/Layout", false).GetComponent<UITexture>().mainTexture);
        // The record without jsi still loads the configurator with its SKU.
        runner.Run("click stockMenuItem(Clone)", "wait 2");
        Assert.Equal("STK-24099", data.stockSKU);
        Assert.True(runner.Logged("Loading scene 1 \"ShedConfigurator\""));
    }

    [Fact]
    public void ABuildingSentAsAStockUnitAppearsInTheMenu()
    {
        Play.Open(runner, "Garden Shed");
        runner.Run("click Tabs/Siding", "click SidingMenu/Siding-Gray", "click Tabs/Doors", "click DoorsMenu/Items/Window24x36",
            "key ctrl+F2", "wait 1",
            "click Container/Lots/LotButton(Clone)", "frames 2", "click QuoteBar/GetQuote", "click QuoteWindow/Send", "wait 3");
        // Sending with a lot chosen returns to the menu scene, which loads twice in the run: at
        // the start and after the send.
        Assert.Equal(2, runner.Lines.Count(l => l == "Loading scene 0 \"ShedMenu\""));
        runner.Run("key ctrl+F2", "wait 1");
        // The sent unit is added as the sixth, last item, showing its lot, siding and price from
        // the sent design.
        stockMenuItem unit = Shown<stockMenuItem>("StockMenu").Last();
        Assert.Equal(6, Shown().Length);
        Assert.StartsWith("Web-GS-", unit.sku);
        Assert.Equal("Calhan Sales Lot", unit.Location);
        Assert.Equal("Siding: Gray", unit.siding.text);
        Assert.Equal("$3480", unit.price.text);
        // loaded back, its window is placed again from the prefab of that name
        runner.Run("click stockMenuItem(Clone)#6", "wait 3");
        Assert.Equal(unit.sku, data.stockSKU);
        Assert.NotNull(Engine.FindPath("/Window24x36", false));
        Assert.Equal("$3480", Play.Text("QuoteBar/Price/Price"));
    }
}
