// Stand-in for UnityEngine (Unity engine), headless: Component, Behaviour, MonoBehaviour (coroutines).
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

        public T GetComponent<T>()
        {
            return m_pGameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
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

        /// <summary>
        /// This is internal here, whereas Unity's StopAllCoroutines is public; this MonoBehaviour
        /// also has no StopCoroutine.
        /// </summary>
        internal void StopAllCoroutines()
        {
            foreach (Coroutine co in m_pCoroutines.ToArray())
            {
                co.Stop();
            }
        }
    }
}
