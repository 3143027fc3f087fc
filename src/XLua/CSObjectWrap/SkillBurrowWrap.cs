/*
 * Gives Lua scripts a SkillBurrow constructor and an OnStart method. __Register must run on a Lua
 * state before either callback can be reached; the callbacks then read arguments from the Lua
 * stack, call into SkillBurrow and push results back through the ObjectTranslator found for that
 * state.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class SkillBurrowWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillBurrow);
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);

            Utils.RegisterFunc(L, -3, "OnStart", _m_OnStart);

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
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {

                    SkillBurrow gen_ret = new SkillBurrow();
                    translator.Push(L, gen_ret);
                    // One value is returned to Lua: the new SkillBurrow just pushed.
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                // A C# exception thrown while building the object reaches Lua as an error carrying
                // the exception text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillBurrow constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStart(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillBurrow gen_to_be_invoked = (SkillBurrow)translator.FastGetCSObj(L, 1);


                // Any result of OnStart is not pushed, so the wrapper reports 0 results to Lua.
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
