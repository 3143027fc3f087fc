/*
 * Exposes SkillA to Lua with a parameterless constructor and a single instance method, OnStart,
 * using the same begin, register and end sequence as the other wrappers. The OnStart callback
 * takes the SkillA from slot 1, invokes OnStart and returns no values.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    public class SkillAWrap
    {
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    SkillA obj = new SkillA();
                    translator.Push(L, (object)obj);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillA constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStart(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The call that follows goes through the BehaviorDesigner Task base type. If
                // OnStart is virtual there, C# still runs the most-derived override on this SkillA
                // instance.
                SkillA obj = (SkillA)translator.FastGetCSObj(L, 1);
                ((BehaviorDesigner.Runtime.Tasks.Task)obj).OnStart();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillA);


            // One method at -3 and no metamethods, getters or setters. The class registration
            // below carries only the constructor.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
            Utils.RegisterFunc(L, -3, "OnStart", _m_OnStart);


            Utils.EndObjectRegister(type, L, translator, null, null,
                    null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);

            Utils.EndClassRegister(type, L, translator);
        }
    }
}
