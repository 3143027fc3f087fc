// The engine's input and screen, as text: one command a line (DESIGN.md "start/ and input").
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Start
{
    /// <summary>
    /// Runs one command line, writing what it shows (or why it could not act) to a writer:
    ///   click PATH            a Button's onClick, if it is active and interactable
    ///   type PATH TEXT        types TEXT (the rest of the line) into an InputField
    ///   key K                 Input.GetKeyDown(K) for one frame (KeyCode name, a letter or a digit)
    ///   joystick PATH X Y     holds an ETCJoystick at axis (X, Y), each in -1..1
    ///   release PATH          lets go of an ETCJoystick
    ///   press PATH            an ETCButton down and up
    ///   wait SECONDS          runs frames for that much simulated time
    ///   show [PATH]           prints the active hierarchy under PATH (every root when omitted)
    ///   quit                  ends the run
    /// PATH is object names from a root, e.g. UIRoot/LoginPanel/Login; one with spaces is quoted
    /// ("Main Camera"). Empty lines and lines starting with # do nothing. Every command but show
    /// and quit runs FramesPerCommand frames after it, so that its effects show.
    /// </summary>
    public static class Commands
    {
        public const int FramesPerCommand = 5;

        /// <summary>Runs the line; false when it was quit.</summary>
        public static bool Run(string sLine, TextWriter pOut)
        {
            string sRest = sLine == null ? string.Empty : sLine.Trim();
            if (sRest.Length == 0 || sRest.StartsWith("#"))
            {
                return true;
            }
            string sCommand = NextToken(ref sRest).ToLowerInvariant();
            string sError = null;
            switch (sCommand)
            {
                case "quit":
                case "exit":
                    return false;
                case "show":
                    pOut.Write(EngineHost.Show(sRest.Length == 0 ? null : NextToken(ref sRest)));
                    return true;
                case "click":
                    EngineHost.Click(NeedPath(ref sRest), out sError);
                    break;
                case "type":
                    {
                        string sPath = NeedPath(ref sRest);
                        EngineHost.Type(sPath, Unquote(sRest), out sError);
                        break;
                    }
                case "key":
                    {
                        KeyCode eKey;
                        if (!TryParseKey(sRest, out eKey))
                        {
                            sError = "unknown key '" + sRest + "'";
                            break;
                        }
                        EngineHost.SetKeyDown(eKey);
                        break;
                    }
                case "joystick":
                    {
                        string sPath = NeedPath(ref sRest);
                        float fX;
                        float fY;
                        if (!TryParseFloat(NextToken(ref sRest), out fX) || !TryParseFloat(NextToken(ref sRest), out fY))
                        {
                            sError = "usage: joystick PATH X Y";
                            break;
                        }
                        ETCJoystick pJoystick = FindComponent<ETCJoystick>(sPath, out sError);
                        if (pJoystick != null && !pJoystick.SimulateMove(new Vector2(fX, fY)))
                        {
                            sError = sPath + " is not active";
                        }
                        break;
                    }
                case "release":
                    {
                        string sPath = NeedPath(ref sRest);
                        ETCJoystick pJoystick = FindComponent<ETCJoystick>(sPath, out sError);
                        if (pJoystick != null && !pJoystick.SimulateRelease())
                        {
                            sError = sPath + " is not held";
                        }
                        break;
                    }
                case "press":
                    {
                        string sPath = NeedPath(ref sRest);
                        ETCButton pButton = FindComponent<ETCButton>(sPath, out sError);
                        if (pButton != null && !pButton.SimulatePress())
                        {
                            sError = sPath + " is not active";
                        }
                        break;
                    }
                case "wait":
                    {
                        float fSeconds;
                        if (!TryParseFloat(NextToken(ref sRest), out fSeconds) || fSeconds < 0f)
                        {
                            sError = "usage: wait SECONDS";
                            break;
                        }
                        EngineHost.RunSeconds(fSeconds);
                        return true;
                    }
                default:
                    pOut.WriteLine("unknown command '" + sCommand + "' (click, type, key, joystick, release, press, wait, show, quit)");
                    return true;
            }
            if (sError != null)
            {
                pOut.WriteLine(sError);
            }
            EngineHost.RunFrames(FramesPerCommand);
            return true;
        }

        private static string NeedPath(ref string sRest)
        {
            return NextToken(ref sRest);
        }

        private static T FindComponent<T>(string sPath, out string sError) where T : Component
        {
            GameObject pObject = EngineHost.Find(sPath);
            T pComponent = pObject == null ? null : pObject.GetComponent<T>();
            if (pComponent == null)
            {
                sError = pObject == null ? "no object at " + sPath : "no " + typeof(T).Name + " at " + sPath;
                return null;
            }
            sError = null;
            return pComponent;
        }

        /// <summary>Takes the first word (or "quoted words") off sRest.</summary>
        private static string NextToken(ref string sRest)
        {
            sRest = sRest.TrimStart();
            if (sRest.Length == 0)
            {
                return string.Empty;
            }
            int iEnd;
            string sToken;
            if (sRest[0] == '"')
            {
                iEnd = sRest.IndexOf('"', 1);
                if (iEnd < 0)
                {
                    iEnd = sRest.Length;
                }
                sToken = sRest.Substring(1, iEnd - 1);
                iEnd = Math.Min(iEnd + 1, sRest.Length);
            }
            else
            {
                iEnd = 0;
                while (iEnd < sRest.Length && !char.IsWhiteSpace(sRest[iEnd]))
                {
                    iEnd++;
                }
                sToken = sRest.Substring(0, iEnd);
            }
            sRest = sRest.Substring(iEnd).TrimStart();
            return sToken;
        }

        private static string Unquote(string s)
        {
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
            {
                return s.Substring(1, s.Length - 2);
            }
            return s;
        }

        private static bool TryParseFloat(string s, out float f)
        {
            return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
        }

        private static bool TryParseKey(string s, out KeyCode eKey)
        {
            s = s.Trim();
            if (s.Length == 1 && char.IsDigit(s[0]))
            {
                s = "Alpha" + s;
            }
            int iNumber;
            if (s.Length == 0 || int.TryParse(s, out iNumber))
            {
                eKey = KeyCode.None;
                return false;
            }
            return Enum.TryParse(s, true, out eKey) && eKey != KeyCode.None;
        }
    }
}
