/*
 * Exposes SkillDetonate to Lua with a no-argument constructor and an instance OnStart method.
 * __Register runs first on a Lua state, building the object-side tables before the class table.
 * The callbacks it installs each resolve the ObjectTranslator for their state and convert C#
 * exceptions into Lua errors.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class SkillDetonateWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillDetonate);
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);

            // Index -3 is the method table that BeginObjectRegister left on the stack.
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

                    SkillDetonate gen_ret = new SkillDetonate();
                    // Push hands the new object to Lua through the translator, so later method
                    // calls can fetch it back from slot 1.
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillDetonate constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStart(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A stack slot holding something other than a SkillDetonate fails the cast, and
                // the catch below reports it.
                SkillDetonate gen_to_be_invoked = (SkillDetonate)translator.FastGetCSObj(L, 1);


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
