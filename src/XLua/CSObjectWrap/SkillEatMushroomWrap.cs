/*
 * Makes SkillEatMushroom constructible from Lua and lets scripts call OnStart on instances.
 * __Register lays out the instance method table and the class table on state L. The callbacks it
 * installs do the work per call, each finding the state's ObjectTranslator in the shared pool.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class SkillEatMushroomWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillEatMushroom);
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);

            // The name OnStart is the key Lua uses to find this callback on instances.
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
                // Only a single stack value is accepted, which is the no-argument call; anything
                // else reports invalid arguments.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {

                    SkillEatMushroom gen_ret = new SkillEatMushroom();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillEatMushroom constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStart(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object the method is called on, as in obj:OnStart() from Lua.
                SkillEatMushroom gen_to_be_invoked = (SkillEatMushroom)translator.FastGetCSObj(L, 1);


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
