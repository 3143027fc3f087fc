// Stand-in for xLua's ObjectTranslatorPool, headless: finds the translator (and the KeraLua
// state object) that belongs to a Lua state pointer, coroutine threads included.
using System;
using System.Collections.Generic;
using KLua = KeraLua.Lua;

namespace XLua
{
    // Several LuaEnvs may live on different threads (tests run in parallel), so the maps are locked.
    public class ObjectTranslatorPool
    {
        private readonly object m_pLock = new object();
        private static readonly ObjectTranslatorPool s_pInstance = new ObjectTranslatorPool();

        private Dictionary<IntPtr, ObjectTranslator> m_dictTranslators = new Dictionary<IntPtr, ObjectTranslator>();
        private Dictionary<IntPtr, KLua> m_dictStates = new Dictionary<IntPtr, KLua>();

        public static ObjectTranslatorPool Instance
        {
            get { return s_pInstance; }
        }

        public void Add(KLua pLua, ObjectTranslator pTranslator)
        {
            lock (m_pLock)
            {
                m_dictTranslators[pLua.Handle] = pTranslator;
                m_dictStates[pLua.Handle] = pLua;
            }
        }

        public void Remove(IntPtr L)
        {
            lock (m_pLock)
            {
                RemoveLocked(L);
            }
        }

        private void RemoveLocked(IntPtr L)
        {
            List<IntPtr> lRemoved = new List<IntPtr>();
            foreach (KeyValuePair<IntPtr, ObjectTranslator> kv in m_dictTranslators)
            {
                if (kv.Value.MainState == L)
                {
                    lRemoved.Add(kv.Key);
                }
            }
            foreach (IntPtr p in lRemoved)
            {
                m_dictTranslators.Remove(p);
                m_dictStates.Remove(p);
            }
        }

        public ObjectTranslator Find(IntPtr L)
        {
            lock (m_pLock)
            {
                ObjectTranslator pTranslator;
                if (!m_dictTranslators.TryGetValue(L, out pTranslator))
                {
                    Learn(L);
                    m_dictTranslators.TryGetValue(L, out pTranslator);
                }
                return pTranslator;
            }
        }

        public KLua FindLua(IntPtr L)
        {
            lock (m_pLock)
            {
                KLua pLua;
                if (!m_dictStates.TryGetValue(L, out pLua))
                {
                    Learn(L);
                    m_dictStates.TryGetValue(L, out pLua);
                }
                return pLua;
            }
        }

        // A coroutine runs on its own thread pointer: remember it under its main state's translator.
        private void Learn(IntPtr L)
        {
            KLua pLua = KLua.FromIntPtr(L);
            ObjectTranslator pTranslator;
            if (pLua == null || !m_dictTranslators.TryGetValue(pLua.MainThread.Handle, out pTranslator))
            {
                // An unknown state throws here in this stub, while xLua's Find returns null when
                // no translator owns the state.
                throw new InvalidOperationException("no LuaEnv owns this Lua state");
            }
            m_dictTranslators[L] = pTranslator;
            m_dictStates[L] = pLua;
        }
    }
}
