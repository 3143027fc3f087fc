/*
 * Exposes IsAtPosition to Lua scripts. __Register puts OnUpdate and a position getter and setter
 * on the instance table, and makes the class table callable through __CreateInstance. Each
 * callback finds the ObjectTranslator for the calling Lua state, takes the instance from stack
 * slot 1, and turns any C# exception into a Lua error.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using BehaviorDesigner.Runtime;
    using BehaviorDesigner.Runtime.Tasks;

    public class IsAtPositionWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(IsAtPosition);
            // The counts after the translator are metamethods, methods, getters and setters (0, 1,
            // 1, 1). Keep them equal to the RegisterFunc calls below.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 1, 1, 1, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "position", _g_get_position);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "position", _s_set_position);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        /// <summary>
        /// Marks the method as a native callback so it can be passed to Lua under AOT compilation.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class table passes that table as the first value, so a top of 1
                // means no arguments. IsAtPosition(x) leaves 2 on the stack and ends in the error
                // below.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    IsAtPosition obj = new IsAtPosition();
                    objectTranslator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to IsAtPosition constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the self value of a colon call. A wrong type makes the cast throw and
                // a null makes OnUpdate throw; the catch below handles both.
                IsAtPosition objAsClass = (IsAtPosition) objectTranslator.FastGetCSObj(L, 1);
                TaskStatus status = objAsClass.OnUpdate();
                objectTranslator.Push(L, status);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_position(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                IsAtPosition objAsClass = (IsAtPosition) objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, objAsClass.position);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_position(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                IsAtPosition objAsClass = (IsAtPosition) objectTranslator.FastGetCSObj(L, 1);
                // Slot 2 holds the assigned value, converted to SharedVector3. Returning 0 tells
                // Lua that the assignment yields nothing.
                objAsClass.position = (SharedVector3) objectTranslator.GetObject(L, 2, typeof(SharedVector3));
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}
