/*
 * Drives a started level through typed commands and simulated frames to check how input is
 * handled: button textures under hover, event phases with the picked object, a held press, a
 * hidden button, touches by platform and the input switch. Each test starts its own level through
 * Session.Start, then reads button textures, the input manager's state and picked object, or the
 * manager's STATE to see whether a click moved the module on. In the phase test, held frames from
 * player.Frame(true) followed by one player.Frame() give Began, Stationary, Moved and Ended in
 * turn.
 */
using UnityEngine;
using Xunit;

public class InputTests : Session
{
    [Fact]
    public void ButtonShowsItsStateAndHoverOnlyWhileAvailable()
    {
        Start("Module 0");
        // At the first step the Previous button is expected to stay at offState even under the
        // pointer, while the available Next button shows its hover texture.
        Type("hover Previous Button");
        Assert.Equal("Previous Button offState", Find("Previous Button").renderer.material.mainTexture.name);
        Type("hover Next Button");
        Assert.Equal("Next Button hoverState", Find("Next Button").renderer.material.mainTexture.name);
        // Moving the hover to another button puts Next back to its available texture.
        Type("hover Fullscreen Button");
        Assert.Equal("Next Button availableState", Find("Next Button").renderer.material.mainTexture.name);
        // Once set On, Next shows onState even while hovered, so the hover texture applies to the
        // available state and not to On.
        Type("event Next Button SetState On", "hover Next Button");
        Assert.Equal("Next Button onState", Find("Next Button").renderer.material.mainTexture.name);
    }

    [Fact]
    public void MouseGivesEventStatesAndThePickedObject()
    {
        Start("Module 0");
        InputManager input = Manager.inputManager;
        Type("hover Previous Button");
        player.Frame(true);
        Assert.Equal(InputEventState.Began, input.GetInputEventState());
        Assert.Same(Find("Previous Button"), input.GetSelectedGameObject());
        player.Frame(true);
        Assert.Equal(InputEventState.Stationary, input.GetInputEventState());
        // Moving the pointer five pixels between two held frames turns Stationary into Moved.
        Input.mousePosition += new Vector3(5f, 0f, 0f);
        player.Frame(true);
        Assert.Equal(InputEventState.Moved, input.GetInputEventState());
        // A frame without the true argument ends the press.
        player.Frame();
        Assert.Equal(InputEventState.Ended, input.GetInputEventState());
    }

    [Fact]
    public void HeldPressStepsOnce()
    {
        Start("Module 0");
        Type("hover Next Button");
        // Five held frames and one release must step once, from CAMERA_ONE_ONE to CAMERA_ONE_TWO,
        // not once per frame.
        for (int frame = 0; frame < 5; frame++)
            player.Frame(true);
        player.Frame();
        Assert.Equal(STATE.CAMERA_ONE_TWO, Manager.state);
    }

    [Fact]
    public void HiddenNextButtonCannotBeClicked()
    {
        Start("Module 0");
        // With the Next button inactive, a click on it leaves the state at CAMERA_ONE_ONE.
        Find("Next Button").SetActive(false);
        Type("click Next Button");
        Assert.Equal(STATE.CAMERA_ONE_ONE, Manager.state);
    }

    [Fact]
    public void OnlyTheFirstTouchCountsAndOnlyOnAPhone()
    {
        Start("Module 0");
        Type("touch Next Button");
        Assert.Equal(STATE.CAMERA_ONE_TWO, Manager.state);

        // Screen points of both buttons are taken so two touches can be laid on them, Previous
        // first.
        Vector3 next = Camera.main.WorldToScreenPoint(Find("Next Button").transform.position);
        Vector3 previous = Camera.main.WorldToScreenPoint(Find("Previous Button").transform.position);
        Input.touches.Add(new Touch { position = new Vector2(previous.x, previous.y), phase = TouchPhase.Began });
        Input.touches.Add(new Touch { position = new Vector2(next.x, next.y), phase = TouchPhase.Began });
        // On the default platform these touches are ignored and the state stays at CAMERA_ONE_TWO.
        player.Frame();
        Assert.Equal(STATE.CAMERA_ONE_TWO, Manager.state);
        // Under Android the first touch, on Previous, is the one acted on, stepping back to
        // CAMERA_ONE_ONE instead of forward.
        Application.platform = RuntimePlatform.Android;
        player.Frame();
        // Touches and platform are put back before the assert, since Input and Application are
        // static and would carry into later frames.
        Input.touches.Clear();
        Application.platform = RuntimePlatform.LinuxPlayer;
        Assert.Equal(STATE.CAMERA_ONE_ONE, Manager.state);
    }

    [Fact]
    public void DisabledInputStopsMouseAndTouch()
    {
        Start("Module 0");
        // With input disabled, neither the click nor the touch on Next moves the state.
        Type("event Managers EnableInput false", "click Next Button", "touch Next Button");
        Assert.Equal(STATE.CAMERA_ONE_ONE, Manager.state);
        Type("event Managers EnableInput true", "click Next Button");
        Assert.Equal(STATE.CAMERA_ONE_TWO, Manager.state);
    }
}
