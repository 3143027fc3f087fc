// Stand-in for UnityEngine (Unity engine), headless: the frame loop, MonoBehaviour lifecycle, Destroy and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's core. Lifecycle messages (Awake, OnEnable, Start, Update, LateUpdate, OnDisable,
    /// OnDestroy) are found by reflection on each MonoBehaviour, whatever their visibility.
    /// </summary>
    internal static class Engine
    {
        private sealed class PendingDestroy
        {
            internal Object m_pObject;
            internal float m_fTime;
        }

        private static readonly List<GameObject> s_pRoots = new List<GameObject>();
        private static readonly List<Behaviour> s_pBehaviours = new List<Behaviour>();
        private static readonly List<PendingDestroy> s_pPendingDestroys = new List<PendingDestroy>();
        private static readonly Dictionary<(Type, string, bool), MethodInfo> s_pMethodCache = new Dictionary<(Type, string, bool), MethodInfo>();
        internal static readonly Dictionary<int, Action> s_pScenes = new Dictionary<int, Action>();
        private static int s_iPendingScene = -1;
        private static readonly List<AsyncOperation> s_pPendingSceneOperations = new List<AsyncOperation>();
        internal static int s_iActiveScene = -1;

        internal static int ExceptionCount;
        internal static Exception LastException;

        // ---- registry ----

        internal static void Register(GameObject go)
        {
            if (!go.m_bIsAsset)
            {
                s_pRoots.Add(go);
            }
        }

        internal static void ParentChanged(GameObject go)
        {
            if (go.m_bIsAsset)
            {
                return;
            }
            s_pRoots.Remove(go);
            if (ReferenceEquals(go.m_pTransform.m_pParent, null))
            {
                s_pRoots.Add(go);
            }
        }

        internal static List<GameObject> RootObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in s_pRoots)
            {
                if (!go.m_bDestroyed)
                {
                    list.Add(go);
                }
            }
            return list;
        }

        /// <summary>All scene objects, root by root, each hierarchy in pre-order.</summary>
        internal static List<GameObject> SceneObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject root in RootObjects())
            {
                CollectSubtree(root, list);
            }
            return list;
        }

        internal static void CollectSubtree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.m_pTransform.m_pChildren.ToArray())
            {
                CollectSubtree(child.m_pGameObject, list);
            }
        }

        // ---- lifecycle ----

        internal static void ReportException(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            ExceptionCount++;
            LastException = e;
            Debug.LogException(e);
        }

        private static MethodInfo FindMethod(Type type, string sName, bool bAnyArgs)
        {
            (Type, string, bool) sKey = (type, sName, bAnyArgs);
            MethodInfo found;
            if (s_pMethodCache.TryGetValue(sKey, out found))
            {
                return found;
            }
            found = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != sName || m.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    int iParams = m.GetParameters().Length;
                    if (iParams == 0 || (bAnyArgs && iParams == 1))
                    {
                        if (found == null || iParams == 0)
                        {
                            found = m;
                        }
                    }
                }
            }
            s_pMethodCache[sKey] = found;
            return found;
        }

        internal static bool HasMessage(MonoBehaviour mb, string sName)
        {
            return FindMethod(mb.GetType(), sName, true) != null;
        }

        /// <summary>Calls a lifecycle message; exceptions are reported and swallowed as Unity does.</summary>
        internal static object CallLifecycle(MonoBehaviour mb, string sName)
        {
            MethodInfo m = FindMethod(mb.GetType(), sName, false);
            if (m == null)
            {
                return null;
            }
            try
            {
                return m.Invoke(mb, null);
            }
            catch (Exception e)
            {
                ReportException(e);
                return null;
            }
        }

        /// <summary>Calls a named method with no argument or with one argument (animation events, persistent calls).</summary>
        internal static object CallMessage(MonoBehaviour mb, string sName, object value)
        {
            MethodInfo m = FindMethod(mb.GetType(), sName, true);
            if (m == null)
            {
                return null;
            }
            try
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0)
                {
                    return m.Invoke(mb, null);
                }
                return m.Invoke(mb, new object[] { ConvertArgument(value, ps[0].ParameterType) });
            }
            catch (Exception e)
            {
                ReportException(e);
                return null;
            }
        }

        internal static object ConvertArgument(object value, Type type)
        {
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            AnimationEvent ev = value as AnimationEvent;
            if (ev != null)
            {
                if (type == typeof(string))
                {
                    return ev.stringParameter;
                }
                if (type == typeof(float))
                {
                    return ev.floatParameter;
                }
                if (type == typeof(int))
                {
                    return ev.intParameter;
                }
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsEnum && value is string)
            {
                return Enum.Parse(type, (string)value);
            }
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static void Awake(Behaviour b)
        {
            if (b.m_bAwoken)
            {
                return;
            }
            b.m_bAwoken = true;
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb != null)
            {
                CallLifecycle(mb, "Awake");
            }
        }

        private static void OnEnable(Behaviour b)
        {
            if (b.m_bOnEnableCalled || b.m_bDestroyed)
            {
                return;
            }
            b.m_bOnEnableCalled = true;
            b.EngineOnEnable();
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb != null)
            {
                CallLifecycle(mb, "OnEnable");
            }
        }

        private static void OnDisable(Behaviour b)
        {
            if (!b.m_bOnEnableCalled)
            {
                return;
            }
            b.m_bOnEnableCalled = false;
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb != null)
            {
                CallLifecycle(mb, "OnDisable");
            }
            b.EngineOnDisable();
        }

        internal static void ComponentAdded(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null || c.m_pGameObject.m_bIsAsset)
            {
                return;
            }
            s_pBehaviours.Add(b);
            if (c.m_pGameObject.activeInHierarchy)
            {
                Awake(b);
                if (b.enabled && c.m_pGameObject.activeInHierarchy)
                {
                    OnEnable(b);
                }
            }
        }

        /// <summary>Registers the behaviours of a freshly built hierarchy, then wakes those that are active.</summary>
        internal static void HierarchyCreated(GameObject root)
        {
            if (root.m_bIsAsset)
            {
                return;
            }
            List<GameObject> list = new List<GameObject>();
            CollectSubtree(root, list);
            foreach (GameObject go in list)
            {
                foreach (Component c in go.m_pComponents)
                {
                    if (c is Behaviour)
                    {
                        s_pBehaviours.Add((Behaviour)c);
                    }
                }
            }
            if (root.activeInHierarchy)
            {
                HierarchyActiveChanged(root, true);
            }
        }

        internal static void HierarchyActiveChanged(GameObject go, bool bActive)
        {
            if (go.m_bIsAsset)
            {
                return;
            }
            List<GameObject> list = new List<GameObject>();
            CollectSubtree(go, list);
            foreach (GameObject g in list)
            {
                if (g.activeInHierarchy != bActive)
                {
                    continue;
                }
                foreach (Component c in g.m_pComponents.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if (b == null || b.m_bDestroyed)
                    {
                        continue;
                    }
                    if (bActive)
                    {
                        if (!g.activeInHierarchy)
                        {
                            break;
                        }
                        Awake(b);
                        if (b.enabled && g.activeInHierarchy)
                        {
                            OnEnable(b);
                        }
                    }
                    else
                    {
                        OnDisable(b);
                        MonoBehaviour mb = b as MonoBehaviour;
                        if (mb != null)
                        {
                            mb.StopAllCoroutines();
                        }
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.m_pGameObject == null || b.m_pGameObject.m_bIsAsset || !b.m_pGameObject.activeInHierarchy)
            {
                return;
            }
            if (b.enabled)
            {
                Awake(b);
                OnEnable(b);
            }
            else
            {
                OnDisable(b);
            }
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(Object obj, float fTime)
        {
            foreach (PendingDestroy p in s_pPendingDestroys)
            {
                if (ReferenceEquals(p.m_pObject, obj))
                {
                    p.m_fTime = Math.Min(p.m_fTime, fTime);
                    return;
                }
            }
            s_pPendingDestroys.Add(new PendingDestroy { m_pObject = obj, m_fTime = fTime });
        }

        private static void ProcessDestroys()
        {
            foreach (PendingDestroy p in s_pPendingDestroys.ToArray())
            {
                if (p.m_fTime <= Time.time + 1e-5f)
                {
                    s_pPendingDestroys.Remove(p);
                    if (!p.m_pObject.m_bDestroyed)
                    {
                        DestroyNow(p.m_pObject);
                    }
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_bDestroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (!ReferenceEquals(go, null))
            {
                DestroyGameObject(go);
                return;
            }
            Component c = obj as Component;
            if (!ReferenceEquals(c, null))
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the transform component is not allowed.");
                    return;
                }
                DestroyComponent(c);
                c.m_pGameObject.m_pComponents.Remove(c);
                return;
            }
            obj.m_bDestroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b != null)
            {
                OnDisable(b);
                MonoBehaviour mb = b as MonoBehaviour;
                if (mb != null)
                {
                    mb.StopAllCoroutines();
                    if (b.m_bAwoken)
                    {
                        CallLifecycle(mb, "OnDestroy");
                    }
                }
                s_pBehaviours.Remove(b);
            }
            c.m_bDestroyed = true;
        }

        private static void DestroyGameObject(GameObject go)
        {
            List<GameObject> list = new List<GameObject>();
            CollectSubtree(go, list);
            // OnDisable for everything first, then OnDestroy, as Unity does.
            foreach (GameObject g in list)
            {
                foreach (Component c in g.m_pComponents.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if (b != null)
                    {
                        OnDisable(b);
                    }
                }
            }
            foreach (GameObject g in list)
            {
                foreach (Component c in g.m_pComponents.ToArray())
                {
                    if (!c.m_bDestroyed)
                    {
                        DestroyComponent(c);
                    }
                }
            }
            Transform parent = go.m_pTransform.m_pParent;
            if (!ReferenceEquals(parent, null))
            {
                parent.m_pChildren.Remove(go.m_pTransform);
            }
            s_pRoots.Remove(go);
            foreach (GameObject g in list)
            {
                g.m_bDestroyed = true;
            }
        }

        // ---- scenes ----

        /// <summary>Asks for a scene at the start of the next frame; a later request replaces an earlier one (both operations complete).</summary>
        internal static AsyncOperation RequestScene(int iScene)
        {
            s_iPendingScene = iScene;
            AsyncOperation op = new AsyncOperation();
            s_pPendingSceneOperations.Add(op);
            return op;
        }

        internal static void LoadSceneNow(int iScene)
        {
            AsyncOperation[] ops = s_pPendingSceneOperations.ToArray();
            s_iPendingScene = -1;
            UnityEngine.AI.NavMeshAgent.s_pArea = null;
            s_pPendingSceneOperations.Clear();
            foreach (GameObject root in RootObjects())
            {
                if (!root.m_bDontDestroyOnLoad)
                {
                    DestroyNow(root);
                }
            }
            s_iActiveScene = iScene;
            Action setUp;
            // A scene's contents come from the set-up action registered under its index, not from
            // a built scene file as in Unity.
            if (s_pScenes.TryGetValue(iScene, out setUp))
            {
                try
                {
                    setUp();
                }
                catch (Exception e)
                {
                    ReportException(e);
                }
            }
            else
            {
                Debug.LogError("Scene with build index " + iScene + " couldn't be loaded: no set-up registered.");
            }
            foreach (AsyncOperation op in ops)
            {
                op.Complete();
            }
        }

        // ---- frame ----

        private static void RunStarts()
        {
            bool bAny = true;
            while (bAny)
            {
                bAny = false;
                foreach (Behaviour b in s_pBehaviours.ToArray())
                {
                    MonoBehaviour mb = b as MonoBehaviour;
                    if (mb == null || mb.m_bStarted || !mb.isActiveAndEnabled || IsDestroyedThisFrame(mb))
                    {
                        continue;
                    }
                    mb.m_bStarted = true;
                    bAny = true;
                    IEnumerator routine = CallLifecycle(mb, "Start") as IEnumerator;
                    if (routine != null && mb.isActiveAndEnabled)
                    {
                        mb.StartCoroutine(routine);
                    }
                }
            }
        }

        private static bool IsDestroyedThisFrame(Behaviour b)
        {
            foreach (PendingDestroy p in s_pPendingDestroys)
            {
                if (p.m_fTime <= Time.time + 1e-5f && (ReferenceEquals(p.m_pObject, b) || ReferenceEquals(p.m_pObject, b.m_pGameObject)))
                {
                    return true;
                }
            }
            return false;
        }

        private static void RunMessage(string sName)
        {
            foreach (Behaviour b in s_pBehaviours.ToArray())
            {
                MonoBehaviour mb = b as MonoBehaviour;
                if (mb != null && mb.m_bStarted && mb.isActiveAndEnabled)
                {
                    CallLifecycle(mb, sName);
                }
            }
        }

        private static void RunCoroutines()
        {
            foreach (Behaviour b in s_pBehaviours.ToArray())
            {
                MonoBehaviour mb = b as MonoBehaviour;
                if (mb == null || mb.m_pCoroutines.Count == 0 || mb.m_bDestroyed)
                {
                    continue;
                }
                foreach (Coroutine co in mb.m_pCoroutines.ToArray())
                {
                    if (co.IsReady())
                    {
                        co.Advance();
                    }
                }
            }
        }

        private static void RunEngineUpdates(float fDeltaTime)
        {
            foreach (Behaviour b in s_pBehaviours.ToArray())
            {
                if (!(b is MonoBehaviour) && b.isActiveAndEnabled)
                {
                    try
                    {
                        b.EngineUpdate(fDeltaTime);
                    }
                    catch (Exception e)
                    {
                        ReportException(e);
                    }
                }
            }
        }

        /// <summary>One frame: time, scene load, Start, Update, coroutines, engine components (Animator, NavMeshAgent), LateUpdate, destroys.</summary>
        internal static void Step()
        {
            MainThread.Run(StepFrame);
        }

        private static void StepFrame()
        {
            Time.Advance();
            MainThread.RunQueued();
            if (s_iPendingScene >= 0)
            {
                LoadSceneNow(s_iPendingScene);
            }
            // No FixedUpdate or physics step runs in this frame, whereas Unity runs them, zero or
            // more times, before Update.
            RunStarts();
            RunMessage("Update");
            RunCoroutines();
            RunEngineUpdates(Time.deltaTime);
            RunMessage("LateUpdate");
            ProcessDestroys();
            Input.EndFrame();
        }

        internal static void Reset()
        {
            foreach (GameObject root in RootObjects())
            {
                DestroyNow(root);
            }
            s_pRoots.Clear();
            s_pBehaviours.Clear();
            s_pPendingDestroys.Clear();
            s_pScenes.Clear();
            s_iPendingScene = -1;
            s_pPendingSceneOperations.Clear();
            s_iActiveScene = -1;
            ExceptionCount = 0;
            LastException = null;
            MainThread.Forget();
            Random.InitState(Random.m_iDefaultSeed);
            Time.ResetClock();
            Input.ResetAll();
            Resources.ClearCache();
            PlayerPrefs.Reload();
        }
    }
}
