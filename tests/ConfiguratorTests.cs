// The configurator as a user plays it: the building, its size, colours, options and the quote bar.
using System.Linq;
using UnityEngine;
using Xunit;
using C = Configurator;

/// <summary>
/// xUnit builds a new instance for each test, so every test gets its own runner from this field
/// initializer. Dispose stops that runner afterwards, so no scene state carries from one test into
/// the next.
/// </summary>
public class ConfiguratorTests : System.IDisposable
{
    Runner runner = Play.Start();

    public void Dispose()
    {
        runner.Stop();
    }

    /// <summary>
    /// Every test calls this first, so its assertions run against the named building's scene on
    /// this test's runner.
    /// </summary>
    void Open(string building)
    {
        Play.Open(runner, building);
    }

    /// <summary>
    /// Looks through the renderer materials of the object at the given path under ShedSpawn. It
    /// picks the one Unity named with the " (Instance)" suffix that Unity gives instantiated
    /// material copies. If nothing matches it returns null, so a wrong part or material name shows
    /// up as a null reference in the calling assertion, not as a colour mismatch.
    /// </summary>
    static Material Mat(string part, string name)
    {
        foreach (Material m in Engine.FindPath("ShedSpawn/" + part, true).GetComponent<Renderer>().materials)
            if (m.name == name + " (Instance)") return m;
        return null;
    }


    [Fact]
    public void TheChosenBuildingAppearsInItsColours()
    {
        // The starting colours are compared with the values held in data, so these checks follow
        // whatever defaults that object carries. Only the quote window labels below pin down the
        // colour names.
        Open("Garden Shed");
        Assert.Equal("GS", data.shedCode);
        Assert.Equal(data.sidingColor, Mat("GardenShed10(Clone)/LeftWall", "TempPaintedWall").color);
        Assert.Equal(data.sidingColor, Mat("GardenShed10(Clone)/Center", "TempPaintedWall").color);
        Assert.Equal(data.trimColor, Mat("GardenShed10(Clone)/Center", "Wood_Trim").color);
        // The roof is compared by its main texture rather than its colour, because shingle roofs
        // are told apart by texture.
        Assert.Equal(data.roofColor, Mat("GardenShed10(Clone)/Center", "TempShingle").mainTexture);
        // The door is checked on a prefab material looked up by name, not on the shed's renderer.
        Assert.Equal(data.doorColor, Prefabs.Mat("M_9_lite_panel_door_prehung").color);
        runner.Run("click QuoteBar/GetQuote");
        Assert.Equal("Siding - Barn Red", Play.Text("QuoteWindow/Siding"));
        Assert.Equal("Shingles - Charcoal", Play.Text("QuoteWindow/Roof"));
        // No door has been placed yet, so the door line shows N/A.
        Assert.Equal("Door - N/A", Play.Text("QuoteWindow/Door"));
    }

    [Fact]
    public void LengthAndWidthButtonsSetTheSizeItsPriceAndSquareFeet()
    {
        Open("Garden Shed");
        Assert.Equal("24'", Play.Text("SizeMenu/Lengths/Length 24/Label"));
        // With no options chosen, the price is just the base price of the starting size.
        Assert.Equal("$3385", Play.Text("QuoteBar/Price/Price"));
        // Floor insulation is switched on before the length changes, so the following checks show
        // that an option priced by square foot is repriced with the size. "frames 1" lets one
        // frame pass for the quote bar to update.
        runner.Run("click Tabs/Options", "click OptionMenu/Floor/Insulation", "click Tabs/Size", "click SizeMenu/Lengths/Length 16", "frames 1");
        Assert.Equal("$4365", Play.Text("QuoteBar/Price/Price")); // 10x16 4165 + 160 * 1.25
        // The row holds only the insulation's share of the price: 10 x 16 = 160 sq ft at 1.25 is
        // 200.
        Assert.Equal("Floor Insulation, R 10 $200", Play.Text("QuoteBar/Rows/Floor Insulation, R 10"));

        // a wider building keeps its length, has its own lengths and model
        runner.Run("click SizeMenu/Widths/Width-12", "frames 2");
        // A 32' length button exists at width 12; the last part of this test relies on width 10
        // not having one.
        Assert.Equal("32'", Play.Text("SizeMenu/Lengths/Length 32/Label"));
        Assert.Equal("$5025", Play.Text("QuoteBar/Price/Price")); // 12x16 4785 + 192 * 1.25
        Assert.Equal("Floor Insulation, R 10 $240", Play.Text("QuoteBar/Rows/Floor Insulation, R 10"));
        // The width-12 model replaces the width-10 one under ShedSpawn rather than being added
        // beside it.
        Assert.NotNull(Engine.FindPath("ShedSpawn/GardenShed12(Clone)", false));
        Assert.Null(Engine.FindPath("ShedSpawn/GardenShed10(Clone)", true));
        Assert.Equal(12, data.Width);
        // The stored length button still names 16', since a width change keeps the length when the
        // new width offers it.
        Assert.Equal("Length 16", C.Storage.lengthButtonName);
        Assert.Equal("12", C.Storage.widthText);

        // 10 wide has no 32' length: its first one is taken
        runner.Run("click SizeMenu/Lengths/Length 32", "click SizeMenu/Widths/Width-10", "frames 2", "click QuoteBar/GetQuote");
        Assert.Equal("10x10", Play.Text("QuoteWindow/Size"));
        Assert.Equal("$2995", Play.Text("QuoteWindow/BasePrice"));
    }

    [Fact]
    public void AShelterIsPricedAsItsRunAndTackRoom()
    {
        // A shelter has a run and a tack room, each with its own size label and price. Until a
        // tack length is clicked, only the run is in the price.
        Open("Animal Shelter");
        // it opens at its starting size, the tack room to be chosen
        Assert.Equal("Size: 10x12 Shelter $2615", Play.Text("SizeMenu/RunLabel"));
        Assert.Equal("$2615", Play.Text("QuoteBar/Price/Price"));
        // An 8' tack room at the starting width is 10 x 8 = 80 sq ft, the figure C.Info.sSqft
        // holds.
        runner.Run("click SizeMenu/TackLengths/Length 8");
        Assert.Equal("Size: 10x8 Tack $2105", Play.Text("SizeMenu/TackLabel"));
        Assert.Equal(80, C.Info.sSqft);
        // Clay siding is chosen before the width changes, so the new building's walls can be
        // checked for it afterwards. Three frames are let pass for the building swap.
        runner.Run("click Tabs/Siding", "click SidingMenu/Siding-Clay", "click Tabs/Size", "click SizeMenu/Widths/Width-12", "frames 3");
        Assert.Equal("$5450", Play.Text("QuoteBar/Price/Price")); // 2995 + 2455
        // the new width's lengths are laid out from the top, without the old width's rows
        Assert.Equal(0, Engine.FindPath("SizeMenu/Lengths", true).transform.GetChild(0).localPosition.y);
        // redoRoof: the new building's shelter wall takes the chosen siding
        Assert.Equal(Prefabs.Paints["Clay"], Mat("AS_12R(Clone)/RightWall", "AnimalWall").color);

        // dividers one at a time; no tack room takes the tack room's floor option off
        runner.Run("click Tabs/Options", "click OptionMenu/Shelter/TackGravel", "click OptionMenu/Shelter/DividerWall",
            "click OptionMenu/Shelter/StallDivider");
        // The floorless tack room is priced by area: the tack room is 12 x 8 = 96 sq ft at width
        // 12.
        Assert.Equal(96, Play.Amount("Floorless Tack Room (for gravel pad)"));
        runner.Run("click Tabs/Size", "click SizeMenu/Lengths/Length 16", "frames 2");
        Assert.Equal(96, Play.Amount("Floorless Tack Room (for gravel pad)")); // still the tack room's 12x8
        // DividerWall was clicked before StallDivider, and only the last one stays on.
        Assert.Equal(0, Play.Amount("Divider Wall"));
        Assert.Equal(1, Play.Amount("Stall Divider"));
        // With no tack room chosen, its floor option is zeroed and unticked, and the size line
        // names only the 12x16 shelter.
        runner.Run("click SizeMenu/TackLengths/No Tack Room", "wait 0.2", "click QuoteBar/GetQuote");
        Assert.Equal("Tack Room Removed", Play.Text("QuoteWindow/Tack"));
        Assert.Equal("Size: 12x16 Shelter $3765", Play.Text("QuoteWindow/Size"));
        Assert.Equal(0, Play.Amount("Floorless Tack Room (for gravel pad)"));
        Assert.False(Engine.FindPath("OptionMenu/Shelter/TackGravel", true).GetComponent<UIToggle>().value);
        Assert.Equal("$3950", Play.Text("QuoteBar/Price/Price"));
    }

    [Fact]
    public void ColourButtonsRecolourTheBuildingAndAreRecorded()
    {
        Open("Garden Shed");
        // DoorColor is clicked between the two trim clicks, so Brown goes to the trim and Black to
        // the door. The checks below look at each one on its own.
        runner.Run("click Tabs/Trim", "click TrimMenu/Trim-Brown", "click TrimMenu/DoorColor",
            "click TrimMenu/Trim-Black", "click Tabs/Siding", "click SidingMenu/Siding-Clay",
            "click Tabs/Roof", "click RoofMenu/Roof-Weathered Wood");
        string shed = "GardenShed10(Clone)/";
        Assert.Equal(Prefabs.Paints["Brown"], Mat(shed + "Center", "Wood_Trim").color);
        Assert.Equal(Color.black, Prefabs.Mat("M_9_lite_panel_door_prehung").color);
        Assert.Equal(Prefabs.Paints["Clay"], Mat(shed + "RightWall", "TempPaintedWall").color);
        // Siding is checked both on the shed's own wall material instance and on the shared prefab
        // material of the same name.
        Assert.Equal(Prefabs.Paints["Clay"], Prefabs.Mat("TempPaintedWall").color);
        Assert.Equal(Prefabs.Roofs["Weathered Wood"], Mat(shed + "Center", "TempShingle").mainTexture);
        // Trim, door and siding are recorded by button name, but the roof is recorded by its text,
        // and data keeps the trim colour's name.
        Assert.Equal("Trim-Brown", C.Storage.trimButtonName);
        Assert.Equal("Trim-Black", C.Storage.doorButtonName);
        Assert.Equal("Siding-Clay", C.Storage.sidingButtonName);
        Assert.Equal("Weathered Wood", C.Storage.roofText);
        Assert.Equal("Brown", data.trimName);

        // A metal roof is coloured, not textured. Its material turns red and takes a normal
        // texture, and a metal roofing object appears under RoofingHolder.
        runner.Run("click RoofMenu/Roof-Red Metal");
        Assert.Equal(Color.red, Mat(shed + "Center", "TempShingle").color);
        Assert.Equal(Prefabs.Normals[2], Mat(shed + "Center", "TempShingle").mainTexture);
        Assert.True(Engine.FindPath("RoofingHolder/Metal", false) != null);

        // a prehung door takes the trim colour's name
        Object.Instantiate(Resources.Load("PrehungDoor3"));
        // The door line is filled in when the quote window opens, so the quote is opened only
        // after the door exists.
        runner.Run("click QuoteBar/GetQuote");
        Assert.Equal("Door - Brown", Play.Text("QuoteWindow/Door"));
    }

    [Fact]
    public void OptionScriptsSetTheirAmountsByName()
    {
        Open("Garden Shed");
        // OnSite together with the floorless gravel option moves on-site construction to its
        // floorless row, priced by area: 10 x 12 = 120. Installed moves the auger anchors to their
        // installed row, leaving plain Auger Anchors at 0.
        runner.Run("click Tabs/Options", "click OptionMenu/OnSite", "click OptionMenu/Floor/Gravel",
            "click OptionMenu/Anchors/Auger", "click OptionMenu/Anchors/Installed", "click OptionMenu/Electric/UpTo20",
            "click OptionMenu/Electric/ExteriorLight", "frames 1");
        Assert.Equal(0, Play.Amount("On Site Construction"));
        Assert.Equal(120, Play.Amount("On Site Construction for Floorless Option"));
        Assert.Equal(120, Play.Amount("Floorless for Dirt/Gravel Foundation"));
        Assert.Equal(1, Play.Amount("Auger Anchors - Installed"));
        Assert.Equal(0, Play.Amount("Auger Anchors"));
        Assert.Equal(1, Play.Amount("Electrical Package (up to 20')"));
        Assert.Equal(1, Play.Amount("Exterior light"));
        Assert.True(Engine.FindPath("ElectricLayout/ExteriorLight", false) != null);

        // the floor back on, a longer building, a placed door, the anchor taken off
        runner.Run("click OptionMenu/Floor/Gravel", "click Tabs/Size", "click SizeMenu/Lengths/Length 24", "click Tabs/Options",
            "click OptionMenu/Anchors/Auger", "frames 1");
        // A door spawned straight from resources is counted by its own name without any menu
        // click. Destroying it takes the count back to 0 one frame later.
        GameObject door = (GameObject)Object.Instantiate(Resources.Load("SingleDoor3"));
        // Gravel off brings the floor back, so on-site construction is priced on 10 x 24 = 240 sq
        // ft. Length 24 is over 20', so the electric package moves to its over-20' row.
        Assert.Equal(240, Play.Amount("On Site Construction"));
        Assert.Equal(0, Play.Amount("On Site Construction for Floorless Option"));
        // Clicking Auger again takes the anchor off, and its installed row goes to 0 with it.
        Assert.Equal(0, Play.Amount("Auger Anchors - Installed"));
        Assert.Equal(0, Play.Amount("Electrical Package (up to 20')"));
        Assert.Equal(1, Play.Amount("Electrical Package (over 20')"));
        Assert.Equal(1, Play.Amount("3' single wood door"));
        Object.Destroy(door);
        runner.Run("frames 1");
        Assert.Equal(0, Play.Amount("3' single wood door"));
    }

    [Fact]
    public void AnchorsAndElectricPackagesAreOneOrNone()
    {
        Open("Garden Shed");
        // Auger, then Concrete, then Auger: each anchor click switches the other one off, ending
        // with auger alone.
        runner.Run("click Tabs/Options", "click OptionMenu/Anchors/Auger", "click OptionMenu/Anchors/Concrete",
            "click OptionMenu/Anchors/Auger", "frames 1");
        Assert.False(Engine.FindPath("OptionMenu/Anchors/Concrete", true).GetComponent<UIToggle>().value);
        Assert.Equal(1, Play.Amount("Auger Anchors"));
        Assert.Equal(0, Play.Amount("Concrete Anchors"));

        // the package of the length, with its light and plug, then none
        runner.Run("click OptionMenu/Electric/UpTo20", "click OptionMenu/Electric/ExteriorLight", "click OptionMenu/Electric/RVPlug",
            "click Tabs/Size", "click SizeMenu/Lengths/Length 24", "frames 2");
        // Growing past 20' unticks UpTo20 and moves its amount to the over-20' package, while the
        // RV plug stays on.
        Assert.False(Engine.FindPath("OptionMenu/Electric/UpTo20", true).GetComponent<UIToggle>().value);
        Assert.Equal(0, Play.Amount("Electrical Package (up to 20')"));
        Assert.Equal(1, Play.Amount("Electrical Package (over 20')"));
        Assert.Equal(1, Play.Amount("RV Plug"));
        // Clicking Over20 now takes the package off, and the exterior light and the electric
        // layout go with it.
        runner.Run("click Tabs/Options", "click OptionMenu/Electric/Over20", "frames 2");
        Assert.Equal(0, Play.Amount("Electrical Package (over 20')"));
        Assert.Equal(0, Play.Amount("Exterior light"));
        Assert.Null(Engine.FindPath("ElectricLayout", false));
        Assert.Equal("$5810", Play.Text("QuoteBar/Price/Price")); // 10x24 5725 + 85 auger anchors

        // anchors taken off while installed stay off when installation is switched
        runner.Run("click OptionMenu/Anchors/Installed", "click OptionMenu/Anchors/Auger", "click OptionMenu/Anchors/Installed", "frames 1");
        Assert.Equal("$5725", Play.Text("QuoteBar/Price/Price"));
    }

    [Fact]
    public void AGarageIsPricedWithTheDoorOfItsWidth()
    {
        Open("Single Car Garage");
        // The garage opens at 12x20 with its 8' roll-up door already priced in.
        Assert.Equal(1, Play.Amount("8'x7' Roll-Up Door"));
        Assert.Equal("$8850", Play.Text("QuoteBar/Price/Price")); // 12x20 8155 + 695
        // At width 14 both the door's row and its model become the 9' door; three frames let the
        // swap finish.
        runner.Run("click SizeMenu/Widths/Width-14", "frames 3");
        Assert.Equal(0, Play.Amount("8'x7' Roll-Up Door"));
        Assert.Equal(1, Play.Amount("9'x7' Roll-Up Door"));
        Assert.NotNull(Engine.FindPath("GarageDoors/RollUp9", false));
        Assert.Null(Engine.FindPath("GarageDoors/RollUp8", false));
    }

    [Fact]
    public void TheDoorLabelNamesTheDoorsPlaced()
    {
        Open("Classic A-Frame Shed");
        // The trim is changed before any door exists, and the door line keeps its starting colour.
        runner.Run("click Tabs/Trim", "click TrimMenu/Trim-Brown", "click QuoteBar/GetQuote");
        Assert.Equal("Door - White", Play.Text("QuoteWindow/Door")); // none: the starting label stays
        Object.Instantiate(Resources.Load("PrehungDoor3"));
        // The quote window is closed and opened again each time, because the door line is set when
        // the window opens.
        runner.Run("click QuoteWindow/Close", "click QuoteBar/GetQuote");
        Assert.Equal("Door - Brown", Play.Text("QuoteWindow/Door"));
        // Once a single wood door is placed alongside the prehung one, the line reads White again.
        Object.Instantiate(Resources.Load("SingleDoor3"));
        runner.Run("click QuoteWindow/Close", "click QuoteBar/GetQuote");
        Assert.Equal("Door - White", Play.Text("QuoteWindow/Door"));
    }

    [Fact]
    public void TheQuoteBarShowsRowsTaxTotalAndPayments()
    {
        Open("Garden Shed");
        // Two windows of one size share a single row with a count: 2 x 95 = 190.
        Object.Instantiate(Resources.Load("Window24x36"));
        Object.Instantiate(Resources.Load("Window24x36"));
        // Unpainted takes 10% off the base price only: 3385 x 0.1 = 338.5. Insulation is 10 x 12 =
        // 120 sq ft x 1.25 = 150. "show QuoteBar" makes the rows readable.
        runner.Run("click Tabs/Options", "click OptionMenu/Floor/Insulation", "click OptionMenu/Unpainted", "frames 1",
            "show QuoteBar");
        // 3385 + 2 * 95 + 120 * 1.25 - 10% of 3385 = 3386.5; 8.25% tax; 80918 is inside the free miles
        Assert.Equal("Unpainted Siding & Trim -$338.5", Play.Text("QuoteBar/Rows/Unpainted Siding & Trim"));
        Assert.Equal("Floor Insulation, R 10 $150", Play.Text("QuoteBar/Rows/Floor Insulation, R 10"));
        Assert.Equal("(2)  24x36 Window $190", Play.Text("QuoteBar/Rows/24x36 Window"));
        C.QuoteBar.SetActive(false); // shown again, the rows are laid out afresh
        C.QuoteBar.SetActive(true);
        runner.Run("frames 1");
        // Rows are laid out from 0 downward, 40 apart, one for each of the three rows.
        Assert.Equal(new[] { 0f, -40f, -80f }, Enumerable.Range(0, C.Rows.transform.childCount)
            .Select(i => C.Rows.transform.GetChild(i).localPosition.y));
        Assert.Equal("$3386.5", Play.Text("QuoteBar/Price/Price"));
        // Tax is 8.25% of 3386.5, which is 279.386 and shows as 279.39. The total is 3386.5 +
        // 279.39 = 3665.89.
        Assert.Equal("$279.39", Play.Text("QuoteBar/Price/Tax"));
        Assert.Equal("$0", Play.Text("QuoteBar/Price/Delivery"));
        Assert.Equal("$3665.89", Play.Text("QuoteBar/Price/Total"));
        Assert.Equal("$193.51", Play.Text("QuoteBar/RTO/24"));
        Assert.Equal("$114.41", Play.Text("QuoteBar/RTO/48"));
        runner.Run("click QuoteBar/GetQuote", "frames 1");
        // The monthly figure stays $0 until a term is chosen in the quote window.
        Assert.Equal("$0", Play.Text("QuoteWindow/Monthly"));
        runner.Run("click QuoteWindow/Months36", "frames 1");
        Assert.Equal("$138.22", Play.Text("QuoteWindow/Monthly"));
        Assert.Equal("$276.45", Play.Text("QuoteWindow/Initial"));
        Assert.Equal("$7.76", Play.Text("QuoteWindow/MonthlyTax"));
    }
}
