/*
 * Makes IsDeath usable from Lua. After __Register, Lua can create one by calling the class table
 * and can call OnUpdate on it, getting the TaskStatus back. Every callback fetches the
 * ObjectTranslator for the given state first, since it maps Lua values to C# objects.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using BehaviorDesigner.Runtime.Tasks;

    public class IsDeathWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(IsDeath);
            // Only OnUpdate is registered, so the counts are one method and no getters or setters.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly one stack value, the class table, is accepted. IsDeath(1) has a top of 2
                // and reaches the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IsDeath obj = new IsDeath();
                    objectTranslator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IsDeath constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // A non-IsDeath value in slot 1 makes this cast throw, which the catch reports as
                // a Lua error.
                IsDeath objAsClass = (IsDeath) objectTranslator.FastGetCSObj(L, 1);
                TaskStatus status = objAsClass.OnUpdate();
                objectTranslator.Push(L, status);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }
    }
}
