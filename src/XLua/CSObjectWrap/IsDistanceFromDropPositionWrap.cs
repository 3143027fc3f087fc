/*
 * Registers IsDistanceFromDropPosition with Lua so scripts can construct one with no arguments and
 * call its OnUpdate, which returns a TaskStatus. Each callback looks up the translator for its Lua
 * state and turns thrown exceptions into Lua errors instead of letting them cross into native
 * code.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using BehaviorDesigner.Runtime.Tasks;

    public class IsDistanceFromDropPositionWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(IsDistanceFromDropPosition);
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            // The class table gets __CreateInstance as its constructor and no static getters or
            // setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // With no arguments the stack holds just the class table, so any other top falls
                // through to the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IsDistanceFromDropPosition obj = new IsDistanceFromDropPosition();
                    objectTranslator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IsDistanceFromDropPosition constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // The cast rejects any value in slot 1 that is not an IsDistanceFromDropPosition,
                // and the catch reports it.
                IsDistanceFromDropPosition objAsClass = (IsDistanceFromDropPosition) objectTranslator.FastGetCSObj(L, 1);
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
