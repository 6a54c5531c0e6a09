/*
 * Plays modules through their steps with typed clicks and checks where they end: the final STATE,
 * the closing instruction text, Animator bools on the parts and which buttons are shown. Next(n)
 * clicks the Next button n times, so the counts and the order of part clicks must match the
 * module's steps exactly for the end checks to hold. Other tests cover Previous undoing a step,
 * Restart reloading the level, the fullscreen toggle, a state passed over in both directions, the
 * outline pulse on the part to click and the two battery bolts in either order.
 */
using UnityEngine;
using Xunit;

public class ModuleTests : Session
{
    /// <summary>
    /// Module 0 and Module 2 must reach the same end through the same clicks.
    /// </summary>
    [Theory]
    [InlineData("Module 0")]
    [InlineData("Module 2")]
    public void DisconnectingThePowerRunsToItsEnd(string level)
    {
        Start(level);
        Next(12);
        // Two clicks on the ground bolt, Next, then three on the service plug reach
        // CAMERA_FIVE_FIVE.
        Type("click TwelveVoltBattery_NegativeGround", "click TwelveVoltBattery_NegativeGround", "click Next Button");
        Type("click TractionBattery_ServicePlug", "click TractionBattery_ServicePlug", "click TractionBattery_ServicePlug");
        Assert.Equal(STATE.CAMERA_FIVE_FIVE, Manager.state);
        Assert.Equal("Module Complete: Disconnecting the Power.", Manager.instructionText.text);
        // The last plug click leaves the plug Animator's Pull bool set.
        Assert.True(Find("TractionBattery_ServicePlug").GetComponent<Animator>().GetBool("Pull"));
        Assert.True(Find("Restart Button").activeInHierarchy);
    }

    [Fact]
    public void ProtectivePlateAndBatteryRunsToItsEnd()
    {
        Start("Module 1");
        Next(1);
        Type("click ProtectivePlateClip_Inner", "click ProtectivePlateClip_Inner", "click ProtectivePlateClip_Inner");
        Type("click TractionBattery_ProtectivePlate", "click TractionBattery_ProtectivePlate");
        Next(7);
        // Clips, plate and seven Next clicks lead to CAMERA_EIGHT_EIGHT, where power lines and ECU
        // cables come off before the two bolts.
        Assert.Equal(STATE.CAMERA_EIGHT_EIGHT, Manager.state);
        Type("click TractionBattery_HVPowerLines", "click TractionBattery_HVPowerLines", "click TractionBattery_ECUCables");
        Type("click TractionBattery_Bolt4", "click TractionBattery_Bolt5");
        Assert.Equal("Module complete: Disconnecting the Power. Team lift (150lbs) to remove battery.", Manager.instructionText.text);
    }

    [Fact]
    public void CheckingTheGlovesRunsToItsEnd()
    {
        Start("Module 3");
        Next(2);
        // Two steps in, the leak particles play; three more steps hide the leak object and close
        // the module.
        Assert.True(Manager.leak.isPlaying);
        Next(3);
        Assert.False(Manager.leak.gameObject.activeSelf);
        Assert.Equal("Module complete: Checking the Gloves.", Manager.instructionText.text);
    }

    [Fact]
    public void CompleteProcessRunsToItsEnd()
    {
        Start("Module 4");
        Next(2);
        // The inverter, its bolt and its plate are clicked in that order before the last four
        // steps.
        Type("click Inverter", "click InverterPlate_Bolt", "click InverterPlate");
        Next(4);
        Assert.Equal("Module complete: Similar procedure used on HVAC, steering, motor, controller, etc.", Manager.instructionText.text);
        Assert.True(Find("Inverter").GetComponent<Animator>().GetBool("Remove"));
    }

    [Fact]
    public void PreviousUndoesTheStep()
    {
        Start("Module 0");
        Next(1);
        // Previous must hide the motor and turn the Previous button off again, undoing what the
        // step showed and not only the state.
        Assert.True(Manager.priusMotor.activeSelf);
        Type("click Previous Button");
        Assert.Equal(STATE.CAMERA_ONE_ONE, Manager.state);
        Assert.False(Manager.priusMotor.activeSelf);
        Assert.Equal(ButtonState.Off, Manager.previousButton.GetState());

        Next(12);
        // Previous right after the first ground-bolt click returns to CAMERA_FOUR_TWO and clears
        // the Loosen Bolt bool that click set.
        Type("click TwelveVoltBattery_NegativeGround", "click Previous Button");
        Assert.Equal(STATE.CAMERA_FOUR_TWO, Manager.state);
        Assert.False(Manager.negativeGround.GetComponent<Animator>().GetBool("Loosen Bolt"));
    }

    [Fact]
    public void RestartAtTheEndReloadsTheLevel()
    {
        Start("Module 3");
        Next(5);
        // The old manager is kept to prove Restart builds a new one, back at Module 3's first
        // state, CAMERA_ELEVEN_ONE.
        StateManager before = Manager;
        Type("click Restart Button");
        Assert.NotSame(before, Manager);
        Assert.Equal(STATE.CAMERA_ELEVEN_ONE, Manager.state);
        Assert.Equal("Module 3", Application.loadedLevelName);
    }

    [Fact]
    public void FullscreenButtonTogglesOnAndOff()
    {
        Start("Module 0");
        // Each click flips Screen.fullScreen.
        Type("click Fullscreen Button");
        Assert.True(Screen.fullScreen);
        Type("click Fullscreen Button");
        Assert.False(Screen.fullScreen);
    }

    [Fact]
    public void NextSetOffMovesOnOnlyByTheHighlightedPart()
    {
        Start("Module 0");
        Next(13);
        Assert.Equal(STATE.CAMERA_FOUR_TWO, Manager.state);
        // sharedMaterial is read rather than material, because reading material gives the renderer
        // its own copy and would swap the object under test.
        Renderer highlighted = Manager.negativeGround.renderer;
        Material outline = highlighted.sharedMaterial;
        float alpha = outline.GetColor("_OutlineColor").a;
        // A tenth of a second must change the outline alpha on that same material object, not on a
        // replacement.
        Type("wait 0.1");
        Assert.Same(outline, highlighted.sharedMaterial);
        Assert.NotEqual(alpha, outline.GetColor("_OutlineColor").a);
        // Clicking the highlighted ground bolt at CAMERA_FOUR_TWO moves to CAMERA_FOUR_THREE and
        // sets Loosen Bolt.
        Type("click TwelveVoltBattery_NegativeGround");
        Assert.Equal(STATE.CAMERA_FOUR_THREE, Manager.state);
        Assert.True(Manager.negativeGround.GetComponent<Animator>().GetBool("Loosen Bolt"));
    }

    [Fact]
    public void PassThroughStateIsSkippedBothWays()
    {
        Start("Module 0");
        // Ten Next clicks land on CAMERA_THREE_FOUR, passing over the state before it; Previous
        // passes over it too, reaching CAMERA_THREE_TWO.
        Next(10);
        Assert.Equal(STATE.CAMERA_THREE_FOUR, Manager.state);
        Type("click Previous Button");
        Assert.Equal(STATE.CAMERA_THREE_TWO, Manager.state);
    }

    [Theory]
    [InlineData("TractionBattery_Bolt4", "TractionBattery_Bolt5")]
    [InlineData("TractionBattery_Bolt5", "TractionBattery_Bolt4")]
    public void BatteryBoltsComeOutInEitherOrder(string first, string second)
    {
        Start("Module 1");
        // The state is set straight to the bolts' step instead of clicking through the module.
        Manager.state = STATE.CAMERA_TEN_ONE;
        Type("click " + first);
        // After one bolt Next shows; after the second Next hides and Restart shows, whichever bolt
        // came first.
        Assert.True(Find("Next Button").activeSelf);
        Type("click " + second);
        Assert.False(Find("Next Button").activeSelf);
        Assert.True(Find("Restart Button").activeSelf);
    }
}
