// Stand-in for UnityEngine (Unity engine), headless: Component, Behaviour, MonoBehaviour (Invoke, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_pGameObject;
        /// <summary>Names of the fields a prefab description set (Instantiate copies them too).</summary>
        internal HashSet<string> m_pPrefabFields;

        public GameObject gameObject
        {
            get { return m_pGameObject; }
        }

        public Transform transform
        {
            get { return m_pGameObject == null ? null : m_pGameObject.m_pTransform; }
        }

        public override string name
        {
            get { return ReferenceEquals(m_pGameObject, null) ? base.name : m_pGameObject.name; }
            set
            {
                if (ReferenceEquals(m_pGameObject, null))
                {
                    base.name = value;
                }
                else
                {
                    m_pGameObject.name = value;
                }
            }
        }

        public string tag
        {
            get { return m_pGameObject.tag; }
            set { m_pGameObject.tag = value; }
        }

        public bool CompareTag(string sTag)
        {
            return m_pGameObject.CompareTag(sTag);
        }

        public T GetComponent<T>()
        {
            return m_pGameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return m_pGameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return m_pGameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return m_pGameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_pGameObject.GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return m_pGameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_pGameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_pGameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return m_pGameObject.GetComponentInParent<T>();
        }

        public void SendMessage(string methodName, object value = null)
        {
            m_pGameObject.SendMessage(methodName, value);
        }

        /// <summary>Lets an engine component read its own keys of a prefab description (Animator "states"...).</summary>
        internal virtual bool ReadPrefabKey(string sKey, JsonElement value)
        {
            return false;
        }
    }

    public class Behaviour : Component
    {
        [SerializeField]
        private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                Engine.EnabledChanged(this);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && !m_bDestroyed && m_pGameObject != null && m_pGameObject.activeInHierarchy; }
        }

        // Engine state
        internal bool m_bAwoken;
        internal bool m_bStarted;
        internal bool m_bOnEnableCalled;

        /// <summary>Per-frame work of the engine's own components (Animator, NavMeshAgent...), run after Update.</summary>
        internal virtual void EngineUpdate(float fDeltaTime)
        {
        }

        internal virtual void EngineOnEnable()
        {
        }

        internal virtual void EngineOnDisable()
        {
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> m_pCoroutines = new List<Coroutine>();
        internal readonly List<Engine.PendingInvoke> m_pInvokes = new List<Engine.PendingInvoke>();

        public bool useGUILayout { get; set; }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new ArgumentNullException("routine");
            }
            if (!m_pGameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine);
            m_pCoroutines.Add(co);
            co.Advance();
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            object result = Engine.CallMessage(this, methodName, null);
            IEnumerator routine = result as IEnumerator;
            return routine == null ? null : StartCoroutine(routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.Stop();
            }
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in m_pCoroutines.ToArray())
            {
                if (co.m_pRoutine == routine)
                {
                    co.Stop();
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in m_pCoroutines.ToArray())
            {
                co.Stop();
            }
        }

        public void Invoke(string methodName, float time)
        {
            m_pInvokes.Add(new Engine.PendingInvoke(methodName, Time.time + time, -1f));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            m_pInvokes.Add(new Engine.PendingInvoke(methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke()
        {
            m_pInvokes.Clear();
        }

        public void CancelInvoke(string methodName)
        {
            m_pInvokes.RemoveAll(p => p.m_sMethod == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return m_pInvokes.Exists(p => p.m_sMethod == methodName);
        }
    }
}
