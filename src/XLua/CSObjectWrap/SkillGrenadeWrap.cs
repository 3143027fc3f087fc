/*
 * Exposes SkillGrenade to Lua with a constructor and two instance methods, OnStart and OnUpdate.
 * __Register builds the method table and class table on state L. OnStart runs for its effect only,
 * while OnUpdate also returns a BehaviorDesigner TaskStatus to Lua. Every callback takes the
 * state's ObjectTranslator from the pool and reports C# exceptions as Lua errors.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class SkillGrenadeWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillGrenade);
            // The method count is 2 here, one for each RegisterFunc below, and is kept equal to
            // the number of registered methods.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);

            Utils.RegisterFunc(L, -3, "OnStart", _m_OnStart);
            Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);

            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The constructor takes no arguments, so only a one-value stack passes; any other
                // count falls through to the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {

                    SkillGrenade gen_ret = new SkillGrenade();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillGrenade constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStart(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillGrenade gen_to_be_invoked = (SkillGrenade)translator.FastGetCSObj(L, 1);


                gen_to_be_invoked.OnStart();

                // Any result of OnStart is not pushed, so Lua gets nothing back.
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillGrenade gen_to_be_invoked = (SkillGrenade)translator.FastGetCSObj(L, 1);


                // The TaskStatus returned by OnUpdate is pushed through the translator and counted
                // as the one result returned below.
                BehaviorDesigner.Runtime.Tasks.TaskStatus gen_ret = gen_to_be_invoked.OnUpdate();
                translator.Push(L, gen_ret);

                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
