// The levels, built in code as the Unity player would load them from the project's scenes.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each level in code as named GameObjects with their components and references, for the
/// host to load by name. Exists accepts "Splash" and "Module 0" to "Module 4". Build resets the
/// grid slot and then builds either the two splash panels or a module. A module gets a camera rig,
/// three navigation buttons, a StateManager whose public GameObject, Texture2D and Material fields
/// are filled by reflection, and the scene's other components. Clickable puts each clickable object
/// on the next grid cell with a box collider, and Shown gives an object a renderer whose material
/// is named after it.
/// </summary>
public static class Levels
{
    // The names that StateManager checks on the parts it is clicked through; they are tagged "Selectable".
    static readonly Dictionary<string, string> PartNames = new Dictionary<string, string> {
        { "negativeGround", "TwelveVoltBattery_NegativeGround" },
        { "servicePlug", "TractionBattery_ServicePlug" },
        { "servicePlugAsKey", "ProtectivePlateClip_Inner" },
        { "protectiveCover", "TractionBattery_ProtectivePlate" },
        { "hvPowerLines", "TractionBattery_HVPowerLines" },
        { "ecuCables", "TractionBattery_ECUCables" },
        { "tractionBatteryBolt1", "TractionBattery_Bolt4" },
        { "tractionBatteryBolt2", "TractionBattery_Bolt5" },
        { "inverter", "Inverter" },
        { "inverterPlate", "InverterPlate" }
    };

    // Parts that a step shows when it is reached, and that stepping back before it hides again.
    static readonly string[] HiddenAtStart = {
        "priusMotor", "batteryLabels", "batterySpecs", "nonInsulatedWrenchIcon", "toolsIcon", "multimeter",
        "multimeter2", "multimeter3", "multimeterIcon2", "wireWrap1", "wireWrap2", "gloves", "overGloves", "head"
    };

    // The states that the parts' animator controllers begin in, where StateManager checks them.
    static readonly Dictionary<string, string> DefaultStates = new Dictionary<string, string> {
        { "negativeGround", "Negative Ground Stationary" },
        { "servicePlugAsKey", "Traction Battery Protective Plate Clip Invisible" }
    };

    /// <summary>
    /// Index of the next free grid cell for Clickable; Build sets it back to 0, so each level's
    /// layout starts at the top-left cell.
    /// </summary>
    static int slot;

    public static bool Exists(string name) { return name == "Splash" || ModuleNumber(name) >= 0; }

    static int ModuleNumber(string name)
    {
        // Only ids 0 to 4 are matched, so "Module 5" or "module 0" gives -1 and Exists is false.
        for (int id = 0; id <= 4; id++)
            if (name == "Module " + id)
                return id;
        return -1;
    }

    public static void Build(string name)
    {
        // Without this reset, a level built after another would place its clickables below the
        // earlier level's rows.
        slot = 0;
        if (name == "Splash")
            BuildSplash();
        else
            BuildModule(ModuleNumber(name));
    }

    static void BuildSplash()
    {
        GameObject second = Shown(new GameObject("Splash Panel 2"));
        // The second panel starts inactive; the first panel holds it as next, and the second panel
        // names Module 0 as its level to load.
        second.SetActive(false);
        second.AddComponent<SplashScreen>().levelToLoad = "Module 0";
        Shown(new GameObject("Splash Panel 1")).AddComponent<SplashScreen>().next = second;
        new GameObject("Level Loader").AddComponent<AnimationEventLoadLevel>().levelToLoad = "Module 4";
    }

    /// <summary>
    /// Clickable objects stand apart on a grid 5 units in front of the camera, inside the 10 units
    /// that InputManager casts.
    /// </summary>
    static GameObject Clickable(string name, string tag)
    {
        GameObject clickable = new GameObject(name) { tag = tag };
        // Five columns at x = -3, -1.5, 0, 1.5 and 3, and rows 1.4 apart going down. For example,
        // slot 7 is column 2, row 1, giving (0, 0.1, 5).
        clickable.transform.position = new Vector3(-3f + 1.5f * (slot % 5), 1.5f - 1.4f * (slot / 5), 5f);
        // Boxes 0.8 wide on a 1.5 by 1.4 grid leave gaps of 0.7 and 0.6, so neighbouring colliders
        // never overlap.
        clickable.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // The stub collider is a box centred on the position and sized by the scale, so the two
        // lines above also set what a ray can hit.
        clickable.AddComponent<Collider>();
        // Incremented only after the position is taken, so the first clickable gets slot 0.
        slot++;
        return Shown(clickable);
    }

    static GameObject Shown(GameObject shown)
    {
        // The material is assigned through the setter, so the renderer makes its own copy only
        // when material is first read.
        shown.AddComponent<Renderer>().material = new Material { name = shown.name };
        return shown;
    }

    static Texture2D Placeholder(string name) { return new Texture2D { name = name }; }

    static Button3D Button(string name)
    {
        // Each button is tagged with its own name rather than "Selectable".
        Button3D button = Clickable(name, name).AddComponent<Button3D>();
        button.offState = Placeholder(name + " offState");
        button.onState = Placeholder(name + " onState");
        button.availableState = Placeholder(name + " availableState");
        button.hoverState = Placeholder(name + " hoverState");
        return button;
    }

    static GameObject Part(string field)
    {
        string name;
        // Only parts listed in PartNames take a grid slot and a collider. Any other field gets an
        // unclickable object named after the field.
        GameObject part = PartNames.TryGetValue(field, out name) ? Clickable(name, "Selectable") : Shown(new GameObject(field));
        Animator animator = part.AddComponent<Animator>();
        string state;
        // Parts without a listed default state keep a null currentState.
        if (DefaultStates.TryGetValue(field, out state))
            animator.Play(state);
        // A part is active unless its field name appears in HiddenAtStart.
        part.SetActive(Array.IndexOf(HiddenAtStart, field) < 0);
        return part;
    }

    static void BuildModule(int simulationID)
    {
        // The camera rig: the animated rig object's pose is copied onto the main camera.
        GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        Camera camera = mainCamera.AddComponent<Camera>();
        MultiCamera multiCamera = mainCamera.AddComponent<MultiCamera>();
        mainCamera.AddComponent<Perspective2DSortMode>();
        GameObject rig = new GameObject("Camera Rig");
        Animator cameraAnimator = rig.AddComponent<Animator>();
        CameraManager cameraManager = rig.AddComponent<CameraManager>();
        cameraManager.cameras = new MultiCamera[] { multiCamera };
        rig.AddComponent<CameraTransitionAnimationControl>().cameraManager = cameraManager;
        rig.AddComponent<CameraAnimationEventHandler>();

        // Buttons come before the StateManager, so their Start shows Off before it sets their states.
        Button3D next = Button("Next Button"), previous = Button("Previous Button"), restart = Button("Restart Button");
        // The restart button starts inactive, so Camera-style picking through Physics.Raycast
        // skips it.
        restart.gameObject.SetActive(false);
        Clickable("Fullscreen Button", "Fullscreen Button");

        GameObject managers = new GameObject("Managers");
        InputManager input = managers.AddComponent<InputManager>();
        input.cam = camera;
        input.animator = cameraAnimator;
        StateManager manager = managers.AddComponent<StateManager>();
        manager.simulationID = simulationID;
        manager.inputManager = input;
        manager.nextButton = next;
        manager.previousButton = previous;
        manager.restartButton = restart;
        manager.instructionText = new GameObject("Instruction Text").AddComponent<TextMesh>();
        manager.leak = new GameObject("Leak").AddComponent<ParticleSystem>();
        // GetFields returns only public fields. Fields of any other type, such as the buttons
        // assigned above, are left as they are.
        foreach (FieldInfo field in typeof(StateManager).GetFields()) {
            if (field.FieldType == typeof(GameObject))
                field.SetValue(manager, Part(field.Name));
            else if (field.FieldType == typeof(Texture2D))
                field.SetValue(manager, Placeholder(field.Name));
            else if (field.FieldType == typeof(Material))
                field.SetValue(manager, new Material { name = field.Name });
        }
        // This has to run after the loop, which is what fills inverterPlate. While the plate is
        // inactive, the child bolt is not activeInHierarchy either, so Raycast skips it. Moving
        // the plate does not move the bolt.
        Clickable("InverterPlate_Bolt", "Bolt").transform.parent = manager.inverterPlate.transform;

        // The scene's other components. None has a collider, so none stands in the way of a click.
        GameObject orbitCamera = new GameObject("Orbit Camera");
        orbitCamera.AddComponent<Camera>();
        // trunk is one of the GameObject fields that the reflection loop filled.
        orbitCamera.AddComponent<MouseOrbit>().target = manager.trunk.transform;
        GameObject backdrop = Shown(new GameObject("Backdrop"));
        // At z = 9 the backdrop lies behind the grid at z = 5, yet still inside the 10-unit cast.
        backdrop.transform.position = new Vector3(0f, 0f, 9f);
        // A 1920 by 1080 picture, which DynamicAspectRatio scales to the view's size at its depth.
        backdrop.transform.localScale = new Vector3(1920f, 1080f, 1f);
        backdrop.AddComponent<DynamicAspectRatio>().mainCamera = camera;
        HideUntil hideUntil = Shown(new GameObject("HideUntil")).AddComponent<HideUntil>();
        hideUntil.inputManager = input;
        hideUntil.stateToHideOn = "Static Camera 8";
        hideUntil.stateToShowOn = "Static Camera 4";
        GameObject resetAnimation = new GameObject("ResetAnimation");
        resetAnimation.AddComponent<Animator>();
        ResetAnimation reset = resetAnimation.AddComponent<ResetAnimation>();
        reset.inputManager = input;
        reset.stateToRestOn = "Static Camera 4";
        reset.animationName = "Idle";
        Shown(new GameObject("HighlightLerp")).AddComponent<HighlightLerp>();
        new GameObject("Cursor3D").AddComponent<Cursor3D>();
    }
}
