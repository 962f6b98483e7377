// The coops app as a user plays it: the coop menu, the coop's options, chicken run, flipping, quote and record.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class CoopTests : IDisposable
{
    /// <summary>
    /// Each test starts the runner on the coops app rather than the sheds menu.
    /// </summary>
    Runner runner = Play.Start("coops");

    public void Dispose()
    {
        runner.Stop();
    }

    static GameObject At(string path) => Engine.FindPath(path, true);
    static bool Shown(string path) => At(path).activeInHierarchy;
    static bool On(string path) => At(path).GetComponent<UIToggle>().value;
    /// <summary>
    /// Looks the option up by its name in the coop's own option list.
    /// </summary>
    static int Amount(string name) => Coop.Amounts.optionList.optionList.Find(o => o.name == name).amount;
    /// <summary>
    /// Flipping mirrors a part by setting its z scale to -1, which this reads.
    /// </summary>
    static float Z(string path) => At(path).transform.localScale.z;

    void Open(string coop)
    {
        // The one-second wait lets the coop's scene load before the test goes on.
        runner.Run("click CoopButtons/" + coop, "wait 1");
    }

    [Fact]
    public void CoopButtonsLoadTheCoopPricedByItsList()
    {
        runner.Run("click CoopButtons/Mini Chicken Coop", "frames 1");
        // One frame after the click, the loading bar stands at width 400, and the coop uses one
        // price list for both sizes and options.
        Assert.Equal(400, At("LoadingBar/Bar").GetComponent<UISprite>().width);
        Assert.Equal("MC", data.shedCode);
        Assert.Same(data.sizesP, data.optionsP);
        runner.Run("wait 1");
        // After a second, the MiniCoop scene has loaded as scene 1. Its list holds 25 options,
        // with the coop itself priced at $695.
        Assert.True(runner.Logged("Loading scene 1 \"MiniCoop\""));
        Assert.True(data.coops);
        Assert.Equal(25, Coop.Amounts.optionList.optionList.Count);
        Assert.Equal("$695", Play.Text("QuoteBar/Price/Total"));
        Assert.Equal(1, Amount("Mini Chicken Coop"));

        // StartOver returns to the coop menu, and the next coop loads as scene 2 with its own code
        // and price.
        runner.Run("click StartOver", "frames 1", "click CoopButtons/Chicken Coop", "wait 1");
        Assert.True(runner.Logged("Loading scene 2 \"Coop\""));
        Assert.Equal("$1195", Play.Text("QuoteBar/Price/Total"));
        Assert.Equal("CC", data.shedCode);
    }

    [Fact]
    public void OptionsArePricedAndTheChickenDoorsOneAtATime()
    {
        Open("Mini Chicken Coop");
        // The two chicken doors exclude each other: choosing the automatic door takes the plain
        // one off and unticks it.
        runner.Run("click OptionMenu/Doors/ChickenDoor", "frames 1", "click OptionMenu/Doors/AutoDoor", "frames 2");
        Assert.Equal(0, Amount("Chicken Door"));
        Assert.Equal(1, Amount("Automatic Chicken Door"));
        Assert.False(On("OptionMenu/Doors/ChickenDoor"));
        Assert.Equal("(1)  Automatic Chicken Door $165", Play.Text("QuoteBar/Rows/Automatic Chicken Door"));
        runner.Run("click OptionMenu/Tarp", "click OptionMenu/Wheels", "frames 2");
        Assert.True(Shown("Coop/Tarp"));
        Assert.Equal("$1030", Play.Text("QuoteBar/Price/Total")); // 695 + 165 + 45 + 125 (Wheels, generalOption)
        // Taking the tarp and the automatic door off gives 1030 - 45 - 165 = 820, and the tarp's
        // row leaves the quote bar.
        runner.Run("click OptionMenu/Tarp", "click OptionMenu/Doors/AutoDoor", "frames 2");
        Assert.Equal(0, Amount("Tarp"));
        Assert.Equal("$820", Play.Text("QuoteBar/Price/Total"));
        Assert.Null(Engine.FindPath("QuoteBar/Rows/Tarp", false));
    }

    [Fact]
    public void TheChickenRunShowsOnTheActiveSideWithWalkingChickens()
    {
        Open("Chicken Coop");
        // The run first shows on the right side.
        runner.Run("click OptionMenu/Run", "frames 1");
        Assert.True(Shown("Coop/ChickenRun/RunRight/Chicken1"));
        Assert.False(Shown("Coop/ChickenRun/RunLeft"));
        Assert.Equal(1, Amount("Chicken Run (10')"));
        Vector3 from = At("Coop/ChickenRun/RunRight/Chicken1").transform.position;
        // Half a second of play moves the chicken, so the chickens walk on their own.
        runner.Run("wait 0.5");
        Assert.NotEqual(from, At("Coop/ChickenRun/RunRight/Chicken1").transform.position);

        // the flip moves the run with its chickens to the other side (FlipDoors on the side marker)
        runner.Run("click OptionMenu/Flip", "frames 2");
        Assert.True(Shown("Coop/ChickenRun/RunLeft/Chicken2"));
        Assert.False(Shown("Coop/ChickenRun/RunRight"));
        // Run off hides the left run and deactivates the chicken itself, zeroing the run's amount.
        runner.Run("click OptionMenu/Run", "frames 1");
        Assert.False(Shown("Coop/ChickenRun/RunLeft"));
        Assert.False(At("Coop/ChickenRun/RunLeft/Chicken2").activeSelf);
        Assert.Equal(0, Amount("Chicken Run (10')"));
    }

    [Fact]
    public void FlippingMirrorsTheDoorsDoorOptionsAndWheels()
    {
        Open("Mini Chicken Coop");
        // Wheels hide the base and lift the body by 0.5.
        runner.Run("click OptionMenu/Doors/AutoDoor", "click OptionMenu/Wheels", "frames 1");
        Assert.True(Shown("Coop/AutoDoorRight"));
        Assert.False(Shown("Coop/Base"));
        Assert.Equal(0.5f, At("Coop/Body").transform.localPosition.y);
        runner.Run("click OptionMenu/Flip", "frames 1");
        Assert.True(data.isFlipped);
        // After the flip, the chick door, the man door and the wheels are mirrored, and the
        // automatic door swaps to its left copy.
        Assert.Equal(-1, Z("Coop/ChickDoor"));
        Assert.Equal(-1, Z("Coop/ManDoor"));
        Assert.Equal(-1, Z("Coop/Wheels"));
        Assert.True(Shown("Coop/AutoDoorLeft"));
        Assert.False(Shown("Coop/AutoDoorRight"));

        // Flipping back with the wheels off restores scale 1, the right door, the base and the
        // body at 0.
        runner.Run("click OptionMenu/Flip", "click OptionMenu/Wheels", "frames 1");
        Assert.Equal(1, Z("Coop/ChickDoor"));
        Assert.True(Shown("Coop/AutoDoorRight"));
        Assert.True(Shown("Coop/Base"));
        Assert.Equal(0, At("Coop/Body").transform.localPosition.y);

        // back at the menu, restartFlipped starts the next coop unflipped
        runner.Run("click OptionMenu/Flip", "click StartOver", "frames 1");
        Assert.False(data.isFlipped);
    }

    [Fact]
    public void TheQuoteGoesWithTheCoopRecordAndBackToTheCoopMenu()
    {
        Open("Chicken Coop");
        runner.Run("click OptionMenu/Run", "click OptionMenu/Tarp", "click QuoteBar/GetQuote",
            "type QuoteWindow/FirstName Ada", "click QuoteWindow/Months24", "key ctrl+F2", "frames 6", "key ctrl+F2", "frames 6");
        Assert.Equal("10001", Coop.Storage.jsNode["coopOptions"].Value); // gathered again, not appended
        // The send writes one quote file and one RTO file to the runner's server folder; Single()
        // fails unless exactly one quote was written.
        runner.Run("click QuoteWindow/SendRTO", "wait 5");
        string folder = Path.Combine(runner.RunFolder, "server");
        string quote = File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "quotes")).Single());
        Assert.Contains("\"product\":\"Chicken Coop\"", quote);
        Assert.Contains("(1)  Tarp $55 <br>", quote);
        Assert.Contains("\\\"coopOptions\\\":\\\"10001\\\"", quote);
        Assert.DoesNotContain("salesmanEmail", quote);
        Assert.Contains("\"first_name\":\"Ada\"", File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "rto")).Single()));
        // Sending opens the coop's web page through an external call. The coop menu scene has then
        // loaded twice: once at the start and once after the send.
        Assert.Contains(runner.Lines, l => l.StartsWith("ExternalCall: openWin(/coops/Web-CC-"));
        Assert.Equal(2, runner.Lines.Count(l => l == "Loading scene 0 \"CoopMenu2\""));
    }
    [Fact]
    public void AnOptionSwitchedOffWithoutAClickIsTakenOffOnceAndANewCoopStartsWithItsRunOff()
    {
        Open("Mini Chicken Coop");
        runner.Run("click OptionMenu/Doors/ChickenDoor", "frames 2");
        // Setting the toggle value directly, without a click, still takes the option off. The
        // "Quick Change" line is logged only once.
        At("OptionMenu/Doors/ChickenDoor").GetComponent<UIToggle>().value = false;
        runner.Run("frames 2");
        Assert.Equal(0, Amount("Chicken Door"));
        Assert.Equal(1, runner.Lines.Count(l => l == "Quick Change"));
        // RemoteClick puts the option back on and ticks the toggle at once, without waiting a
        // frame.
        At("OptionMenu/Doors/ChickenDoor").SendMessage("RemoteClick");
        Assert.Equal(1, Amount("Chicken Door"));
        Assert.True(On("OptionMenu/Doors/ChickenDoor"));

        // the run's state is shared (static); the controller's Awake resets it for the next coop
        runner.Run("click OptionMenu/Run", "click StartOver", "frames 1", "click CoopButtons/Mini Chicken Coop", "wait 1");
        Assert.False(chickenRunController.runIsActive);
        // With the run reset to off, a single click shows it again on the right.
        runner.Run("click OptionMenu/Run", "frames 1");
        Assert.True(Shown("Coop/ChickenRun/RunRight"));
    }
}
