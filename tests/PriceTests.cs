// The rules of the option amounts (itemAmount, infoHolder) and of the totals (listPrice) on the configurator's Options
// object and quote bar, with the group 1 price lists.
using UnityEngine;
using Xunit;
using C = Configurator;

public class PriceTests : System.IDisposable
{
    Runner runner = Play.Start();

    public void Dispose()
    {
        runner.Stop();
    }


    [Fact]
    public void OptionAmountsAreCountedSetAndTakenBySquareFoot()
    {
        Play.Open(runner, "Garden Shed");
        C.Amounts.addOptionAmount("Vent");
        C.Amounts.addOptionAmount("Vent");
        C.Amounts.removeOptionAmount("24x36 Window");
        Assert.Equal(2, Play.Amount("Vent"));
        Assert.Equal(-1, Play.Amount("24x36 Window"));
        C.Amounts.setOptionAmount("Vent|5");
        Assert.Equal(5, Play.Amount("Vent"));
        C.Amounts.setOptionZero("24x36 Window");
        Assert.Equal(-1, Play.Amount("24x36 Window"));
        C.Options.SendMessage("setOptionAmount", "Vent");
        Assert.Contains(runner.Lines, l => l.StartsWith("Exception: IndexOutOfRangeException"));

        C.Info.sLength = 8;
        C.Info.calculateSize("10x12");
        C.Amounts.addSqAmount("Metal Roof Upgrade (Per sq ft)");
        C.Amounts.addSqAmount("Floorless Tack Room (for gravel pad)");
        C.Amounts.setOptionAmount("Loft (Per sq ft)|72");
        Assert.Equal(120, Play.Amount("Metal Roof Upgrade (Per sq ft)"));
        Assert.Equal(80, Play.Amount("Floorless Tack Room (for gravel pad)"));
        // a new size: the building's area, but the tack room's floor and the loft's own area stay theirs
        C.Info.calculateSize("12x16");
        Assert.Equal(192, Play.Amount("Metal Roof Upgrade (Per sq ft)"));
        Assert.Equal(96, Play.Amount("Floorless Tack Room (for gravel pad)"));
        Assert.Equal(72, Play.Amount("Loft (Per sq ft)"));
        C.Amounts.removeSqAmount("Metal Roof Upgrade (Per sq ft)");
        Assert.Equal(0, Play.Amount("Metal Roof Upgrade (Per sq ft)"));
    }

    [Fact]
    public void TotalTaxesTheTaxableShareWithoutOnSiteWorkAndChargesMilesPastTheFreeOnes()
    {
        PlayerPrefs.SetFloat("TaxRate", 7.5f);
        PlayerPrefs.SetFloat("BTaxRate", 50);
        runner.Run("wait 1", "type ZipWindow/ZipInput 98101", "click ZipWindow/Continue", "wait 1",
            "click SplashButtons/Garden Shed", "wait 2", "click Tabs/Options", "click OptionMenu/OnSite");
        Object.Instantiate(Resources.Load("Window24x36"));
        Object.Instantiate(Resources.Load("Window24x36"));
        runner.Run("frames 1");

        // group 2 (the Seattle zip's nearest lot, 907.6 miles off): 3555 + 2 * 100 + 120 * 3.70 = 4199; the store's 7.5%
        // on half of 4199 - 444; (907.63 - 500) miles * 3.50
        Assert.Equal("$4199", Play.Text("QuoteBar/Price/Price"));
        Assert.Equal("$140.81", Play.Text("QuoteBar/Price/Tax"));
        Assert.Equal("$1426.69", Play.Text("QuoteBar/Price/Delivery"));
        Assert.Equal("$5766.5", Play.Text("QuoteBar/Price/Total"));
    }
}
