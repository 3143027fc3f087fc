/*
 * Registers SkillSummon with a Lua state: scripts get a no-argument constructor and an OnStart
 * method on each instance. __Register must run first. After that, both callbacks resolve the
 * state's ObjectTranslator from the pool, move objects across the Lua stack and report C#
 * exceptions as Lua errors.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class SkillSummonWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillSummon);
            // The arguments are table sizes: no metamethods, one method, no getters or setters,
            // and -1 as the type id.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);

            Utils.RegisterFunc(L, -3, "OnStart", _m_OnStart);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);

            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute lets native Lua code call this static method when code is compiled ahead
        /// of time.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {

                    SkillSummon gen_ret = new SkillSummon();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillSummon constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStart(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must hold a SkillSummon; any other object fails the cast and ends in the
                // catch below.
                SkillSummon gen_to_be_invoked = (SkillSummon)translator.FastGetCSObj(L, 1);


                gen_to_be_invoked.OnStart();

                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
