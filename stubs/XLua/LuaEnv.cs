// Stand-in for xLua's LuaEnv, headless over KeraLua's Lua 5.4: one Lua state with the `CS` table
// (types by full name, loaded through the game's generated wraps) and `xlua.hotfix`, which puts a
// Lua function in place of a hotfix-injected C# method.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaEnv : IDisposable
    {
        private const string INITER_REGISTER = "XLua.CSObjectWrap.XLua_Gen_Initer_Register__";

        private static List<Action<LuaEnv, ObjectTranslator>> s_lIniters = new List<Action<LuaEnv, ObjectTranslator>>();

        public ObjectTranslator translator;

        private KLua m_pLua;
        private LuaDLL.lua_CSFunction m_pHotfixFn;
        private Dictionary<FieldInfo, DelegateBridge> m_dictHotfixes = new Dictionary<FieldInfo, DelegateBridge>();
        private bool m_bDisposed;

        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer)
        {
            lock (s_lIniters)
            {
                s_lIniters.Add(initer);
            }
        }

        public LuaEnv()
        {
            m_pLua = new KLua(true);
            m_pLua.Encoding = Encoding.UTF8;
            translator = new ObjectTranslator(this, m_pLua);
            ObjectTranslatorPool.Instance.Add(m_pLua, translator);
            m_pHotfixFn = Hotfix;
            translator.Init(m_pHotfixFn);
            // The game's generated register adds its initer from its static constructor.
            Type pRegister = ObjectTranslator.FindType(INITER_REGISTER);
            if (pRegister != null)
            {
                RuntimeHelpers.RunClassConstructor(pRegister.TypeHandle);
            }
            Action<LuaEnv, ObjectTranslator>[] aIniters;
            lock (s_lIniters)
            {
                aIniters = s_lIniters.ToArray();
            }
            foreach (Action<LuaEnv, ObjectTranslator> pIniter in aIniters)
            {
                pIniter(this, translator);
            }
        }

        internal KLua State
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidOperationException("this LuaEnv has been disposed");
                }
                return m_pLua;
            }
        }

        // Runs a chunk and returns what it returns (integers as long, floats as double, C# objects
        // as themselves); a Lua error is thrown as a LuaException.
        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            KLua pLua = State;
            int iTop = pLua.GetTop();
            if (pLua.LoadString(chunk, chunkName) != LuaStatus.OK || pLua.PCall(0, -1, 0) != LuaStatus.OK)
            {
                string sMessage = pLua.ToString(-1, false);
                pLua.SetTop(iTop);
                throw new LuaException(sMessage);
            }
            int nResults = pLua.GetTop() - iTop;
            object[] aResults = new object[nResults];
            for (int i = 0; i < nResults; i++)
            {
                aResults[i] = translator.ToObject(pLua, iTop + i + 1);
            }
            pLua.SetTop(iTop);
            return aResults;
        }

        // xlua.hotfix(class, name, function or nil) or xlua.hotfix(class, {name = function, ...}).
        private int Hotfix(IntPtr L)
        {
            KLua pLua = translator.State(L);
            try
            {
                Type type = translator.ClassType(pLua, 1);
                if (type == null)
                {
                    return LuaDLL.Lua.luaL_error(L, "xlua.hotfix: the first argument must be a class, such as CS.Formula");
                }
                if (pLua.Type(2) == LuaType.Table)
                {
                    pLua.PushNil();
                    while (pLua.Next(2))
                    {
                        string sError = SetHotfix(pLua, type, pLua.ToString(-2, false), -1);
                        if (sError != null)
                        {
                            return LuaDLL.Lua.luaL_error(L, sError);
                        }
                        pLua.Pop(1);
                    }
                    return 0;
                }
                if (pLua.Type(2) != LuaType.String)
                {
                    return LuaDLL.Lua.luaL_error(L, "xlua.hotfix: the second argument must be a method name");
                }
                string sMessage = SetHotfix(pLua, type, pLua.ToString(2, false), 3);
                return sMessage == null ? 0 : LuaDLL.Lua.luaL_error(L, sMessage);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        // Sets every overload's bridge field (__Hotfix0_Name, __Hotfix1_Name, ...; _c__Hotfix0_ctor
        // for the constructor) to the function at iFunc, or clears them when it is nil.
        private string SetHotfix(KLua pLua, Type type, string sMethod, int iFunc)
        {
            LuaType eFunc = pLua.Type(iFunc);
            if (eFunc != LuaType.Function && eFunc != LuaType.Nil && eFunc != LuaType.None)
            {
                return "xlua.hotfix: " + sMethod + " must be given a function or nil";
            }
            bool bCtor = sMethod == ".ctor" || sMethod == "ctor";
            int nFields = 0;
            for (int i = 0; ; i++)
            {
                string sField = bCtor ? "_c__Hotfix" + i + "_ctor" : "__Hotfix" + i + "_" + sMethod;
                FieldInfo pField = type.GetField(sField, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (pField == null)
                {
                    break;
                }
                DelegateBridge pOld;
                if (m_dictHotfixes.TryGetValue(pField, out pOld))
                {
                    pOld.Release();
                    m_dictHotfixes.Remove(pField);
                }
                DelegateBridge pBridge = null;
                if (eFunc == LuaType.Function)
                {
                    pLua.PushCopy(iFunc);
                    pBridge = new DelegateBridge(this, pLua.Ref(LuaRegistry.Index));
                    m_dictHotfixes[pField] = pBridge;
                }
                pField.SetValue(null, pBridge);
                nFields++;
            }
            if (nFields == 0)
            {
                return "xlua.hotfix: " + type.FullName + "." + sMethod + " is not a hotfix-injected method";
            }
            return null;
        }

        // Clears the hotfixes this environment set, then closes the Lua state.
        public void Dispose()
        {
            if (m_bDisposed)
            {
                return;
            }
            // xLua's Dispose throws an InvalidOperationException while C# still holds callbacks
            // into the environment, such as hotfix bridges. This stub instead sets each hotfix
            // field it still owns back to null before it closes the state. A field that now holds
            // another environment's bridge is left alone.
            foreach (KeyValuePair<FieldInfo, DelegateBridge> kv in m_dictHotfixes)
            {
                if (kv.Key.GetValue(null) == kv.Value)
                {
                    kv.Key.SetValue(null, null);
                }
            }
            m_dictHotfixes.Clear();
            m_bDisposed = true;
            ObjectTranslatorPool.Instance.Remove(m_pLua.Handle);
            m_pLua.Close();
        }
    }
}
