// Stand-in for UnityEngine (Unity engine), headless: the host API that start/ and tests drive the engine with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// What the player/editor would do: register scene set-ups, load scenes, run frames, feed input,
    /// find objects by path, click buttons, type into input fields and print the active hierarchy.
    /// </summary>
    public static class EngineHost
    {
        private static string s_sDataDirectory = AppContext.BaseDirectory;

        /// <summary>Folder that Resources.Load reads (default: "Resources" beside the program).</summary>
        public static string ResourcesRoot { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>Folder of the PlayerPrefs file (default: beside the program).</summary>
        public static string DataDirectory
        {
            get { return s_sDataDirectory; }
            set
            {
                s_sDataDirectory = value;
                PlayerPrefs.Reload();
            }
        }

        /// <summary>The fixed frame step, in seconds (default 1/30).</summary>
        public static float DeltaTime
        {
            get { return Time.deltaTime; }
            set { Time.SetDeltaTime(value); }
        }

        public static RuntimePlatform Platform
        {
            get { return Application.s_ePlatform; }
            set { Application.s_ePlatform = value; }
        }

        public static NetworkReachability InternetReachability
        {
            get { return Application.s_eReachability; }
            set { Application.s_eReachability = value; }
        }

        /// <summary>Overrides Application.systemLanguage (null: from the process culture).</summary>
        public static SystemLanguage? Language
        {
            get { return Application.s_eLanguageOverride; }
            set { Application.s_eLanguageOverride = value; }
        }

        /// <summary>Exceptions thrown by game code inside the frame loop (logged and swallowed, as Unity does).</summary>
        public static int ExceptionCount
        {
            get { return Engine.ExceptionCount; }
        }

        public static Exception LastException
        {
            get { return Engine.LastException; }
        }

        /// <summary>Every Debug.Log* line (type, message), besides standard error.</summary>
        public static event Action<LogType, string> LogMessage;

        internal static void RaiseLog(LogType type, string sMessage)
        {
            Action<LogType, string> handler = LogMessage;
            if (handler != null)
            {
                handler(type, sMessage);
            }
        }

        /// <summary>Destroys every object and forgets scenes, time, input, loaded resources and exception counts; Random restarts from its default seed.</summary>
        public static void Reset()
        {
            Engine.Reset();
        }

        /// <summary>
        /// The navmesh of the scene being set up: a floor rectangle in x (x, width) and z (y,
        /// height) at height 0 that agents stay on. A scene load clears it; null: no navmesh.
        /// </summary>
        public static Rect? NavMeshArea
        {
            get { return UnityEngine.AI.NavMeshAgent.s_pArea; }
            set { UnityEngine.AI.NavMeshAgent.s_pArea = value; }
        }

        public static void RegisterScene(int index, Action setUp)
        {
            Engine.s_pScenes[index] = setUp;
        }

        /// <summary>Loads a scene at once (boot): destroys what is not DontDestroyOnLoad and runs the set-up.</summary>
        public static void LoadScene(int index)
        {
            Engine.RequestScene(index);
            MainThread.Run(() => Engine.LoadSceneNow(index));
        }

        public static int ActiveScene
        {
            get { return Engine.s_iActiveScene; }
        }

        public static void Step()
        {
            Engine.Step();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Engine.Step();
            }
        }

        /// <summary>Runs as many frames as cover the given simulated seconds (at least one for a positive time).</summary>
        public static void RunSeconds(float seconds)
        {
            int iFrames = (int)Math.Ceiling(seconds / Time.deltaTime - 1e-4);
            RunFrames(Math.Max(iFrames, seconds > 0f ? 1 : 0));
        }

        /// <summary>Input.GetKeyDown/GetKey are true for the next frame, GetKeyUp the frame after.</summary>
        public static void SetKeyDown(KeyCode key)
        {
            Input.PressKey(key);
        }

        public static void SetAxis(string axisName, float value)
        {
            Input.s_pAxes[axisName] = value;
        }

        /// <summary>Input.touches / touchCount for the next frame only.</summary>
        public static void SetTouches(params Touch[] touches)
        {
            Input.s_pTouches = (Touch[])touches.Clone();
        }

        /// <summary>Input.mousePosition and Input.GetMouseButton(button), kept until changed.</summary>
        public static void SetMouse(Vector3 position, int button, bool pressed)
        {
            Input.s_vMousePosition = position;
            if (pressed)
            {
                Input.s_pMouseButtons.Add(button);
            }
            else
            {
                Input.s_pMouseButtons.Remove(button);
            }
        }

        public static IList<GameObject> Roots()
        {
            return Engine.RootObjects();
        }

        /// <summary>
        /// The object at "Root/Child/..." (first segment a root object's name, active ones first), active
        /// or not; null if none.
        /// </summary>
        public static GameObject Find(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            string sPath = path.Trim('/');
            int iSlash = sPath.IndexOf('/');
            string sRoot = iSlash < 0 ? sPath : sPath.Substring(0, iSlash);
            GameObject fallback = null;
            foreach (GameObject root in Engine.RootObjects())
            {
                if (root.name != sRoot)
                {
                    continue;
                }
                Transform t = iSlash < 0 ? root.transform : FindAny(root.transform, sPath.Substring(iSlash + 1).Split('/'), 0);
                if (t == null)
                {
                    continue;
                }
                if (t.gameObject.activeInHierarchy)
                {
                    return t.gameObject;
                }
                if (fallback == null)
                {
                    fallback = t.gameObject;
                }
            }
            return fallback;
        }

        private static Transform FindAny(Transform t, string[] parts, int i)
        {
            if (i == parts.Length)
            {
                return t;
            }
            Transform fallback = null;
            foreach (Transform child in t.m_pChildren)
            {
                if (child.name != parts[i])
                {
                    continue;
                }
                Transform found = FindAny(child, parts, i + 1);
                if (found != null && found.gameObject.activeInHierarchy)
                {
                    return found;
                }
                if (fallback == null)
                {
                    fallback = found;
                }
            }
            return fallback;
        }

        /// <summary>A Button's onClick, if it is active and interactable; otherwise false and the reason.</summary>
        public static bool Click(string path, out string error)
        {
            GameObject go = Find(path);
            Button button = go == null ? null : go.GetComponent<Button>();
            if (button == null)
            {
                error = go == null ? "no object at " + path : "no Button at " + path;
                return false;
            }
            if (!button.isActiveAndEnabled)
            {
                error = path + " is not active";
                return false;
            }
            if (!button.interactable)
            {
                error = path + " is not interactable";
                return false;
            }
            error = null;
            try
            {
                MainThread.Run(() => button.Press());
            }
            catch (Exception e)
            {
                Engine.ReportException(e);
            }
            return true;
        }

        /// <summary>Types into an InputField (text, onValueChanged, onEndEdit); false and the reason if it can't.</summary>
        public static bool Type(string path, string text, out string error)
        {
            GameObject go = Find(path);
            InputField field = go == null ? null : go.GetComponent<InputField>();
            if (field == null)
            {
                error = go == null ? "no object at " + path : "no InputField at " + path;
                return false;
            }
            if (!field.IsInteractable())
            {
                error = path + " is not active or not interactable";
                return false;
            }
            error = null;
            try
            {
                MainThread.Run(() => field.Type(text));
            }
            catch (Exception e)
            {
                Engine.ReportException(e);
            }
            return true;
        }

        /// <summary>
        /// The active hierarchy under path (all active roots when null), one object a line, indented two
        /// spaces a level: name, then each Text's text in quotes, each Image's sprite as [image "name"]
        /// and a Filled Image's fillAmount as [fill 0.25], each InputField as [input "text"], each
        /// Button as [button] or [button, not interactable].
        /// </summary>
        public static string Show(string path = null)
        {
            StringBuilder sb = new StringBuilder();
            if (string.IsNullOrEmpty(path))
            {
                foreach (GameObject root in Engine.RootObjects())
                {
                    ShowObject(root, 0, sb);
                }
            }
            else
            {
                GameObject go = Find(path);
                if (go == null)
                {
                    return "no object at " + path + Environment.NewLine;
                }
                ShowObject(go, 0, sb);
            }
            return sb.ToString();
        }

        private static string Quote(string s)
        {
            return "\"" + s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "").Replace("\"", "\\\"") + "\"";
        }

        private static void ShowObject(GameObject go, int iDepth, StringBuilder sb)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            sb.Append(' ', iDepth * 2).Append(go.name);
            foreach (Component c in go.m_pComponents)
            {
                Text text = c as Text;
                if (text != null && text.enabled)
                {
                    sb.Append(' ').Append(Quote(text.text));
                }
                InputField field = c as InputField;
                if (field != null)
                {
                    sb.Append(" [input ").Append(Quote(field.text)).Append(field.interactable ? "" : ", not interactable").Append(']');
                }
                Image image = c as Image;
                if (image != null && image.enabled && image.sprite != null)
                {
                    sb.Append(" [image ").Append(Quote(image.sprite.name)).Append(']');
                }
                if (image != null && image.enabled && image.type == Image.Type.Filled)
                {
                    sb.Append(" [fill ").Append(image.fillAmount.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).Append(']');
                }
                Button button = c as Button;
                if (button != null)
                {
                    sb.Append(button.interactable && button.enabled ? " [button]" : " [button, not interactable]");
                }
            }
            sb.Append(Environment.NewLine);
            foreach (Transform child in go.m_pTransform.m_pChildren)
            {
                ShowObject(child.m_pGameObject, iDepth + 1, sb);
            }
        }
    }
}
