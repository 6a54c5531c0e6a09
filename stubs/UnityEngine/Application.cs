// Stand-in for the Unity engine: Application, Screen, Cursor, Time and Debug, as plain state that
// the host sets and reads; and the attributes that src/ puts on its classes.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static string loadedLevelName = "";

        /// <summary>The level that LoadLevel asked for, which the host loads at the end of the frame.</summary>
        public static string levelToLoad;

        public static void LoadLevel(string name) { levelToLoad = name; }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        public static bool fullScreen;
    }

    public enum CursorMode
    {
        ForceSoftware
    }

    public static class Cursor
    {
        /// <summary>The texture last set; null for the system cursor.</summary>
        public static Texture2D current { get; private set; }

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { current = texture; }
    }

    public static class Time
    {
        /// <summary>Seconds since the start; the host advances it a step each frame.</summary>
        public static float time;
    }

    public static class Debug
    {
        /// <summary>Nothing is drawn.</summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredType) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}
