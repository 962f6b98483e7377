// The configurator's placing, drawings and camera as a user plays them: doors and windows on the walls with their
// ramps and door panel, the loft, shelf and electric drawings, the orbit camera.
using UnityEngine;
using Xunit;
using C = Configurator;

public class PlacingTests : System.IDisposable
{
    Runner runner = Play.Start();

    public void Dispose()
    {
        runner.Stop();
    }

    /// <summary>
    /// Tests start after a 1.5-second wait with the Doors tab open.
    /// </summary>
    void Open(string building)
    {
        Play.Open(runner, building);
        runner.Run("wait 1.5", "click Tabs/Doors");
    }

    /// <summary>
    /// Clicks the item's menu button on the Doors tab, then lets ten frames pass before the next
    /// step.
    /// </summary>
    void Add(string item)
    {
        runner.Run("click Tabs/Doors", "click DoorsMenu/Items/" + item, "frames 10");
    }

    /// <summary>
    /// Drags the clone's Body to screen point x, y, releases it there, then lets two frames pass.
    /// </summary>
    void Drag(string item, int x, int y)
    {
        runner.Run("drag " + item + "(Clone)/Body " + x + " " + y, "release " + item + "(Clone)/Body", "frames 2");
    }

    static GameObject Get(string path)
    {
        return Engine.FindPath(path, true);
    }

    /// <summary>
    /// Passes when the object lies within 0.01 of the point, and reports its actual position when
    /// it does not.
    /// </summary>
    static void At(float x, float y, float z, string path)
    {
        Assert.True(Vector3.Distance(new Vector3(x, y, z), Get(path).transform.position) < 0.01f, path + " at " + Get(path).transform.position);
    }

    /// <summary>
    /// Reads the body's material colour: red while the item overlaps another, white otherwise.
    /// </summary>
    static Color Colour(string item)
    {
        return Get(item + "(Clone)/Body").GetComponent<Renderer>().material.color;
    }

    [Fact]
    public void ADoorDraggedOntoAWallTakesItsRampUntilDeleted()
    {
        Open("Garden Shed");
        Add("SingleDoor3");
        // Dropped at 640, 400, the door lands on SouthWall at z -6.25, turned 180 degrees.
        Drag("SingleDoor3", 640, 400);
        // The ramp is chosen after the door is placed, and it takes the door's spot.
        runner.Run("click DoorsMenu/Ramps/Ramp3", "frames 3");
        GameObject door = Get("SingleDoor3(Clone)");
        Assert.Equal("SouthWall", door.transform.parent.name);
        At(0, 0, -6.25f, "SingleDoor3(Clone)");
        Assert.Equal(180, door.transform.eulerAngles.y, 1);
        Assert.Equal(1, Play.Amount("3' single wood door"));
        Assert.Equal(1, Play.Amount("3' Door Ramp"));
        Assert.Equal(new[] { "(1)  3' single wood door $195", "(1)  3' Door Ramp $95" }, Play.Rows());
        At(0, 0, -6.25f, "DoorRamps/Ramp3");
        At(0, 0, -6.25f, "RampMarker");
        Assert.True(C.DoorWalls.fullS);
        Assert.Equal(7, Get("ShedSpawn/GardenShed10(Clone)/NorthWall").GetComponent<distance>().pc, 3); // 10' less its 3' door

        // Deleting the door takes off its row, its ramp's amount, the ramp button and the full
        // flag, and sends the ramp back to the origin.
        runner.Run("click SingleDoor3(Clone)/Delete", "frames 2");
        Assert.Null(Engine.FindPath("SingleDoor3(Clone)", true));
        Assert.Equal(0, Play.Amount("3' single wood door"));
        Assert.Equal(0, Play.Amount("3' Door Ramp"));
        Assert.Empty(Play.Rows());
        Assert.False(Get("DoorsMenu/Ramps/Ramp3").activeSelf);
        At(0, 0, 0, "DoorRamps/Ramp3");
        Assert.False(C.DoorWalls.fullS);

        // a new door's ramp sits at it
        Add("SingleDoor3");
        Drag("SingleDoor3", 640, 400);
        runner.Run("click DoorsMenu/Ramps/Ramp3", "frames 3");
        Assert.Equal(1, Play.Amount("3' Door Ramp"));
        At(0, 0, -6.25f, "DoorRamps/Ramp3");
    }

    [Fact]
    public void DoorsAndWindowsGoOntoTheWallsOfTheBuildingOfANewWidth()
    {
        Open("Garden Shed");
        Add("SingleDoor3");
        Drag("SingleDoor3", 640, 400);
        // Holding the right camera button for 1.5 seconds turns the view, so the window is dropped
        // on the left wall.
        runner.Run("press CameraButtons/Right", "wait 1.5", "release CameraButtons/Right");
        Add("Window24x36");
        Drag("Window24x36", 640, 420);
        float z = Get("Window24x36(Clone)").transform.position.z;
        At(-5.25f, 3, z, "Window24x36(Clone)");
        // For each width the door moves onto the new model and the window onto its LeftWall at x =
        // -width/2 - 0.26, keeping height and z. At width 12 that is -6.26; at width 8 it is
        // -4.26.
        foreach (int width in new[] { 12, 8 })
        {
            runner.Run("click Tabs/Size", "click SizeMenu/Widths/Width-" + width, "frames 3");
            Assert.Equal("GardenShed" + width + "(Clone)", Get("SingleDoor3(Clone)").transform.parent.parent.name);
            Assert.Equal("LeftWall", Get("Window24x36(Clone)").transform.parent.name);
            At(-width / 2f - 0.26f, 3, z, "Window24x36(Clone)");
        }
        Assert.Equal(new[] { "(1)  24x36 Window $95", "(1)  3' single wood door $195" }, Play.Rows());
        Assert.Equal("$3205", Play.Text("QuoteBar/Price/Price"));
    }

    [Fact]
    public void OverlappingItemsTurnRedAndADoorsStyleSwitchesItsPrice()
    {
        Open("Garden Shed");
        Add("PrehungDoor3");
        Drag("PrehungDoor3", 640, 400);
        Add("Window24x36");
        // Dropped at 660, the window overlaps the door and both turn red. Moved to 700, both turn
        // white again, with the window at x 3.31.
        Drag("Window24x36", 660, 420);
        Assert.Equal(Color.red, Colour("PrehungDoor3"));
        Assert.Equal(Color.red, Colour("Window24x36"));
        Drag("Window24x36", 700, 420);
        Assert.Equal(Color.white, Colour("PrehungDoor3"));
        Assert.Equal(Color.white, Colour("Window24x36"));
        Assert.Equal(3.31f, Get("Window24x36(Clone)").transform.position.x, 2);

        // Style opens the door panel, and 15 Lite moves the door from the 6-panel row to the
        // 15-lite row. Select closes the panel and leaves the door selected.
        runner.Run("click PrehungDoor3(Clone)/Style", "click DoorPanelHolder/DoorMenu/15 Lite", "frames 2",
            "click PrehungDoor3(Clone)/Select", "click Window24x36(Clone)/Delete", "frames 2");
        Assert.False(Get("DoorPanelHolder/DoorMenu").activeSelf);
        Assert.Equal(0, Play.Amount("3' prehung 6 panel steel door"));
        Assert.Equal(1, Play.Amount("3' prehung 15 lite steel door"));
        Assert.Equal(Get("PrehungDoor3(Clone)"), sceneControl.selectedOption);
        Assert.Equal(0, Play.Amount("24x36 Window"));
    }

    [Fact]
    public void AGaragesEightFootDoorBecomesANineFootOneAtFourteenWide()
    {
        Open("Single Car Garage");
        // A door added from RollUp8 and then deleted leaves only the garage's own door counted.
        runner.Run("click GarageDoors/RollUp8", "frames 10", "click RollUpDoor8(Clone)/Delete", "frames 2");
        Assert.Equal(1, Play.Amount("8'x7' Roll-Up Door")); // the garage's own
        runner.Run("click GarageDoors/RollUp8", "frames 10", "click DoorsMenu/Ramps/Ramp8", "frames 3");
        Assert.Equal(2, Play.Amount("8'x7' Roll-Up Door")); // the garage's own and the one added
        Assert.Equal(1, Play.Amount("8' Door Ramp"));
        // At 14 wide every 8' door, added ones too, becomes a 9' door. The 8' ramp is taken off
        // and its button hidden, while the 9' ramp button shows.
        runner.Run("click Tabs/Size", "click SizeMenu/Widths/Width-14", "frames 6");
        Assert.Null(Engine.FindPath("RollUpDoor8(Clone)", true));
        Assert.NotNull(Engine.FindPath("RollUpDoor9(Clone)", false));
        Assert.Equal(0, Play.Amount("8'x7' Roll-Up Door"));
        Assert.Equal(2, Play.Amount("9'x7' Roll-Up Door"));
        Assert.Equal(0, Play.Amount("8' Door Ramp"));
        Assert.False(Get("DoorsMenu/Ramps/Ramp8").activeSelf);
        Assert.True(Get("DoorsMenu/Ramps/Ramp9").activeSelf);

        // each of several doors changes, though the lists are rebuilt while the doors are swapped
        runner.Run("click GarageDoors/RollUp9", "frames 10", "click GarageDoors/RollUp9", "frames 10",
            "click Tabs/Size", "click SizeMenu/Widths/Width-12", "frames 8");
        // Back at 12 wide, no 9' door is left, and three objects carry the Item tag after two more
        // doors were added.
        Assert.Null(Engine.FindPath("RollUpDoor9(Clone)", true));
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Item").Length);
        // One more 8' door and a return to 14 wide leave no 8' door, and the tagged count grows to
        // 4.
        runner.Run("click GarageDoors/RollUp8", "frames 10", "click SizeMenu/Widths/Width-14", "frames 10");
        Assert.Null(Engine.FindPath("RollUpDoor8(Clone)", true));
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Item").Length);
    }

    [Fact]
    public void LoftDraggersSnapAndPriceTheLoftAndShelvesGiveTheirFeet()
    {
        Open("Garden Shed");
        // The front loft starts 6' deep across the 10' width: 10 x 6 = 60 sq ft.
        runner.Run("click Tabs/Loft", "frames 2", "click Plan/FrontLoft", "frames 2");
        Assert.Equal("10'x 6' \n Loft", Get("Plan/Front/Label").GetComponent<TextMesh>().text);
        Assert.Equal(60, Play.Amount("Loft (Per sq ft)"));
        // Dragging the handle to 640, 800 makes the loft 8' deep, 80 sq ft. Its edge sits at x -5,
        // the label at the middle, and the face is 10 wide.
        runner.Run("drag Plan/Front/Handle 640 800", "frames 2");
        Assert.Equal("10'x 8' \n Loft", Get("Plan/Front/Label").GetComponent<TextMesh>().text);
        Assert.Equal(80, Play.Amount("Loft (Per sq ft)"));
        At(-5, 0, 2, "Plan/Front/EdgeA");
        At(0, 0, 2, "Plan/Front/Label");
        Assert.Equal(10, Get("Plan/Front/Face").transform.localScale.x, 3);
        Assert.Equal(new Vector3(5, 0, 2), Get("Plan/Front").GetComponent<loftLines>().myLine.points3[1]);
        Assert.Equal(new Vector3(5, 0, 6), Get("Plan/Outline").GetComponent<Outline>().myLine.points3[2]);
        // the back loft keeps 4 feet from the front one
        runner.Run("click Plan/BackLoft", "frames 2");
        // The front loft is 8' of the 12' length, and the 4' gap leaves 12 - 8 - 4 = 0 for the
        // back loft.
        Assert.Equal("10'x 0' \n Loft", Get("Plan/Back/Label").GetComponent<TextMesh>().text);
        // The camera buttons are hidden while the plan is shown.
        Assert.False(Get("CameraButtons").activeSelf);

        // North wall 12" shelves count 10 across its 10'; the 24" shelves on L count 12.
        runner.Run("click Plan/Shelves/N/12in", "click Plan/Shelves/L/24in", "frames 2");
        Assert.Equal(10, Play.Amount("12-3x Shelves"));
        Assert.Equal(12, Play.Amount("24-3x Shelves"));
        Assert.Equal("12\" Shelves", Get("Plan/Shelves/N/Label").GetComponent<TextMesh>().text);
        // a door facing north takes the north wall's shelves off
        Add("SingleDoor3");
        runner.Run("click Tabs/Loft", "frames 2");
        Assert.Equal(0, Play.Amount("12-3x Shelves"));
        Assert.False(Get("Plan/Shelves/N/Line12in").activeSelf);

        // a new length keeps the loft's dragged size and its price
        runner.Run("click Tabs/Size", "click SizeMenu/Lengths/Length 16", "click Tabs/Loft", "frames 3");
        Assert.Equal("10'x 8' \n Loft", Get("Plan/Front/Label").GetComponent<TextMesh>().text);
        Assert.Equal(80, Play.Amount("Loft (Per sq ft)"));
        // the plan's lines came back each time its tab showed it again
        Assert.DoesNotContain(runner.Lines, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void TheElectricLayoutSpreadsOverTheLength()
    {
        Open("Garden Shed");
        // Under 21' there are two lights, at z -3 and 3, and outlets along the wall.
        runner.Run("click Tabs/Options", "click OptionMenu/Electric/UpTo20", "frames 2");
        At(0, 25, -3, "ElectricLayout/Under21/Light0");
        At(0, 25, 3, "ElectricLayout/Under21/Light1");
        At(-4.65f, 25, 3, "ElectricLayout/Under21/Outlet0");
        // At 24' the Under21 set is hidden and Over21 takes over, with its end lights at z -6 and
        // 6.
        runner.Run("click Tabs/Size", "click SizeMenu/Lengths/Length 24", "frames 2");
        Assert.False(Get("ElectricLayout/Under21").activeSelf);
        At(0, 25, -6, "ElectricLayout/Over21/Light0");
        At(0, 25, 6, "ElectricLayout/Over21/Light2");
        At(-3, 25, 5.65f, "ElectricLayout/Over21/Outlet3"); // info.width / 3 in whole feet
    }

    [Fact]
    public void AShelterLayoutSpansTheRunUpToItsDivider()
    {
        Open("Animal Shelter");
        runner.Run("click Tabs/Options", "click OptionMenu/Electric/UpTo20", "frames 2");
        // The lights split the run's 0-to-6 span at a quarter and three quarters: 1.5 and 4.5.
        At(0, 25, 1.5f, "ElectricLayout/Under21/Light0"); // c1 at z 6, d1 at 0
        At(0, 25, 4.5f, "ElectricLayout/Under21/Light1");
        At(0, 25, 0.35f, "ElectricLayout/Under21/Outlet2");
    }

    [Fact]
    public void AShelterLoftSpansItsTackRoomAndALongRunIsDivided()
    {
        Open("Animal Shelter");
        // With an 8' tack room, the front loft comes out 4' deep.
        runner.Run("click Tabs/Size", "click SizeMenu/TackLengths/Length 8", "click Tabs/Loft", "frames 2", "click Plan/FrontLoft", "frames 2");
        Assert.Equal("10'x 4' \n Loft", Get("Plan/Front/Label").GetComponent<TextMesh>().text);
        // At 16' the run has no dividing wall; at 20' one shows.
        runner.Run("click Tabs/Size", "click SizeMenu/Lengths/Length 16", "frames 2");
        Assert.False(Get("ShedSpawn/DividingWall").activeSelf);
        runner.Run("click SizeMenu/Lengths/Length 20", "frames 2");
        Assert.True(Get("ShedSpawn/DividingWall").activeSelf);
        // the plan's lines come back when its tab shows it again
        runner.Run("click Tabs/Loft", "frames 2");
        Assert.NotNull(Get("Plan/Divider").GetComponent<divderLine>().myLine);
        Assert.DoesNotContain(runner.Lines, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void TheCameraSpinsInThenOrbitsTipsAndZooms()
    {
        Open("Garden Shed");
        // The camera starts 45 from its target, 15 degrees up and 4 above the ground: y = 4 + 45
        // sin 15 ≈ 15.65 and z = -45 cos 15 ≈ -43.47.
        At(0, 4 + 45 * Mathf.Sin(15 * Mathf.Deg2Rad), -45 * Mathf.Cos(15 * Mathf.Deg2Rad), "Main Camera");
        // Dragging the zoom bar to 640, 10 sets the distance to 30, and Shingles tips the view to
        // 45 degrees.
        runner.Run("press CameraButtons/Right", "wait 1", "release CameraButtons/Right", "click CameraButtons/Shingles", "wait 1.5",
            "drag CameraButtons/Zoom 640 10", "frames 1");
        Assert.Equal(63, C.Orbit.x, 2); // 60 degrees a second, 21 frames
        Assert.Equal(45, C.Orbit.y, 2);
        Assert.Equal(30, C.Orbit.distance, 2);
        Assert.Equal(30, Vector3.Distance(Get("Main Camera").transform.position, Get("CameraTarget").transform.position), 2);
        // an arrow beside the zoom bar moves it while held: 0.02 a frame, 11 frames
        runner.Run("press CameraButtons/ZoomOut", "frames 10", "release CameraButtons/ZoomOut", "frames 1");
        Assert.Equal(0.28f, Get("CameraButtons/Zoom").GetComponent<UIScrollBar>().value, 2);
        Assert.Equal(36.6f, C.Orbit.distance, 1);
    }
}
