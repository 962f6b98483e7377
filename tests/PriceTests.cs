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
        C.Amounts.addSqAmount("Loft (Per sq ft)");
        C.Amounts.addSqAmount("Floorless Tack Room (for gravel pad)");
        Assert.Equal(120, Play.Amount("Loft (Per sq ft)"));
        Assert.Equal(80, Play.Amount("Floorless Tack Room (for gravel pad)"));
        C.Info.calculateSize("12x16");
        Assert.Equal(192, Play.Amount("Loft (Per sq ft)"));
        C.Amounts.removeSqAmount("Loft (Per sq ft)");
        Assert.Equal(0, Play.Amount("Loft (Per sq ft)"));
    }

    [Fact]
    public void TotalTaxesTheTaxableShareWithoutOnSiteWorkAndChargesMilesPastTheFreeOnes()
    {
        PlayerPrefs.SetFloat("TaxRate", 7.5f);
        PlayerPrefs.SetFloat("BTaxRate", 50);
        runner.Run("wait 1", "type ZipWindow/ZipInput 80918", "click ZipWindow/Continue", "wait 1");
        data.distance = 620;
        runner.Run("click SplashButtons/Garden Shed", "wait 2", "click Tabs/Options", "click OptionMenu/OnSite");
        Object.Instantiate(Resources.Load("Window24x36"));
        Object.Instantiate(Resources.Load("Window24x36"));
        runner.Run("frames 1");

        // 3385 + 2 * 95 + 120 * 3.50 = 3995; the store's 7.5% on half of 3995 - 420; (620 - 500) miles * 3.50
        Assert.Equal("$3995", Play.Text("QuoteBar/Price/Price"));
        Assert.Equal("$134.06", Play.Text("QuoteBar/Price/Tax"));
        Assert.Equal("$420", Play.Text("QuoteBar/Price/Delivery"));
        Assert.Equal("$4549.06", Play.Text("QuoteBar/Price/Total"));
    }
}
