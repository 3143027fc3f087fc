/*
 * Exposes BaseConditional to Lua through xLua: registration installs the OnAwake instance method
 * and a constructor callback on the Lua state. Both callbacks look up the ObjectTranslator for
 * that state, move values between the Lua stack and C# objects, and turn any C# exception into a
 * Lua error.
 */
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    public class BaseConditionalWrap
    {
        public BaseConditionalWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(BaseConditional);
            // The method count of 1 matches the single RegisterFunc call before EndObjectRegister.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnAwake", _m_OnAwake);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {

            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only exactly one stack value builds an instance; any other count falls through
                // to the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    BaseConditional obj = new BaseConditional();
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }


            return LuaDLL.Lua.luaL_error(L, "invalid arguments to BaseConditional constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnAwake(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Stack slot 1 is the receiver, as in obj:OnAwake(); a wrong type throws here and
                // is reported as a Lua error.
                BaseConditional gen_to_be_invoked = (BaseConditional)translator.FastGetCSObj(L, 1);

                gen_to_be_invoked.OnAwake();



                // No Lua results are pushed.
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
