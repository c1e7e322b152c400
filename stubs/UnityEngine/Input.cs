// Stand-in for UnityEngine's Input (mouse, touches, keys the host sets for the next frame; Down/Up
// against the previous frame), Touch, KeyCode, Screen and Debug (lines go to Engine.Log).
using System.Collections.Generic;
namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None = 0, E = 101, R = 114, UpArrow = 273, DownArrow = 274, LeftShift = 304, LeftCommand = 310 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Vector3 mouse;
        static bool[] held = new bool[3], before = new bool[3];
        static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
        static Touch[] touchList = new Touch[0];

        // ---- host setters ----
        public static void SetMouse(Vector3 position, bool leftHeld) { mouse = position; held[0] = leftHeld; }
        public static void SetKey(KeyCode key, bool isHeld) { if (isHeld) keys.Add(key); else keys.Remove(key); }
        public static void SetTouches(params Touch[] touches) => touchList = touches;
        internal static void EndFrame() { held.CopyTo(before, 0); keysBefore = new HashSet<KeyCode>(keys); }
        internal static void Clear()
        {
            mouse = Vector3.zero; held = new bool[3]; before = new bool[3]; keys.Clear(); keysBefore.Clear();
            touchList = new Touch[0];
        }

        public static Vector3 mousePosition => mouse;
        /// <summary>
        /// The host sets only button 0 through SetMouse, so buttons 1 and 2 always read as not held
        /// here, unlike Unity, where they follow the real mouse.
        /// </summary>
        public static bool GetMouseButton(int button) => held[button];
        public static bool GetMouseButtonDown(int button) => held[button] && !before[button];
        public static bool GetMouseButtonUp(int button) => !held[button] && before[button];
        public static int touchCount => touchList.Length;
        public static Touch GetTouch(int index) => touchList[index];
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// Unlike Unity's Input, this stub has no GetKeyUp.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !keysBefore.Contains(key);
        // The host moves no axis (the scripts read one only on the editor's keyboard path).
        public static float GetAxis(string axisName) => 0;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1136;
        public static int height { get; set; } = 640;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Record(message?.ToString() ?? "Null");
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }
}
