// The option amounts itemAmount keeps in the option price list, and listPrice's totals, on the configurator's
// Options object with the group 1 price lists downloaded from the replacement server.
using UnityEngine;
using Xunit;

public class PriceTests : System.IDisposable
{
    itemAmount amounts;
    infoHolder info;
    listPrice price;
    Runner runner = Play.Start();

    public PriceTests()
    {
        Engine.ClearScenes();
        Engine.AddScene("Options", () =>
        {
            data holder = Scenes.Obj("dataH").AddComponent<data>();
            holder.priceURL = runner.BaseUrl + "prices/options/";
            GameObject options = Scenes.Obj("Options");
            amounts = options.AddComponent<itemAmount>();
            amounts.sizeList = options.AddComponent<_prices>();
            amounts.optionList = options.AddComponent<_pricesOption>();
            info = options.AddComponent<infoHolder>();
            info.optionList = amounts.optionList;
            info.sLength = 8;
            amounts.info = info;
            price = Scenes.Obj("Price").AddComponent<listPrice>();
            price.sizePriceScript = amounts;
            price.optionPriceScript = amounts.optionList;
            price.fsm = price.gameObject.AddComponent<PlayMakerFSM>();
            price.priceLabel = Scenes.Label("Price", price.gameObject);
            price.basePriceLabel = Scenes.Label("Base", price.gameObject);
            price.taxLabel = Scenes.Label("Tax", price.gameObject);
            price.deliveryLabel = Scenes.Label("Delivery", price.gameObject);
            price.totalLabel = new[] { Scenes.Label("Total", price.gameObject) };
        });
        data.priceOptionList = "prices.txt";
        data.sizesP = new WWW(runner.BaseUrl + "prices/garden-shed/prices.txt");
        data.sSalesTax = 0.08f;
        data.distance = 620;
        runner.Run("frames 1");
        GameObject.Find("dataH").SendMessage("getOptionsPrices");
        runner.Run("frames 3");
    }

    public void Dispose()
    {
        runner.Stop();
    }

    int Amount(string name)
    {
        return amounts.optionList.optionList.Find(o => o.name == name).amount;
    }

    [Fact]
    public void OptionAmountsAreCountedSetAndTakenBySquareFoot()
    {
        amounts.addOptionAmount("Vent");
        amounts.addOptionAmount("Vent");
        amounts.removeOptionAmount("24x36 Window");
        Assert.Equal(2, Amount("Vent"));
        Assert.Equal(-1, Amount("24x36 Window"));
        amounts.setOptionAmount("Vent|5");
        Assert.Equal(5, Amount("Vent"));
        amounts.setOptionZero("24x36 Window");
        Assert.Equal(-1, Amount("24x36 Window"));

        info.calculateSize("10x12");
        amounts.addSqAmount("Loft (Per sq ft)");
        amounts.addSqAmount("Floorless Tack Room (for gravel pad)");
        Assert.Equal(120, Amount("Loft (Per sq ft)"));
        Assert.Equal(80, Amount("Floorless Tack Room (for gravel pad)"));
        info.calculateSize("12x16");
        Assert.Equal(192, Amount("Loft (Per sq ft)"));
        amounts.removeSqAmount("Loft (Per sq ft)");
        Assert.Equal(0, Amount("Loft (Per sq ft)"));
    }

    [Fact]
    public void TotalTaxesTheTaxableShareWithoutOnSiteWorkAndChargesMilesPastTheFreeOnes()
    {
        PlayerPrefs.SetFloat("BTaxRate", 50);
        price.Start();
        amounts.setSize("10x12");
        amounts.addOptionAmount("Vent");
        amounts.addOptionAmount("Vent");
        info.calculateSize("10x12");
        amounts.addSqAmount("On Site Construction");
        runner.Run("frames 1");

        // 3385 + 2 * 35 + 120 * 3.50 = 3875; tax on half of 3875 - 420; (620 - 500) miles * 3.50
        Assert.Equal("$3875", Play.Text("Price/Price"));
        Assert.Equal("$138.2", Play.Text("Price/Tax"));
        Assert.Equal("$420", Play.Text("Price/Delivery"));
        Assert.Equal("$4433.2", Play.Text("Price/Total"));
    }

    [Fact]
    public void UnpaintedSidingTakesItsPercentOffTheBuilding()
    {
        amounts.setSize("10x12");
        amounts.setOptionOne("Unpainted Siding & Trim");
        runner.Run("frames 1");
        Assert.Equal("$3046.5", Play.Text("Price/Price"));
    }
}
