// Stand-in for UnityEngine's immediate-mode GUI (GUI, GUISkin, GUIStyle, GUIUtility): draws nothing;
// GUI.Button answers a click: pressed and released over it.
namespace UnityEngine
{
    public class GUIStyle { }
    public class GUISkin : Object
    {
        public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];
    }
    public static class GUI
    {
        public static GUISkin skin { get; set; }
        internal static Vector2 scale, offset; // GUI.matrix as scale then translate
        static int usedFrame;
        static Rect? hot; // the button the mouse went down on
        static GUI() { Clear(); Engine.onReset += Clear; }
        static void Clear() { skin = new GUISkin(); scale = Vector2.one; offset = Vector2.zero; usedFrame = -1; hot = null; }

        // As the engine: the mouse going down over a button makes it hot, and the button answers true when
        // the mouse goes up over it again (screen y flipped, then through the inverse of the GUI matrix).
        // The first button under the event takes it.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            bool down = Input.GetMouseButtonDown(0), up = Input.GetMouseButtonUp(0);
            if (!(down || up) || usedFrame == Time.frameCount) return false;
            Vector3 m = Input.mousePosition;
            var p = new Vector2((m.x - offset.x) / scale.x, (Screen.height - m.y - offset.y) / scale.y);
            if (!position.Contains(p)) return false;
            usedFrame = Time.frameCount;
            if (down) { hot = position; return false; }
            bool click = hot is Rect h && h.x == position.x && h.y == position.y && h.width == position.width && h.height == position.height;
            hot = null;
            return click;
        }
        public static void Box(Rect position, string text, GUIStyle style) { }
    }
    public static class GUIUtility
    {
        // Sets the GUI matrix to a scale around the pivot (the scripts call it once at the top of OnGUI).
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot)
        {
            GUI.scale = scale;
            GUI.offset = new Vector2(pivot.x * (1 - scale.x), pivot.y * (1 - scale.y));
        }
    }
}
