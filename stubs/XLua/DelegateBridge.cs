// Stand-in for xLua's DelegateBridge, headless: holds a Lua function and calls it for the
// hotfix-injected methods of the game (the __Gen_Delegate_ImpNN members they call). Game types
// are passed as object, since stand-ins cannot name them.
using System;
using KeraLua;
using UnityEngine;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class DelegateBridge
    {
        private LuaEnv m_pEnv;
        private int m_iRef;

        internal DelegateBridge(LuaEnv pEnv, int iRef)
        {
            m_pEnv = pEnv;
            m_iRef = iRef;
        }

        internal void Release()
        {
            if (m_iRef != 0)
            {
                m_pEnv.State.Unref(LuaRegistry.Index, m_iRef);
                m_iRef = 0;
            }
        }

        // Calls the function with aArgs and converts its first results to aResultTypes (a missing
        // result becomes the type's default).
        private object[] Call(Type[] aResultTypes, params object[] aArgs)
        {
            KLua pLua = m_pEnv.State;
            if (m_iRef == 0)
            {
                throw new InvalidOperationException("this hotfix has been cleared");
            }
            int iTop = pLua.GetTop();
            pLua.RawGetInteger(LuaRegistry.Index, m_iRef);
            foreach (object o in aArgs)
            {
                m_pEnv.translator.PushTo(pLua, o);
            }
            if (pLua.PCall(aArgs.Length, aResultTypes.Length, 0) != LuaStatus.OK)
            {
                string sMessage = pLua.ToString(-1, false);
                pLua.SetTop(iTop);
                throw new LuaException(sMessage);
            }
            object[] aResults = new object[aResultTypes.Length];
            try
            {
                for (int i = 0; i < aResultTypes.Length; i++)
                {
                    aResults[i] = m_pEnv.translator.ToCS(pLua, iTop + 1 + i, aResultTypes[i], true);
                }
            }
            finally
            {
                pLua.SetTop(iTop);
            }
            return aResults;
        }

        private T Call<T>(params object[] aArgs)
        {
            return (T)Call(new Type[] { typeof(T) }, aArgs)[0];
        }

        public void __Gen_Delegate_Imp15(object p0)
        {
            Call(Type.EmptyTypes, p0);
        }

        public Vector3 __Gen_Delegate_Imp2(Vector3 p0)
        {
            return Call<Vector3>(p0);
        }

        public void __Gen_Delegate_Imp40(Transform p0, float p1)
        {
            Call(Type.EmptyTypes, p0, p1);
        }

        public float __Gen_Delegate_Imp50(object p0, float p1)
        {
            return Call<float>(p0, p1);
        }

        public float __Gen_Delegate_Imp51(object p0, float p1, float p2, float p3)
        {
            return Call<float>(p0, p1, p2, p3);
        }

        public float __Gen_Delegate_Imp52(object p0, float p1, float p2, float p3, float p4, int p5, bool p6, float p7)
        {
            return Call<float>(p0, p1, p2, p3, p4, p5, p6, p7);
        }

        public Vector3 __Gen_Delegate_Imp53(Vector2 p0)
        {
            return Call<Vector3>(p0);
        }

        public Vector2 __Gen_Delegate_Imp54(Vector3 p0)
        {
            return Call<Vector2>(p0);
        }

        public Vector3 __Gen_Delegate_Imp55(Transform p0)
        {
            return Call<Vector3>(p0);
        }

        public string[] __Gen_Delegate_Imp56(string p0, string p1)
        {
            return Call<string[]>(p0, p1);
        }

        public Vector2 __Gen_Delegate_Imp57(Transform p0)
        {
            return Call<Vector2>(p0);
        }

        // The Lua function returns the result, then the new value of the ref argument.
        public float __Gen_Delegate_Imp58(Transform p0, ref Vector2 p1)
        {
            object[] aResults = Call(new Type[] { typeof(float), typeof(Vector2) }, p0, p1);
            p1 = (Vector2)aResults[1];
            return (float)aResults[0];
        }

        public bool __Gen_Delegate_Imp59(Vector2 p0)
        {
            return Call<bool>(p0);
        }

        public Vector3 __Gen_Delegate_Imp60(short p0)
        {
            return Call<Vector3>(p0);
        }

        public Vector2 __Gen_Delegate_Imp61(short p0)
        {
            return Call<Vector2>(p0);
        }

        public short __Gen_Delegate_Imp62(Vector2 p0)
        {
            return Call<short>(p0);
        }

        public bool __Gen_Delegate_Imp63()
        {
            return Call<bool>();
        }
    }
}
