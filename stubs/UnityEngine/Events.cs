// Stand-in for UnityEngine.Events (Unity events): UnityEvent with runtime listeners and persistent calls from prefabs.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    /// <summary>A call written in a prefab description: a method (by name) on a target object.</summary>
    [Serializable]
    public class PersistentCall
    {
        public Object m_Target;
        public string m_MethodName;
        public string m_Argument;
        public Object m_ObjectArgument;

        internal void Invoke(object[] pArgs)
        {
            if (m_Target == null)
            {
                return;
            }
            MonoBehaviour mb = m_Target as MonoBehaviour;
            if (mb != null && !ReferenceEquals(m_ObjectArgument, null))
            {
                Engine.CallMessage(mb, m_MethodName, m_ObjectArgument);
            }
            else if (mb != null && m_Argument == null && pArgs.Length == 1)
            {
                Engine.CallMessage(mb, m_MethodName, pArgs[0]);
            }
            else if (mb != null)
            {
                Engine.CallMessage(mb, m_MethodName, m_Argument);
            }
            else if (m_Target is GameObject && m_MethodName == "SetActive")
            {
                ((GameObject)m_Target).SetActive(m_Argument == null || bool.Parse(m_Argument));
            }
            else
            {
                // A GameObject target accepts only SetActive in this stub, and any other method
                // name ends in this error; Unity's persistent calls can also run other public
                // GameObject methods, such as SendMessage.
                Debug.LogError("Invalid persistent call " + m_MethodName + " on " + m_Target.name);
            }
        }
    }

    [Serializable]
    public abstract class UnityEventBase
    {
        [SerializeField]
        internal List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();

        public int GetPersistentEventCount()
        {
            return m_PersistentCalls.Count;
        }

        protected void InvokePersistent(object[] pArgs)
        {
            foreach (PersistentCall call in m_PersistentCalls.ToArray())
            {
                call.Invoke(pArgs);
            }
        }
    }

    /// <summary>Persistent calls run first, then the listeners added at run time, in order.</summary>
    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> m_pListeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            m_pListeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            m_pListeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            m_pListeners.Clear();
        }

        public void Invoke()
        {
            InvokePersistent(new object[0]);
            foreach (UnityAction a in m_pListeners.ToArray())
            {
                a();
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> m_pListeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_pListeners.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            m_pListeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            m_pListeners.Clear();
        }

        public void Invoke(T0 arg0)
        {
            InvokePersistent(new object[] { arg0 });
            foreach (UnityAction<T0> a in m_pListeners.ToArray())
            {
                a(arg0);
            }
        }
    }
}
