/*
 * Exposes BaseAction to xLua. Lua code can create one and call its OnAwake, OnStart and OnUpdate,
 * with OnUpdate returning a TaskStatus. Every callback resolves the ObjectTranslator for the Lua
 * state, takes self from stack slot 1, and turns any C# exception into a Lua error.
 */
using BehaviorDesigner.Runtime.Tasks;
using System;
using XLua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class BaseActionWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type typeFromHandle = typeof(BaseAction);
            // The count 3 matches the three methods registered with index -3. No getters, setters
            // or metamethods are registered, so Lua can reach no fields of BaseAction.
            Utils.BeginObjectRegister(typeFromHandle, L, objectTranslator, 0, 3, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "OnAwake", _m_OnAwake);
            Utils.RegisterFunc(L, -3, "OnStart", _m_OnStart);
            Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
            Utils.EndObjectRegister(typeFromHandle, L, objectTranslator, null, null, null, null, null);
            Utils.BeginClassRegister(typeFromHandle, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(typeFromHandle, L, objectTranslator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // The constructor accepts only the single value Lua places on the stack. Any extra
                // argument raises "invalid arguments".
                if (LuaDLL.Lua.lua_gettop(L) != 1)
                {
                    result = LuaDLL.Lua.luaL_error(L, "invalid arguments to BaseAction constructor!");
                }
                else
                {
                    BaseAction obj = new BaseAction();
                    objectTranslator.Push(L, obj);
                    result = 1;
                }
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Calls OnAwake on the object in slot 1 and pushes nothing, so it returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_OnAwake(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                BaseAction baseAction = (BaseAction)objectTranslator.FastGetCSObj(L, 1);
                baseAction.OnAwake();
                result = 0;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Calls OnStart on the object in slot 1, with no results for Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_OnStart(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                BaseAction baseAction = (BaseAction)objectTranslator.FastGetCSObj(L, 1);
                baseAction.OnStart();
                result = 0;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Unlike the other two methods, this pushes OnUpdate's TaskStatus result back to Lua and
        /// returns 1 to report that single value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_OnUpdate(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                BaseAction baseAction = (BaseAction)objectTranslator.FastGetCSObj(L, 1);
                TaskStatus taskStatus = baseAction.OnUpdate();
                objectTranslator.Push(L, taskStatus);
                result = 1;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }
    }
}
