// Stand-in for UnityEngine.Input, Touch and KeyCode: there is no keyboard, so no key is down; the mouse is the device's, which
// only a host or test moves and presses (SetMouse), as a player's hand would; the touch screen holds the fingers a host or test
// puts on it (SetTouches), none at first.
namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        static Vector3 s_mousePosition;
        static readonly bool[] s_mouseButtons = new bool[3];
        /// <summary>The device's mouse: moves it to position and holds button down or lets it go (a host's or test's hand).</summary>
        public static void SetMouse(Vector3 position, int button, bool down) { s_mousePosition = position; s_mouseButtons[button] = down; }
        public static bool GetMouseButton(int button) { return button >= 0 && button < s_mouseButtons.Length && s_mouseButtons[button]; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static Vector3 mousePosition { get { return s_mousePosition; } }
        static Touch[] s_touches = new Touch[0];
        static Input() { EngineHost.onReset += () => s_touches = new Touch[0]; }
        /// <summary>The fingers on the screen from now on, as a device reports them each frame (none: every finger lifted).</summary>
        public static void SetTouches(params Touch[] touches) { s_touches = touches ?? new Touch[0]; }
        public static int touchCount { get { return s_touches.Length; } }
        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= s_touches.Length) throw new System.ArgumentException("Index out of bounds.");
            return s_touches[index];
        }
        public static bool multiTouchEnabled { get; set; } = true;
    }
}
