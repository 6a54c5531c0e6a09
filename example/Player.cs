// The host: does the Unity player's part for the scripts in src/, and no more. It builds a level's
// objects, runs its frames, turns typed commands into input, and loads the level that
// Application.LoadLevel names at the end of the frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

/// <summary>
/// Keeps each level's own state, which behaviours have started and what the mouse is over, and
/// drives the engine's static state. Frame is the only place Start, Update and LateUpdate are sent.
/// </summary>
public class Player
{
    /// <summary>Seconds that Time.time advances each frame.</summary>
    public const float Step = 0.02f;

    /// <summary>
    /// Lets Send find Start, Update and the mouse messages whether a script declares them public or
    /// private.
    /// </summary>
    const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    readonly TextWriter output;
    /// <summary>
    /// A behaviour gets Start in the first frame its object is active in the hierarchy, even if it
    /// is disabled, and gets Update only after that.
    /// </summary>
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    /// <summary>
    /// The object the mouse was over last frame, so MouseMessages can tell when it changes.
    /// </summary>
    GameObject underMouse;
    /// <summary>
    /// Load sets this and Frame clears it, so Run can tell that a newly loaded level has not yet
    /// run a frame.
    /// </summary>
    bool levelNotStarted;

    public static int Main(string[] args)
    {
        // Status numbers and parsed arguments then use a dot as the decimal separator on any
        // machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Arguments are joined with spaces, so "Module 0" can be passed as two words; with no
        // arguments Splash is loaded.
        string level = args.Length > 0 ? string.Join(" ", args) : "Splash";
        if (!Levels.Exists(level)) {
            Console.WriteLine("error: no level \"" + level + "\"; the levels are Splash and Module 0 to Module 4");
            return 1;
        }
        Player player = new Player(level, Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null)
            player.Run(line);
        return 0;
    }

    /// <summary>Loads the level, runs its first frame and prints the status line.</summary>
    public Player(string level, TextWriter output)
    {
        // Input, Time, Application, Screen and Cursor keep their state in static fields, so each
        // Player resets them before loading.
        this.output = output;
        Time.time = 0f;
        Application.platform = RuntimePlatform.LinuxPlayer;
        Application.levelToLoad = null;
        Screen.fullScreen = false;
        Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
        Input.mousePosition = Vector3.zero;
        Input.touches.Clear();
        Load(level);
        Frame();
        output.WriteLine(Status());
    }

    void Load(string level)
    {
        // An unknown name from LoadLevel prints an error and leaves the current level running.
        if (!Levels.Exists(level)) {
            output.WriteLine("error: no level \"" + level + "\" to load");
            return;
        }
        // The old level's objects, behaviours, Start records and hovered object are all dropped
        // before Build, so no message reaches them afterwards.
        Level.Clear();
        started.Clear();
        underMouse = null;
        Levels.Build(level);
        Application.loadedLevelName = level;
        levelNotStarted = true;
    }

    /// <summary>
    /// One frame: Start for behaviours not yet started, the mouse messages, Update, LateUpdate, on
    /// behaviours of active objects in the order they were added; then a level load, if one was asked.
    /// </summary>
    public void Frame(bool mouseButton = false)
    {
        // This is set every frame, so click's Frame(true) then Frame() makes GetMouseButtonDown
        // true in the first frame and GetMouseButtonUp true in the second.
        Input.SetMouseButton(0, mouseButton);
        levelNotStarted = false;
        // Runs over a copy because scripts can add behaviours during the loop. Behaviours added
        // during this pass get Start next frame.
        foreach (MonoBehaviour behaviour in Level.behaviours.ToArray())
            if (behaviour.gameObject.activeInHierarchy && started.Add(behaviour))
                Send(behaviour, "Start");
        MouseMessages();
        foreach (string message in new[] { "Update", "LateUpdate" })
            foreach (MonoBehaviour behaviour in Level.behaviours.ToArray())
                if (behaviour.gameObject.activeInHierarchy && behaviour.enabled && started.Contains(behaviour))
                    Send(behaviour, message);
        // Advanced after LateUpdate, so scripts see Time.time 0 in the first frame and 0.02 in the
        // second.
        Time.time += Step;
        if (Application.levelToLoad != null) {
            string level = Application.levelToLoad;
            // Cleared before Load, so a LoadLevel made while the new level is being built survives
            // until the next frame's end.
            Application.levelToLoad = null;
            Load(level);
        }
    }

    /// <summary>OnMouseOver to the object under the mouse, OnMouseExit to the one it has left.</summary>
    void MouseMessages()
    {
        GameObject over = null;
        RaycastHit hit;
        Camera main = Camera.main;
        // With no main camera nothing counts as under the mouse, so the object last under it gets
        // OnMouseExit.
        if (main != null && Physics.Raycast(main.transform.position, main.ScreenPointToRay(Input.mousePosition).direction, out hit, 1000f))
            over = hit.collider.gameObject;
        // OnMouseExit goes only when the hovered object changes, but OnMouseOver goes every frame
        // the mouse stays over it.
        if (underMouse != null && underMouse != over)
            SendAll(underMouse, "OnMouseExit");
        underMouse = over;
        if (over != null)
            SendAll(over, "OnMouseOver");
    }

    static void SendAll(GameObject target, string message)
    {
        // Goes to every behaviour on the object, enabled or not, started or not.
        foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
            Send(behaviour, message);
    }

    static void Send(MonoBehaviour behaviour, string message)
    {
        // Only an instance method with no parameters matches; a behaviour without one is passed
        // over.
        MethodInfo method = behaviour.GetType().GetMethod(message, Methods, null, Type.EmptyTypes, null);
        if (method != null)
            Invoke(method, behaviour, null);
    }

    static void Invoke(MethodInfo method, object target, object[] arguments)
    {
        try {
            method.Invoke(target, arguments);
        } catch (TargetInvocationException e) {
            // Rethrows the script's own exception with its stack, so Run prints the script's
            // message rather than the reflection wrapper's.
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }

    /// <summary>The loaded level's object of that name, shown or hidden, or null.</summary>
    public static GameObject Find(string name) { return Level.objects.Find(o => o.name == name); }

    static GameObject Named(string name)
    {
        GameObject found = Find(name);
        if (found == null)
            throw new ArgumentException("no object named \"" + name + "\"");
        return found;
    }

    /// <summary>Runs one command line and prints the status line, or one error line.</summary>
    public void Run(string line)
    {
        // Splits on runs of spaces and tabs; a blank line prints nothing, not even a status.
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        // The words after the command, rejoined with single spaces: the object name for click,
        // touch, hover and show.
        string rest = string.Join(" ", words.Skip(1));
        try {
            switch (words[0]) {
            case "click":
                // The mouse stays at this pixel after the click, so the next frame may still send
                // OnMouseOver.
                Input.mousePosition = PointOf(Named(rest));
                Frame(true);
                Frame();
                break;
            case "touch":
                TouchOnce(Named(rest));
                break;
            case "hover":
                Input.mousePosition = PointOf(Named(rest));
                Frame();
                break;
            case "orbit":
                // The axes hold for exactly one frame; the finally resets them even when a script
                // throws.
                Input.SetAxis("Mouse X", Number(words, 1));
                Input.SetAxis("Mouse Y", Number(words, 2));
                Input.SetAxis("Mouse ScrollWheel", Number(words, 3));
                try {
                    Frame();
                } finally {
                    foreach (string axis in new[] { "Mouse X", "Mouse Y", "Mouse ScrollWheel" })
                        Input.SetAxis(axis, 0f);
                }
                break;
            case "move":
                // The last three words are the coordinates and the words before them the name:
                // move Big Cube 1 2 3 puts "Big Cube" at (1, 2, 3).
                Named(string.Join(" ", words, 1, Math.Max(0, words.Length - 4))).transform.position =
                    new Vector3(Number(words, words.Length - 3), Number(words, words.Length - 2), Number(words, words.Length - 1));
                Frame();
                break;
            case "event":
                Event(words);
                Frame();
                break;
            case "wait":
                // Runs at least one frame. The 1e-3 stops a quotient just above a whole number
                // from adding a frame: wait 0.1 runs 5 frames, and wait 0 or a negative number
                // runs 1.
                for (int frames = Math.Max(1, (int) Math.Ceiling(Number(words, 1) / Step - 1e-3)); frames > 0; frames--)
                    Frame();
                break;
            case "show":
                // Looked up before the frame, so an unknown name fails without advancing time.
                GameObject shown = Named(rest);
                Frame();
                output.WriteLine(Show(shown));
                break;
            default:
                throw new ArgumentException("no command \"" + words[0] + "\"; the commands are click, touch, hover, orbit, move, event, wait and show");
            }
            // A level loaded at the end of the command's last frame runs its first frame before the status.
            if (levelNotStarted)
                Frame();
            output.WriteLine(Status());
        } catch (Exception e) {
            output.WriteLine("error: " + e.Message);
        }
    }

    static float Number(string[] words, int index)
    {
        float value;
        // Index 0 is the command word. The message counts words from 1, so orbit with no numbers
        // reports word 2.
        if (index < 1 || index >= words.Length || !float.TryParse(words[index], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            throw new ArgumentException(words[0] + " needs a number as word " + (index + 1));
        return value;
    }

    /// <summary>The pixel at which the main camera shows the object's position.</summary>
    static Vector3 PointOf(GameObject target)
    {
        Vector3 point = Camera.main.WorldToScreenPoint(target.transform.position);
        // Drops the depth in z, leaving only the pixel for mousePosition.
        return new Vector3(point.x, point.y, 0f);
    }

    /// <summary>One first touch on an Android device: Began in one frame, Ended in the next.</summary>
    void TouchOnce(GameObject target)
    {
        // Scripts reading Application.platform see Android for these two frames; the finally
        // restores LinuxPlayer even if a frame throws.
        Application.platform = RuntimePlatform.Android;
        try {
            foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended }) {
                Input.touches.Clear();
                // Recomputed for each phase, since the Began frame may move the object or the
                // camera.
                Vector3 point = PointOf(target);
                Input.touches.Add(new Touch { position = new Vector2(point.x, point.y), phase = phase });
                Frame();
            }
        } finally {
            Input.touches.Clear();
            Application.platform = RuntimePlatform.LinuxPlayer;
        }
    }

    /// <summary>
    /// event NAME METHOD [ARG]: calls METHOD on NAME's behaviours, as an animation or UI event does.
    /// </summary>
    static void Event(string[] words)
    {
        // The last word is tried first as a method with no argument, then the word before it as a
        // method taking the last word. For event Door Open 2, it looks for object "Door Open" with
        // method 2, then object Door with Open("2").
        for (int arguments = 0; arguments <= 1 && words.Length - 2 - arguments > 0; arguments++) {
            GameObject target = Find(string.Join(" ", words, 1, words.Length - 2 - arguments));
            // Only a missing object moves on to the other split. A found object without a matching
            // method throws at once.
            if (target == null)
                continue;
            string name = words[words.Length - 1 - arguments];
            foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>()) {
                // Unlike Send, this matches public methods only, by name and parameter count. The
                // first behaviour with a match gets the call and no other does.
                MethodInfo method = behaviour.GetType().GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments);
                if (method == null)
                    continue;
                object[] values = arguments == 0 ? null : new[] { Argument(words[words.Length - 1], method.GetParameters()[0].ParameterType) };
                Invoke(method, behaviour, values);
                return;
            }
            throw new ArgumentException("\"" + target.name + "\" has no method " + name + " taking " + arguments + " argument(s)");
        }
        throw new ArgumentException("no object named \"" + string.Join(" ", words, 1, Math.Max(0, words.Length - 2)) + "\"");
    }

    static object Argument(string word, Type type)
    {
        // Enum values parse by name. Other types go through Convert in invariant culture, so a
        // word that will not convert throws and becomes an error line.
        return type.IsEnum ? Enum.Parse(type, word) : Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
    }

    static string Show(GameObject shown)
    {
        List<string> parts = new List<string> {
            shown.name + ": active " + shown.activeInHierarchy,
            "position " + shown.transform.position,
            "rotation " + shown.transform.eulerAngles,
            "scale " + shown.transform.localScale
        };
        Renderer renderer = shown.renderer;
        if (renderer != null) {
            Material material = renderer.sharedMaterial;
            parts.Add("renderer " + (renderer.enabled ? "enabled" : "disabled"));
            // Each of the material's named colours follows as its name and (r, g, b, a) value.
            parts.Add("material " + material + ", texture " + (material.mainTexture == null ? "none" : material.mainTexture.name) +
                string.Concat(material.namedColors.Select(c => ", " + c.Key + " " + c.Value)));
        }
        if (shown.camera != null)
            parts.Add("transparency sort " + shown.camera.transparencySortMode);
        Animator animator = shown.GetComponent<Animator>();
        if (animator != null)
            parts.Add("animator " + (animator.currentState ?? "no state") +
                string.Concat(animator.parameterValues.Select(p => ", " + p.Key + " " + p.Value)));
        return string.Join(" | ", parts);
    }

    /// <summary>
    /// The level; where it has a StateManager, its state, instruction, buttons, camera state and
    /// cursor; and fullscreen.
    /// </summary>
    public static string Status()
    {
        List<string> parts = new List<string> { Application.loadedLevelName };
        // Only the first StateManager in behaviour order is reported; a level without one shows
        // just its name and fullscreen.
        StateManager manager = Level.behaviours.OfType<StateManager>().FirstOrDefault();
        if (manager != null) {
            parts.Add(manager.state.ToString());
            parts.Add("\"" + manager.instructionText.text + "\"");
            parts.Add("Next " + ButtonStatus(manager.nextButton));
            parts.Add("Previous " + ButtonStatus(manager.previousButton));
            parts.Add("Restart " + ButtonStatus(manager.restartButton));
            parts.Add("camera " + manager.inputManager.animator.currentState);
            parts.Add("cursor " + (Cursor.current == null ? "none" : Cursor.current.name));
        }
        parts.Add("fullscreen " + (Screen.fullScreen ? "on" : "off"));
        return string.Join(" | ", parts);
    }

    static string ButtonStatus(Button3D button)
    {
        // A button whose object is inactive in the hierarchy still reports its state, marked
        // hidden.
        return button.GetState() + (button.gameObject.activeInHierarchy ? "" : " (hidden)");
    }
}
