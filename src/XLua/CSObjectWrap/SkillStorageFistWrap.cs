/*
 * Gives Lua access to SkillStorageFist: a constructor on the class table and an OnStart method on
 * instances, both installed by __Register on Lua state L. The callbacks keep no state of their
 * own; each takes the ObjectTranslator for L from the shared pool when called.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class SkillStorageFistWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillStorageFist);
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);

            Utils.RegisterFunc(L, -3, "OnStart", _m_OnStart);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Passing __CreateInstance makes calls to the class from Lua build a new
            // SkillStorageFist.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);

            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // One stack value means no arguments were given; with arguments the code skips to
                // the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {

                    SkillStorageFist gen_ret = new SkillStorageFist();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillStorageFist constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStart(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillStorageFist gen_to_be_invoked = (SkillStorageFist)translator.FastGetCSObj(L, 1);


                gen_to_be_invoked.OnStart();

                // Zero results go back to Lua, since nothing was pushed.
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
