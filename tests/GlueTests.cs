// Help and tips, screenshots to files, the kiosk's display settings and the small UI glue, as a user plays them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GlueTests : IDisposable
{
    Runner runner = Play.Start();

    public void Dispose()
    {
        runner.Stop();
    }

    static bool Shown(string path)
    {
        return Engine.FindPath(path, false) != null;
    }

    // A real PNG's width and height from its header.
    static int[] Png(string file)
    {
        byte[] b = File.ReadAllBytes(file);
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, b.Take(4));
        return new[] { 16, 20 }.Select(i => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]).ToArray();
    }

    [Fact]
    public void HelpAndTipsFollowTheOpenMenusAndAStockBuildingIsDelivered()
    {
        runner.Run("wait 1", "key ctrl+F2", "type ZipWindow/ZipInput 80918", "click ZipWindow/Continue", "wait 1",
            "click stockMenuItem(Clone)", "wait 3");
        // the camera tip closes on a click in its corner of the screen (x 15-30%, the lower 40%) only
        runner.Run("drag Tabs 600 100", "release Tabs");
        Assert.True(Shown("ControlTip"));
        runner.Run("drag Tabs 250 100", "release Tabs");
        Assert.False(Shown("ControlTip"));

        // a tab shows its menu alone and tints its tab (the doors tab with the walls' ramp buttons); help opens for
        // that menu; a closed help opens again, any click closes it
        runner.Run("click Tabs/Doors");
        Assert.True(Shown("WallRamps"));
        runner.Run("click Tabs/Siding", "click Help");
        Assert.True(Shown("SidingMenu"));
        Assert.False(Shown("OptionMenu") || Shown("DoorsMenu") || Shown("WallRamps"));
        Assert.Equal(Color.green, Engine.FindPath("Tabs/Siding", true).GetComponent<UISprite>().color);
        Assert.Equal(Color.white, Engine.FindPath("Tabs/Doors", true).GetComponent<UISprite>().color);
        Assert.True(Shown("HelpSidingMenu"));
        Assert.False(Shown("HelpOptionMenu"));
        runner.Run("click HelpSidingMenu", "click Help");
        Assert.True(Shown("HelpSidingMenu"));
        runner.Run("press Tabs", "release Tabs");
        Assert.False(Shown("HelpSidingMenu"));
        Assert.Equal(-200, Engine.FindPath("CameraButtons", true).transform.localPosition.y);

        // the quote window shows alone, without the help button; a stock building goes with delivery
        runner.Run("click QuoteBar/GetQuote", "frames 2");
        Assert.False(Shown("Help"));
        Assert.False(Shown("SidingMenu"));
        Assert.True(Shown("QuoteWindow/StockNote"));
        Assert.True(Configurator.Sender.delivery.value);
        Assert.Equal(Play.Text("QuoteBar/Price/Total"), Play.Text("QuoteWindow/Total"));
        runner.Run("click QuoteWindow/Close", "frames 2");
        Assert.True(Shown("Help"));
        Assert.Equal(-314, Engine.FindPath("CameraButtons", true).transform.localPosition.y);

        // a door style shows its description, the only one
        runner.Run("click Tabs/Doors", "click DoorsMenu/Items/PrehungDoor3", "frames 2", "click PrehungDoor3(Clone)/Style",
            "click DoorPanelHolder/DoorMenu/15 Lite", "frames 2", "click PrehungDoor3(Clone)/Style", "show DoorPanelHolder/DoorMenu");
        Assert.Equal(new[] { "DoorPanelHolder/DoorMenu/About2: Prehung steel door, 15 Lite" },
            runner.Lines.Where(l => l.Contains("/About")));
    }

    [Fact]
    public void ScreenshotsAndTheLinePictureArePngFiles()
    {
        Play.Open(runner, "Garden Shed");
        string shots = Path.Combine(runner.RunFolder, "screenshots");
        // O renders the one camera at 5000x2200; P takes the screen once per camera (the plan's too)
        runner.Run("key o");
        Assert.Equal(new[] { 5000, 2200 }, Png(Directory.GetFiles(shots).Single()));
        Assert.NotNull(Engine.FindPath("QuoteBar/Rows/Custom Quote(Clone)", false)); // the quote bar's custom row too
        Configurator.LineCam.GetComponent<Camera>().targetTexture = Configurator.Sender.lineText; // the plan feeds the drawing
        runner.Run("click Tabs/Loft", "frames 2", "key p");
        Assert.Equal(Configurator.Sender.lineText, Configurator.LineCam.GetComponent<Camera>().targetTexture);
        string[] screens = Directory.GetFiles(shots).Where(f => Png(f)[0] == 1280).ToArray();
        Assert.Equal(new[] { " 1.png", " 2.png" }, screens.Select(f => f.Substring(f.Length - 6)).OrderBy(s => s));
        Assert.Equal(800, Png(screens[0])[1]);

        runner.Run("key ctrl+F2", "click Container/TestRender", "frames 5");
        Assert.Equal(new[] { 512, 256 }, Png(Path.Combine(runner.RunFolder, "Data", "testing.png")));
    }

    [Fact]
    public void TheKioskDisplayIsSetByKeyButtonAndStaffSettings()
    {
        runner.Run("wait 1", "key F5");
        Assert.True(Screen.fullScreen);
        runner.Run("click FullScreen");
        Assert.False(Screen.fullScreen);
        runner.Run("key `");
        Assert.True(Engine.FindPath("PrefWindow/PassWindow/Password", true).GetComponent<UIInput>().selected);
        runner.Run("type PrefWindow/PassWindow/Password shedadmin", "click PrefWindow/PassWindow/OK",
            "click PrefWindow/DataWindow/1920x1080", "wait 2");
        Assert.Equal(new[] { 1920, 1080 }, new[] { Screen.width, Screen.height });
        Assert.True(Screen.fullScreen);
        Assert.Contains("fps: 20", GUI.DrawnTexts); // the frames of the last second
    }
}
