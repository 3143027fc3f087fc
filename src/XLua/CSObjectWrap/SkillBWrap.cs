/*
 * Lets Lua scripts create SkillB objects and call their OnStart. __Register fills the instance
 * method table and the class table on Lua state L, and the callbacks it installs run later when
 * Lua makes those calls. Each callback looks up the ObjectTranslator for L in the shared pool and
 * reports a thrown C# exception as a Lua error.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class SkillBWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillB);
            // The method count of 1 must match the single RegisterFunc below, whose index -3 is
            // the method table this call leaves on the Lua stack.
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
                // A stack of exactly one value is the no-argument case; extra arguments skip to
                // the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {

                    SkillB gen_ret = new SkillB();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillB constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStart(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillB gen_to_be_invoked = (SkillB)translator.FastGetCSObj(L, 1);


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
