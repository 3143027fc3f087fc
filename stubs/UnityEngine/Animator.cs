// Stand-in for UnityEngine (Unity engine), headless: Animator playing named states with parameters, triggers and animation events.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType
    {
        Float = 1,
        Int = 3,
        Bool = 4,
        Trigger = 9
    }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public AnimatorControllerParameterType type { get; set; }
        public float defaultFloat { get; set; }
        public int defaultInt { get; set; }
        public bool defaultBool { get; set; }

        public int nameHash
        {
            get { return Animator.StringToHash(name); }
        }
    }

    /// <summary>What an animation event passes to its function.</summary>
    public sealed class AnimationEvent
    {
        /// <summary>
        /// Unity's AnimationEvent also carries an object reference parameter and the state and clip
        /// info of the animator that fired it, but this one holds only these five values.
        /// </summary>
        public string functionName { get; set; }
        public string stringParameter { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public float time { get; set; }
    }

    /// <summary>
    /// Only the short name hash and normalized time are kept here, whereas Unity's struct also
    /// gives fullPathHash, length, loop and IsName.
    /// </summary>
    public struct AnimatorStateInfo
    {
        internal int m_iShortNameHash;
        internal float m_fNormalizedTime;

        public int shortNameHash
        {
            get { return m_iShortNameHash; }
        }

        public float normalizedTime
        {
            get { return m_fNormalizedTime; }
        }

    }

    /// <summary>
    /// The controller an Animator runs, read from a prefab's Animator entry: named states (length,
    /// loop, next, events), parameters, trigger transitions and the default state. Shared by clones.
    /// </summary>
    public class RuntimeAnimatorController : Object
    {
        internal sealed class State
        {
            internal string m_sName;
            internal int m_iHash;
            internal float m_fLength;
            internal bool m_bLoop;
            internal string m_sNext;
            internal readonly List<AnimationEvent> m_pEvents = new List<AnimationEvent>();
        }

        internal sealed class Transition
        {
            internal int m_iFrom;
            internal int m_iTo;
            internal int m_iTrigger;
        }

        internal readonly List<State> m_pStates = new List<State>();
        internal readonly List<AnimatorControllerParameter> m_pParameters = new List<AnimatorControllerParameter>();
        internal readonly List<Transition> m_pTransitions = new List<Transition>();
        internal string m_sDefault;

        internal State FindState(int iHash)
        {
            foreach (State s in m_pStates)
            {
                if (s.m_iHash == iHash)
                {
                    return s;
                }
            }
            return null;
        }

        internal void Read(string sKey, JsonElement value)
        {
            switch (sKey)
            {
                case "states":
                    foreach (JsonProperty p in value.EnumerateObject())
                    {
                        State s = new State();
                        s.m_sName = p.Name;
                        s.m_iHash = Animator.StringToHash(p.Name);
                        JsonElement e;
                        if (p.Value.TryGetProperty("length", out e))
                        {
                            s.m_fLength = (float)e.GetDouble();
                        }
                        if (p.Value.TryGetProperty("loop", out e))
                        {
                            s.m_bLoop = e.GetBoolean();
                        }
                        if (p.Value.TryGetProperty("next", out e))
                        {
                            s.m_sNext = e.GetString();
                        }
                        if (p.Value.TryGetProperty("events", out e))
                        {
                            foreach (JsonElement ev in e.EnumerateArray())
                            {
                                AnimationEvent a = new AnimationEvent();
                                a.time = ev.TryGetProperty("time", out e) ? (float)e.GetDouble() : 0f;
                                a.functionName = ev.GetProperty("function").GetString();
                                a.stringParameter = ev.TryGetProperty("string", out e) ? e.GetString() : null;
                                a.floatParameter = ev.TryGetProperty("float", out e) ? (float)e.GetDouble() : 0f;
                                a.intParameter = ev.TryGetProperty("int", out e) ? e.GetInt32() : 0;
                                s.m_pEvents.Add(a);
                            }
                            s.m_pEvents.Sort((x, y) => x.time.CompareTo(y.time));
                        }
                        m_pStates.Add(s);
                    }
                    break;
                case "parameters":
                    if (value.ValueKind == JsonValueKind.Object)
                    {
                        foreach (JsonProperty p in value.EnumerateObject())
                        {
                            AddParameter(p.Name, p.Value.GetString(), null);
                        }
                    }
                    else
                    {
                        foreach (JsonElement p in value.EnumerateArray())
                        {
                            JsonElement d;
                            AddParameter(p.GetProperty("name").GetString(), p.GetProperty("type").GetString(),
                                p.TryGetProperty("default", out d) ? (JsonElement?)d : null);
                        }
                    }
                    break;
                case "transitions":
                    foreach (JsonElement t in value.EnumerateArray())
                    {
                        JsonElement from;
                        Transition tr = new Transition();
                        tr.m_iFrom = t.TryGetProperty("from", out from) && from.GetString() != "Any" ? Animator.StringToHash(from.GetString()) : 0;
                        tr.m_iTo = Animator.StringToHash(t.GetProperty("to").GetString());
                        tr.m_iTrigger = Animator.StringToHash(t.GetProperty("trigger").GetString());
                        m_pTransitions.Add(tr);
                    }
                    break;
                case "default":
                    m_sDefault = value.GetString();
                    break;
                default:
                    throw new FormatException("Animator: unknown key '" + sKey + "'");
            }
        }

        private void AddParameter(string sName, string sType, JsonElement? def)
        {
            AnimatorControllerParameter p = new AnimatorControllerParameter();
            p.name = sName;
            p.type = (AnimatorControllerParameterType)Enum.Parse(typeof(AnimatorControllerParameterType), sType);
            if (def.HasValue)
            {
                switch (p.type)
                {
                    case AnimatorControllerParameterType.Float:
                        p.defaultFloat = (float)def.Value.GetDouble();
                        break;
                    case AnimatorControllerParameterType.Int:
                        p.defaultInt = def.Value.GetInt32();
                        break;
                    case AnimatorControllerParameterType.Bool:
                        p.defaultBool = def.Value.GetBoolean();
                        break;
                }
            }
            m_pParameters.Add(p);
        }
    }

    /// <summary>
    /// Plays the states of its controller. Play switches state at once; events of the current state
    /// fire when its time passes theirs (each loop again for looping states); a finished state with
    /// "next" goes on to that state. A trigger takes a transition from the current state (or "Any")
    /// naming it; if none does, a state with the trigger's name is played; otherwise it stays set
    /// until consumed or reset. Transitions take no time, so the next state info is always empty.
    /// Disabling the object resets the animator to its default state and parameters, as Unity does.
    /// </summary>
    public sealed class Animator : Behaviour
    {
        [SerializeField]
        private RuntimeAnimatorController m_Controller;
        private bool m_bInit;
        private RuntimeAnimatorController.State m_pState;
        private int m_iStateHash;
        private float m_fStateTime;
        private float m_fPrevTime;
        private int m_iPlayVersion;
        private readonly Dictionary<int, float> m_pFloats = new Dictionary<int, float>();
        private readonly Dictionary<int, int> m_pInts = new Dictionary<int, int>();
        private readonly Dictionary<int, bool> m_pBools = new Dictionary<int, bool>();
        private readonly HashSet<int> m_pTriggers = new HashSet<int>();

        /// <summary>Any stable hash (FNV-1a of the UTF-8 name); never 0 for a non-empty name.</summary>
        public static int StringToHash(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return 0;
            }
            uint h = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                h ^= b;
                h *= 16777619;
            }
            return h == 0 ? 1 : (int)h;
        }

        private void EnsureInit()
        {
            if (m_bInit)
            {
                return;
            }
            m_bInit = true;
            m_pFloats.Clear();
            m_pInts.Clear();
            m_pBools.Clear();
            m_pTriggers.Clear();
            m_pState = null;
            m_iStateHash = 0;
            if (m_Controller == null)
            {
                return;
            }
            foreach (AnimatorControllerParameter p in m_Controller.m_pParameters)
            {
                switch (p.type)
                {
                    case AnimatorControllerParameterType.Float:
                        m_pFloats[p.nameHash] = p.defaultFloat;
                        break;
                    case AnimatorControllerParameterType.Int:
                        m_pInts[p.nameHash] = p.defaultInt;
                        break;
                    case AnimatorControllerParameterType.Bool:
                        m_pBools[p.nameHash] = p.defaultBool;
                        break;
                }
            }
            string sDefault = m_Controller.m_sDefault;
            if (sDefault == null && m_Controller.m_pStates.Count > 0)
            {
                sDefault = m_Controller.m_pStates[0].m_sName;
            }
            if (sDefault != null)
            {
                Enter(m_Controller.FindState(StringToHash(sDefault)), StringToHash(sDefault));
            }
        }

        private void Enter(RuntimeAnimatorController.State state, int iHash)
        {
            m_pState = state;
            m_iStateHash = iHash;
            m_fStateTime = 0f;
            m_fPrevTime = -1f;
            m_iPlayVersion++;
        }

        internal override void EngineOnDisable()
        {
            m_bInit = false;
        }

        public AnimatorControllerParameter[] parameters
        {
            get
            {
                if (m_Controller == null)
                {
                    return new AnimatorControllerParameter[0];
                }
                return m_Controller.m_pParameters.ToArray();
            }
        }

        public void Play(string stateName)
        {
            Play(StringToHash(stateName));
        }

        /// <summary>Switches to the state at once, from its start; an unknown state is a warning.</summary>
        public void Play(int stateNameHash)
        {
            EnsureInit();
            RuntimeAnimatorController.State s = m_Controller == null ? null : m_Controller.FindState(stateNameHash);
            if (s == null)
            {
                Debug.LogWarning("Animator.GotoState: State could not be found (" + name + ")");
                return;
            }
            // Unity applies Play at the animator's next update, so its current state info still
            // shows the old state until then, but here the state and its info change before Play
            // returns.
            Enter(s, stateNameHash);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            EnsureInit();
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.m_iShortNameHash = m_iStateHash;
            if (m_pState != null)
            {
                // A looping state's time is wrapped back into its length, so this stays between 0
                // and 1. For example, a 2-second loop that has run for 5 seconds reports 0.5,
                // whereas Unity's normalizedTime keeps counting loops and would give 2.5.
                info.m_fNormalizedTime = m_pState.m_fLength > 0f ? m_fStateTime / m_pState.m_fLength : 1f;
            }
            return info;
        }

        /// <summary>Always empty (hash 0): transitions take no time here.</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            EnsureInit();
            return new AnimatorStateInfo();
        }

        // ---- parameters ----

        public void SetFloat(string name, float value)
        {
            SetFloat(StringToHash(name), value);
        }

        public void SetFloat(int id, float value)
        {
            EnsureInit();
            // Any id is stored, even one the controller never declares, whereas Unity warns that
            // the parameter does not exist and keeps nothing.
            m_pFloats[id] = value;
        }

        public float GetFloat(string name)
        {
            return GetFloat(StringToHash(name));
        }

        public float GetFloat(int id)
        {
            EnsureInit();
            float f;
            return m_pFloats.TryGetValue(id, out f) ? f : 0f;
        }

        public void SetTrigger(string name)
        {
            SetTrigger(StringToHash(name));
        }

        public void SetTrigger(int id)
        {
            EnsureInit();
            // A trigger is kept whether or not the controller declares it, whereas Unity warns
            // about an unknown parameter and ignores it.
            m_pTriggers.Add(id);
        }

        public void ResetTrigger(string name)
        {
            ResetTrigger(StringToHash(name));
        }

        public void ResetTrigger(int id)
        {
            EnsureInit();
            m_pTriggers.Remove(id);
        }

        // ---- update ----

        private void TakeTriggers()
        {
            if (m_pTriggers.Count == 0 || m_Controller == null)
            {
                return;
            }
            foreach (RuntimeAnimatorController.Transition t in m_Controller.m_pTransitions)
            {
                if ((t.m_iFrom == 0 || t.m_iFrom == m_iStateHash) && m_pTriggers.Contains(t.m_iTrigger))
                {
                    m_pTriggers.Remove(t.m_iTrigger);
                    RuntimeAnimatorController.State to = m_Controller.FindState(t.m_iTo);
                    if (to != null)
                    {
                        Enter(to, t.m_iTo);
                    }
                    return;
                }
            }
            foreach (int iTrigger in m_pTriggers)
            {
                RuntimeAnimatorController.State s = m_Controller.FindState(iTrigger);
                if (s != null)
                {
                    m_pTriggers.Remove(iTrigger);
                    Enter(s, iTrigger);
                    return;
                }
            }
        }

        internal override void EngineUpdate(float fDeltaTime)
        {
            EnsureInit();
            TakeTriggers();
            if (m_pState == null)
            {
                return;
            }
            RuntimeAnimatorController.State state = m_pState;
            int iVersion = m_iPlayVersion;
            float fFrom = m_fPrevTime;
            // Time advances by the raw delta, with no Animator.speed or per-state speed, both of
            // which scale it in Unity.
            float fTo = m_fStateTime + fDeltaTime;
            if (state.m_bLoop && state.m_fLength > 0f)
            {
                while (fTo > state.m_fLength)
                {
                    if (!FireEvents(state, fFrom, state.m_fLength, iVersion))
                    {
                        return;
                    }
                    fTo -= state.m_fLength;
                    fFrom = -1f;
                }
                if (!FireEvents(state, fFrom, fTo, iVersion))
                {
                    return;
                }
                m_fStateTime = fTo;
                m_fPrevTime = fTo;
                return;
            }
            // A non-looping state's time stops at its length, so its normalizedTime holds at 1,
            // whereas in Unity it keeps growing past 1 while a finished non-looping state stays
            // current.
            float fEnd = Math.Min(fTo, state.m_fLength);
            if (!FireEvents(state, fFrom, fEnd, iVersion))
            {
                return;
            }
            m_fStateTime = fEnd;
            m_fPrevTime = fEnd;
            if (fTo >= state.m_fLength && state.m_sNext != null)
            {
                int iNext = StringToHash(state.m_sNext);
                RuntimeAnimatorController.State next = m_Controller.FindState(iNext);
                if (next != null)
                {
                    Enter(next, iNext);
                }
            }
        }

        /// <summary>Fires the events with time in (fFrom, fTo]; false if one of them changed the state.</summary>
        private bool FireEvents(RuntimeAnimatorController.State state, float fFrom, float fTo, int iVersion)
        {
            foreach (AnimationEvent ev in state.m_pEvents)
            {
                if (ev.time > fFrom && ev.time <= fTo + 1e-5f)
                {
                    bool bReceived = false;
                    foreach (Component c in gameObject.m_pComponents.ToArray())
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb != null && !mb.m_bDestroyed && Engine.HasMessage(mb, ev.functionName))
                        {
                            bReceived = true;
                            Engine.CallMessage(mb, ev.functionName, ev);
                        }
                    }
                    if (!bReceived)
                    {
                        Debug.LogError("AnimationEvent '" + ev.functionName + "' on animation '" + state.m_sName + "' has no receiver! (" + name + ")");
                    }
                    if (iVersion != m_iPlayVersion || m_bDestroyed || !m_bInit)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        internal override bool ReadPrefabKey(string sKey, JsonElement value)
        {
            if (sKey != "states" && sKey != "parameters" && sKey != "transitions" && sKey != "default")
            {
                return false;
            }
            if (m_Controller == null)
            {
                m_Controller = new RuntimeAnimatorController();
                m_Controller.name = name;
            }
            m_Controller.Read(sKey, value);
            return true;
        }
    }
}
