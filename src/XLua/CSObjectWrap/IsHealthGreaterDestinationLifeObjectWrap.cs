/*
 * Exposes IsHealthGreaterDestinationLifeObject to Lua through a no-argument constructor on the
 * class table and an OnUpdate instance method. __Register sets up both. Each callback looks up the
 * translator for the calling state, works on the C# object, pushes at most one result and converts
 * any exception into a Lua error.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using BehaviorDesigner.Runtime.Tasks;

    public class IsHealthGreaterDestinationLifeObjectWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(IsHealthGreaterDestinationLifeObject);
            // The counts here are metamethods, methods, getters and setters. Only OnUpdate is
            // added, so just the method count is 1.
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
                // Calling the class table puts that table at slot 1, so top 1 means no arguments
                // were passed.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IsHealthGreaterDestinationLifeObject obj = new IsHealthGreaterDestinationLifeObject();
                    objectTranslator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IsHealthGreaterDestinationLifeObject constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                IsHealthGreaterDestinationLifeObject objAsClass = (IsHealthGreaterDestinationLifeObject) objectTranslator.FastGetCSObj(L, 1);
                TaskStatus status = objAsClass.OnUpdate();
                // The TaskStatus from OnUpdate goes back as the one return value.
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
