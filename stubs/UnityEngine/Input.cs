// Stand-in for UnityEngine (Unity engine), headless: input fed by the host (keys for one frame, axes, touches).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        LeftShift = 304,
        LeftControl = 306,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        private static HashSet<KeyCode> s_pDown = new HashSet<KeyCode>();
        private static HashSet<KeyCode> s_pUp = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> s_pAxes = new Dictionary<string, float>();
        internal static readonly HashSet<int> s_pMouseButtons = new HashSet<int>();
        internal static Touch[] s_pTouches = new Touch[0];
        internal static Vector3 s_vMousePosition;

        /// <summary>
        /// Setting this to false changes nothing in this stub, and touches still come exactly as
        /// the host feeds them. In Unity, false limits the reported touches to one.
        /// </summary>
        public static bool multiTouchEnabled { get; set; } = true;

        /// <summary>True during the frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return s_pDown.Contains(key);
        }

        /// <summary>True during the frame after the key's down frame.</summary>
        public static bool GetKeyUp(KeyCode key)
        {
            return s_pUp.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            float f;
            // An axis the host never set gives 0 in this stub. Unity throws an ArgumentException
            // for an axis that is not set up.
            return s_pAxes.TryGetValue(axisName, out f) ? f : 0f;
        }

        public static bool GetMouseButton(int button)
        {
            return s_pMouseButtons.Contains(button);
        }

        public static Vector3 mousePosition
        {
            get { return s_vMousePosition; }
        }

        public static Touch[] touches
        {
            get { return (Touch[])s_pTouches.Clone(); }
        }

        public static int touchCount
        {
            get { return s_pTouches.Length; }
        }

        internal static void PressKey(KeyCode key)
        {
            s_pDown.Add(key);
        }

        internal static void EndFrame()
        {
            s_pUp = s_pDown;
            s_pDown = new HashSet<KeyCode>();
            s_pTouches = new Touch[0];
        }

        internal static void ResetAll()
        {
            s_pDown.Clear();
            s_pUp.Clear();
            s_pAxes.Clear();
            s_pMouseButtons.Clear();
            s_pTouches = new Touch[0];
            s_vMousePosition = Vector3.zero;
        }
    }
}
