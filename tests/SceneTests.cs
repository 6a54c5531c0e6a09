/*
 * Checks scene scripts that act every frame rather than on a click: the rig pose copied to the
 * main camera, orbit turn, pitch limit and zoom, a backdrop scaled to the camera frustum, objects
 * hidden, shown or reset by camera state, the outline pulse, the 3D cursor and the splash screens
 * that load a module. Each test starts a level, changes input, transforms or STATE, advances with
 * frames or waits, then reads transforms, renderers, Animator state or the loaded level name. Near
 * compares floats within a thousandth, as angles and scales come from float trigonometry.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneTests : Session
{
    static void Near(float expected, float actual) { Assert.True(Math.Abs(expected - actual) < 1e-3f, expected + " != " + actual); }

    [Fact]
    public void RigPoseMovesTheMainCameraOnlyWhenItChanges()
    {
        Start("Module 0");
        // Moving the rig moves the main camera to the same place.
        Type("move Camera Rig 1 2 3");
        Assert.True(Find("Main Camera").transform.position == new Vector3(1f, 2f, 3f));
        // A move of the camera itself holds across frames while the rig stays still, so the camera
        // follows the rig only when the rig's pose changes.
        Type("move Main Camera 5 5 5", "wait 0.1");
        Assert.True(Find("Main Camera").transform.position == new Vector3(5f, 5f, 5f));
        // A change of rotation alone counts as a change and brings back the rig's position along
        // with the new rotation.
        Find("Camera Rig").transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        player.Frame();
        Assert.True(Find("Main Camera").transform.position == new Vector3(1f, 2f, 3f));
        Assert.True(Find("Main Camera").transform.rotation == Quaternion.Euler(0f, 90f, 0f));
    }

    [Fact]
    public void OrbitTurnsZoomsAndHoldsThePitch()
    {
        Start("Module 0");
        Transform orbit = Find("Orbit Camera").transform, target = Manager.trunk.transform;
        // After a first value of 10 the yaw is expected at 50 degrees and the distance to the
        // trunk stays 10.
        Type("orbit 10 0 0");
        Near(50f, orbit.eulerAngles.y);
        Near(10f, Vector3.Distance(orbit.position, target.position));
        // A large negative second value pushes the pitch to its upper limit of 80 and no further.
        Type("orbit 0 -100 0");
        Near(80f, orbit.eulerAngles.x);
        // A third value of 2 brings the camera from 10 to 8 units from the trunk.
        Type("orbit 0 0 2");
        Near(8f, Vector3.Distance(orbit.position, target.position));
    }

    /// <summary>
    /// ClampAngle wraps by one turn, then clamps into -20..80: 400 becomes 40, -370 becomes -10,
    /// -30 is held at -20 and 100 at 80.
    /// </summary>
    [Theory]
    [InlineData(400f, 40f)]
    [InlineData(-370f, -10f)]
    [InlineData(-30f, -20f)]
    [InlineData(100f, 80f)]
    public void ClampAngleWrapsOneTurnThenHoldsThePitchLimits(float angle, float expected)
    {
        Start("Module 0");
        Assert.Equal(expected, Find("Orbit Camera").GetComponent<MouseOrbit>().ClampAngle(angle, -20f, 80f));
    }

    [Fact]
    public void BackdropScaleFollowsTheFrustumAtItsDepth()
    {
        Start("Module 0");
        Transform backdrop = Find("Backdrop").transform;
        // Frustum height at depth 9 with a half-angle of 30 degrees: 2 × 9 × tan 30° ≈ 10.392; the
        // expected width is that times 1280/720.
        float height = 2f * 9f * Mathf.Tan(30f * 0.017453292f);
        Type("wait 1");
        Near(height, backdrop.localScale.y);
        Near(height * 1280f / 720f, backdrop.localScale.x);
        // At z 18 the expected height doubles, as the scale grows in proportion to depth.
        Type("move Backdrop 0 0 18");
        Near(2f * height, backdrop.localScale.y);
    }

    [Fact]
    public void HideUntilHidesInOneCameraStateAndShowsInTheOther()
    {
        Start("Module 1");
        Renderer renderer = Find("HideUntil").renderer;
        // In CAMERA_EIGHT_THREE the renderer is hidden.
        Manager.state = STATE.CAMERA_EIGHT_THREE;
        player.Frame();
        Assert.False(renderer.enabled);
        // With the camera animator in Static Camera 1 and the state at CAMERA_EIGHT_ONE it stays
        // hidden; three Next clicks reach CAMERA_EIGHT_FOUR, where it shows.
        Manager.inputManager.animator.Play("Static Camera 1");
        Manager.state = STATE.CAMERA_EIGHT_ONE;
        player.Frame();
        Assert.False(renderer.enabled);
        Type("click Next Button", "click Next Button", "click Next Button");
        Assert.Equal(STATE.CAMERA_EIGHT_FOUR, Manager.state);
        Assert.True(renderer.enabled);
    }

    [Fact]
    public void ResetAnimationPlaysWhileTheCameraIsInItsState()
    {
        Start("Module 1");
        Animator animator = Find("ResetAnimation").GetComponent<Animator>();
        // The Animator is not in Idle before the state is set; CAMERA_EIGHT_FOUR and a short wait
        // move it there.
        Assert.False(animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"));
        Manager.state = STATE.CAMERA_EIGHT_FOUR;
        Type("wait 0.02");
        Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"));
    }

    [Fact]
    public void HighlightPulsesTheOutlineAndClearsIt()
    {
        Start("Module 0");
        Renderer renderer = Find("HighlightLerp").renderer;
        // With LerpMaterial on the outline alpha changes over time; off, both outline and main
        // colour alpha end at zero.
        Type("event HighlightLerp LerpMaterial true");
        float first = renderer.material.GetColor("_OutlineColor").a;
        Type("wait 0.1");
        Assert.NotEqual(first, renderer.material.GetColor("_OutlineColor").a);
        Type("event HighlightLerp LerpMaterial false", "wait 0.1");
        Assert.Equal(0f, renderer.material.GetColor("_OutlineColor").a);
        Assert.Equal(0f, renderer.material.GetColor("_Color").a);
        // alwaysLerp makes the main colour alpha move again even with LerpMaterial off.
        Find("HighlightLerp").GetComponent<HighlightLerp>().alwaysLerp = true;
        Type("wait 0.1");
        Assert.NotEqual(0f, renderer.material.GetColor("_Color").a);
    }

    [Fact]
    public void CursorGoesJustBeforeTheCameraAtTheScreenPoint()
    {
        Start("Module 0");
        Type("move Camera Rig 0 1 0");
        // With the rig at y 1, the screen centre 640, 360 maps to a point 0.01 in front of the
        // camera along z.
        Find("Cursor3D").GetComponent<Cursor3D>().SetCursorPosition(Camera.main, new Vector3(640f, 360f, 0f));
        Assert.True(Find("Cursor3D").transform.position == new Vector3(0f, 1f, 0.01f));
    }

    [Fact]
    public void MainCameraSortsTransparencyOrthographically()
    {
        Start("Module 0");
        Assert.Equal(TransparencySortMode.Orthographic, Camera.main.transparencySortMode);
    }

    [Fact]
    public void SplashShowsTheNextPanelThenLoadsTheFirstModule()
    {
        Start("Splash");
        // Next on panel 1 hides it and shows panel 2; Next on panel 2 loads Module 0, which starts
        // at CAMERA_ONE_ONE.
        Type("event Splash Panel 1 Next");
        Assert.False(Find("Splash Panel 1").activeSelf);
        Assert.True(Find("Splash Panel 2").activeSelf);
        Type("event Splash Panel 2 Next");
        Assert.Equal("Module 0", Application.loadedLevelName);
        Assert.Equal(STATE.CAMERA_ONE_ONE, Manager.state);
    }

    [Fact]
    public void AnimationEventLoadsItsLevel()
    {
        Start("Splash");
        // The loader's animation event loads Module 4, whose first state is CAMERA_TWELVE_ONE.
        Type("event Level Loader EventLoadLevel");
        Assert.Equal("Module 4", Application.loadedLevelName);
        Assert.Equal(STATE.CAMERA_TWELVE_ONE, Manager.state);
    }
}
