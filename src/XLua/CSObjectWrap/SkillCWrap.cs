/*
 * Connects SkillC to Lua. __Register installs a constructor on the class table and an OnStart
 * entry in the instance method table of Lua state L. Later calls from Lua land in the two static
 * callbacks, which share no state beyond the per-state ObjectTranslator they fetch from the pool.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class SkillCWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillC);
            // The method count of 1 is sized for the lone OnStart registration at index -3 below.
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
                // The constructor accepts only a one-value stack; otherwise it falls out of the
                // try to the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {

                    SkillC gen_ret = new SkillC();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillC constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStart(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillC gen_to_be_invoked = (SkillC)translator.FastGetCSObj(L, 1);


                gen_to_be_invoked.OnStart();

                return 0;
            }
            catch (System.Exception gen_e)
            {
                // Failures inside OnStart surface to Lua as errors with the exception text instead
                // of crossing into native code.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
