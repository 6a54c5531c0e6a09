// Stand-in for the Unity engine: Input, as plain state that the host sets before each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly bool[] held = new bool[3], pressed = new bool[3], released = new bool[3];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }

        /// <summary>The touches of this frame, the first one first.</summary>
        public static readonly List<Touch> touches = new List<Touch>();

        public static int touchCount { get { return touches.Count; } }

        public static Touch GetTouch(int index) { return touches[index]; }

        /// <summary>
        /// Sets a mouse button for this frame: going down makes GetMouseButtonDown true for this frame
        /// only, coming up likewise GetMouseButtonUp. Called once a frame.
        /// </summary>
        public static void SetMouseButton(int button, bool down)
        {
            pressed[button] = down && !held[button];
            released[button] = !down && held[button];
            held[button] = down;
        }

        public static bool GetMouseButton(int button) { return held[button]; }
        public static bool GetMouseButtonDown(int button) { return pressed[button]; }
        public static bool GetMouseButtonUp(int button) { return released[button]; }

        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }
    }
}
