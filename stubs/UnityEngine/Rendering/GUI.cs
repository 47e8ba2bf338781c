// Stand-in for UnityEngine's immediate-mode GUI (GUI, GUILayout, GUIStyle, Event): OnGUI is never sent, as nothing is drawn; called
// anyway, a button is not pressed and a field keeps its text.
namespace UnityEngine
{
    public sealed class GUIStyle
    {
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { fontSize = other.fontSize; }
        public int fontSize { get; set; }
    }

    public sealed class GUISkin
    {
        public GUIStyle label { get; } = new GUIStyle();
        public GUIStyle textField { get; } = new GUIStyle();
        public GUIStyle textArea { get; } = new GUIStyle();
    }

    public sealed class GUILayoutOption { }

    public sealed class Event
    {
        /// <summary>
        /// This stub keeps one shared event whose keyCode is always None, while in Unity this is
        /// the event currently being processed.
        /// </summary>
        public static Event current { get; } = new Event();
        public KeyCode keyCode { get { return KeyCode.None; } }
    }

    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static GUISkin skin { get; } = new GUISkin();
        public static bool Button(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
        public static string TextField(Rect position, string text) { return text; }
        public static string TextArea(Rect position, string text) { return text; }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
        public static GUILayoutOption MaxWidth(float maxWidth) { return new GUILayoutOption(); }
        public static GUILayoutOption MinHeight(float minHeight) { return new GUILayoutOption(); }
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static string TextField(string text, params GUILayoutOption[] options) { return text; }
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) { return text; }
        public static string TextArea(string text, params GUILayoutOption[] options) { return text; }
        public static void Space(float pixels) { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        /// <summary>
        /// The scroll position comes back unchanged; in Unity it reflects any scrolling the user
        /// has done.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
    }
}
