// The menu scene as a user drives it: zip look-up, plan link, choosing a building, store settings.
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : System.IDisposable
{
    Runner runner = Play.Start();

    public void Dispose()
    {
        runner.Stop();
    }

    /// <summary>
    /// A path counts as shown only when FindPath, called with false, returns an object.
    /// </summary>
    static bool Shown(string path)
    {
        return Engine.FindPath(path, false) != null;
    }

    static T Part<T>(string path) where T : Component
    {
        return Engine.FindPath(path, true).GetComponent<T>();
    }

    [Fact]
    public void ZipLookupTakesTaxDistanceAndPriceGroupOfTheNearestLot()
    {
        // With the four-digit zip 8091, both Continue and the building button are logged as
        // disabled.
        runner.Run("wait 1", "type ZipWindow/ZipInput 8091", "click ZipWindow/Continue", "click SplashButtons/Single Car Garage");
        Assert.True(runner.Logged("ZipWindow/Continue is disabled"));
        Assert.True(runner.Logged("SplashButtons/Single Car Garage is disabled"));
        // the distance service failing, then a zip the tax service does not know: each error stops the look-up
        getWWW lookup = Part<getWWW>("ZipData");
        // Pointing the look-up at a path the test server does not serve makes the distance request
        // fail.
        lookup.url = runner.BaseUrl + "nowhere";
        runner.Run("type ZipWindow/ZipInput 80918", "click ZipWindow/Continue", "wait 1");
        lookup.url = runner.BaseUrl + "distance";
        runner.Run("type ZipWindow/ZipInput 99999", "click ZipWindow/Continue", "wait 1");
        // Neither failure throws: Continue keeps its loading label and the tax stays 0.
        Assert.DoesNotContain(runner.Lines, l => l.StartsWith("Exception:"));
        Assert.Equal("loading...", Play.Text("ZipWindow/Continue/Label"));
        Assert.Equal(0, data.sSalesTax);

        // A known zip completes the look-up: the zip window closes, Help shows, and the tax and
        // distance are set.
        runner.Run("type ZipWindow/ZipInput 87501", "click ZipWindow/Continue", "wait 1");
        Assert.True(runner.Logged("Closing"));
        Assert.False(Shown("ZipWindow"));
        Assert.True(Shown("Help"));
        Assert.Equal(0.0844f, data.sSalesTax);
        Assert.Equal(123.2f, data.distance, 0.1f); // Santa Fe to the Alamosa lot, group 2
        Assert.Equal(2, runner.Lines.Count(l => l == "82001|87401|69101|67801")); // each look-up's last batch
        // Price group 2 selects prices-2.txt, which data, the building buttons and the options
        // list's url all take up.
        Assert.Equal("prices-2.txt", data.priceList);
        Assert.Equal("prices-2.txt", Part<openShed>("SplashButtons/Single Car Garage").priceList);
        Assert.EndsWith("/prices/options/prices-2.txt", data.optionsP.url);
        Assert.True(Part<UIButton>("SplashButtons/Single Car Garage").isEnabled);

        // back at the menu with the tax known, checkZip closes the zip window at once; the zip's price list holds
        runner.Run("click StartOver", "frames 2");
        Assert.Equal(2, runner.Lines.Count(l => l == "Loading scene 0 \"ShedMenu\""));
        Assert.False(Shown("ZipWindow"));
        Assert.True(Shown("Help"));
        Assert.True(Part<UIButton>("SplashButtons/Single Car Garage").isEnabled);
        Assert.Equal("prices-2.txt", Part<openShed>("SplashButtons/Single Car Garage").priceList);
    }

    [Fact]
    public void StreetAddressLooksUpInPlaceOfTheZip()
    {
        // the distance service failing, then a zip the tax service does not know: each error stops the look-up
        runner.Run("wait 1");
        // The address look-up is first sent to a missing path, then to the distance service with
        // an unknown zip. Both attempts leave the address window open.
        locationConfirm confirm = Part<locationConfirm>("ZipWindow/AddressWindow");
        confirm.url = runner.BaseUrl + "nowhere";
        runner.Run("click ZipWindow/Address", "type ZipWindow/AddressWindow/Street 120 Main St",
            "type ZipWindow/AddressWindow/City Santa Fe", "type ZipWindow/AddressWindow/State nm",
            "type ZipWindow/AddressWindow/Zip 99999", "click ZipWindow/AddressWindow/Find", "wait 1");
        confirm.url = runner.BaseUrl + "distance";
        runner.Run("click ZipWindow/AddressWindow/Find", "wait 1");
        Assert.DoesNotContain(runner.Lines, l => l.StartsWith("Exception:"));
        Assert.True(Shown("ZipWindow/AddressWindow"));

        // After Play.CommaDecimals, a known zip still gives the same tax and distance as the zip
        // look-up, and the same price group.
        Play.CommaDecimals();
        runner.Run("type ZipWindow/AddressWindow/Zip 87501", "click ZipWindow/AddressWindow/Find", "wait 1");
        Assert.Equal(0.0844f, data.sSalesTax);
        Assert.Equal(123.2f, data.distance, 0.1f); // to the Alamosa lot, as the zip gives, with its price group
        Assert.True(runner.Logged("Closing"));
        Assert.False(Shown("ZipWindow"));
        Assert.Equal("prices-2.txt", Part<openShed>("SplashButtons/Single Car Garage").priceList);
        Assert.EndsWith("/prices/options/prices-2.txt", data.optionsP.url);
    }

    [Fact]
    public void PlanLinkBuildsThePlanOnceTheZipIsDone()
    {
        // A plan link naming the Garden Shed puts the building in the help text. Once a zip is
        // entered, the configurator loads straight away with that building's price list.
        runner.Run("url http://kiosk.test/sheds/?Garden_Shed", "wait 1");
        Assert.Equal("Please enter your zipcode to build your Garden Shed", Play.Text("ZipWindow/HelpText"));
        runner.Run("type ZipWindow/ZipInput 80918", "click ZipWindow/Continue", "wait 1");
        Assert.True(runner.Logged("direct"));
        Assert.True(runner.Logged("Loading scene 1 \"ShedConfigurator\""));
        Assert.Equal("Garden Shed", data.ShedName);
        Assert.EndsWith("/prices/garden-shed/prices.txt", data.sizesP.url);
    }

    [Fact]
    public void BuildingButtonHandsItsBuildingAndPriceListToTheConfigurator()
    {
        runner.Run("wait 1", "type ZipWindow/ZipInput 81501", "click ZipWindow/Continue", "wait 1",
            "click SplashButtons/Animal Shelter", "frames 1");
        // The button hands the configurator a 10x12 starting size, the base and 12-wide models, no
        // 8-wide model, and the Charcoal roof.
        Assert.True(runner.Logged("Loading scene 2 \"AnimalShelter\""));
        Assert.Equal("Animal Shelter", data.ShedName);
        Assert.Equal(10, data.Width);
        Assert.Equal(12, data.Length);
        Assert.Same(Resources.Load("AS_10R"), data.baseBuilding);
        Assert.Same(Resources.Load("AS_12R"), data.Building_12);
        Assert.Null(data.Building_8);
        Assert.Equal("Roof-Charcoal", data.roofButtonName);
        Assert.Equal("Charcoal", data.roofColor.name);
        // The sizes list begins with the starting size's row, and its url is the price group's
        // file.
        Assert.StartsWith("10x12|", data.sizesP.text);
        Assert.EndsWith("/prices/animal-shelter/prices-2.txt", data.sizesP.url);
    }

    [Fact]
    public void StoreSettingsSitBehindTheKeyAndPassword()
    {
        // The backquote key opens the password window. A wrong password turns the field red and
        // keeps the data window hidden.
        runner.Run("key `", "type PrefWindow/PassWindow/Password guess", "click PrefWindow/PassWindow/OK");
        Assert.Equal(Color.red, Part<UISprite>("PrefWindow/PassWindow/Password").color);
        Assert.False(Shown("PrefWindow/DataWindow"));
        runner.Run("type PrefWindow/PassWindow/Password shedadmin", "click PrefWindow/PassWindow/OK");
        Assert.Equal("0", Play.Text("PrefWindow/DataWindow/TaxRate/Label"));

        // "4%" is not taken as a rate: TaxRate turns red, as does TaxableShare, which has not been
        // typed. No TaxRate is saved, while the kiosk id is, and the window stays open.
        runner.Run("type PrefWindow/DataWindow/VenderName Calhan Sheds", "type PrefWindow/DataWindow/TaxRate 4%",
            "type PrefWindow/DataWindow/KioskID K-7", "click PrefWindow/DataWindow/Save");
        Assert.Equal(Color.red, Part<UISprite>("PrefWindow/DataWindow/TaxRate").color);
        Assert.Equal(Color.red, Part<UISprite>("PrefWindow/DataWindow/TaxableShare").color);
        Assert.False(PlayerPrefs.HasKey("TaxRate"));
        Assert.Equal("K-7", PlayerPrefs.GetString("kioskID"));
        Assert.True(Shown("PrefWindow"));

        // With valid values the window closes, and TaxRate is written as a float to the run's
        // playerprefs file.
        runner.Run("type PrefWindow/DataWindow/TaxRate 0.0413", "type PrefWindow/DataWindow/TaxableShare 50",
            "click PrefWindow/DataWindow/Save");
        Assert.False(Shown("PrefWindow"));
        Assert.Contains("float\tTaxRate\t0.0413", System.IO.File.ReadAllText(runner.RunFolder + "/playerprefs.txt"));
        // Reopened, the rate field shows the saved value, and MainMenu closes the window with data
        // holding the rate.
        runner.Run("key `", "show PrefWindow/DataWindow/TaxRate", "click MainMenu");
        Assert.True(runner.Logged("PrefWindow/DataWindow/TaxRate/Label: 0.0413"));
        Assert.Equal(0.0413f, data.sSalesTax);
        Assert.False(Shown("PrefWindow"));
    }

    [Fact]
    public void DataWindowTestLooksUpFromItsFixedOrigin()
    {
        Play.CommaDecimals();
        // Test looks up from a fixed origin rather than a typed zip. Two logged lines start with
        // the same origin and destination pair, and the result sets the destination, price code 1
        // and the tax while the zip window stays up.
        runner.Run("key `", "type PrefWindow/PassWindow/Password shedadmin", "click PrefWindow/PassWindow/OK",
            "click PrefWindow/DataWindow/Test", "wait 1");
        Assert.True(runner.Logged("waiting"));
        Assert.Equal(2, runner.Lines.Count(l => l.StartsWith("80808|80903|") && l.EndsWith("|3|3")));
        testWWW test = Part<testWWW>("ZipTest");
        Assert.Equal("Colorado Springs, CO 80903, USA", test.dest);
        Assert.Equal("1", test.priceCode);
        Assert.Equal(0.0825f, data.sSalesTax);
        Assert.True(Shown("ZipWindow"));
    }
}
