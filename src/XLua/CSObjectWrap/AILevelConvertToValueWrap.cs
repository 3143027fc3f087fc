/*
 * Exposes AILevelConvertToValue to xLua. Lua code can construct it, call OnStart, and read or
 * write the fields ConvertRate, ConvertBase, AILevel and Inverter. __Register builds the method,
 * getter and setter tables for instances and a class table with a constructor. Each callback below
 * follows the same pattern: it finds the ObjectTranslator for the Lua state, reads self from stack
 * slot 1, does one action, and returns how many values it pushed. Any C# exception is caught and
 * reported as a Lua error instead of leaving the native call.
 */
using BehaviorDesigner.Runtime;
using System;
using XLua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class AILevelConvertToValueWrap
    {
        /// <summary>
        /// The counts 0, 1, 4 and 4 match what is registered below: no metamethods, one method,
        /// four getters and four setters. Index -3 adds a name to the method table, -2 to the
        /// getter table and -1 to the setter table. A getter and a setter can therefore share a
        /// name such as "ConvertRate".
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type typeFromHandle = typeof(AILevelConvertToValue);
            Utils.BeginObjectRegister(typeFromHandle, L, objectTranslator, 0, 1, 4, 4, -1);
            Utils.RegisterFunc(L, -3, "OnStart", _m_OnStart);
            Utils.RegisterFunc(L, -2, "ConvertRate", _g_get_ConvertRate);
            Utils.RegisterFunc(L, -2, "ConvertBase", _g_get_ConvertBase);
            Utils.RegisterFunc(L, -2, "AILevel", _g_get_AILevel);
            Utils.RegisterFunc(L, -2, "Inverter", _g_get_Inverter);
            Utils.RegisterFunc(L, -1, "ConvertRate", _s_set_ConvertRate);
            Utils.RegisterFunc(L, -1, "ConvertBase", _s_set_ConvertBase);
            Utils.RegisterFunc(L, -1, "AILevel", _s_set_AILevel);
            Utils.RegisterFunc(L, -1, "Inverter", _s_set_Inverter);
            Utils.EndObjectRegister(typeFromHandle, L, objectTranslator, null, null, null, null, null);
            // On the class side, only the constructor callback __CreateInstance is supplied.
            Utils.BeginClassRegister(typeFromHandle, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(typeFromHandle, L, objectTranslator);
        }

        /// <summary>
        /// The attribute marks the method as a callback that native Lua code may invoke, which
        /// ahead-of-time compiled builds need. The same applies to every callback below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly one value must be on the stack when the constructor runs. Passing any
                // constructor argument from Lua raises "invalid arguments".
                if (LuaDLL.Lua.lua_gettop(L) != 1)
                {
                    result = LuaDLL.Lua.luaL_error(L, "invalid arguments to AILevelConvertToValue constructor!");
                }
                else
                {
                    AILevelConvertToValue obj = new AILevelConvertToValue();
                    objectTranslator.Push(L, obj);
                    // One value, the new object, was pushed, so 1 is returned to Lua.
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
        /// Calls OnStart on the object in slot 1. It returns 0 because nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_OnStart(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                AILevelConvertToValue aILevelConvertToValue = (AILevelConvertToValue)objectTranslator.FastGetCSObj(L, 1);
                aILevelConvertToValue.OnStart();
                result = 0;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Reads the ConvertRate field from the object in slot 1 and pushes it to Lua as a single
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_ConvertRate(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                AILevelConvertToValue obj = (AILevelConvertToValue)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, obj.ConvertRate);
                result = 1;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Pushes the ConvertBase field of the object in slot 1 and reports one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_ConvertBase(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                AILevelConvertToValue obj = (AILevelConvertToValue)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, obj.ConvertBase);
                result = 1;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Pushes the AILevel field of the object in slot 1. The setter below shows the field holds
        /// a SharedFloat.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_AILevel(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                AILevelConvertToValue obj = (AILevelConvertToValue)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, obj.AILevel);
                result = 1;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Pushes the Inverter field, which holds a SharedBool, and reports one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_Inverter(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                AILevelConvertToValue obj = (AILevelConvertToValue)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, obj.Inverter);
                result = 1;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Takes the new value from slot 2 and stores it as a SharedFloat in ConvertRate. If the
        /// cast throws, it is reported as a Lua error. It returns 0 because nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_ConvertRate(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                AILevelConvertToValue aILevelConvertToValue = (AILevelConvertToValue)objectTranslator.FastGetCSObj(L, 1);
                aILevelConvertToValue.ConvertRate = (SharedFloat)objectTranslator.GetObject(L, 2, typeof(SharedFloat));
                result = 0;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Takes slot 2 as a SharedFloat and stores it in ConvertBase. Self stays at slot 1, as in
        /// every setter here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_ConvertBase(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                AILevelConvertToValue aILevelConvertToValue = (AILevelConvertToValue)objectTranslator.FastGetCSObj(L, 1);
                aILevelConvertToValue.ConvertBase = (SharedFloat)objectTranslator.GetObject(L, 2, typeof(SharedFloat));
                result = 0;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Stores the SharedFloat from slot 2 in AILevel and pushes no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_AILevel(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                AILevelConvertToValue aILevelConvertToValue = (AILevelConvertToValue)objectTranslator.FastGetCSObj(L, 1);
                aILevelConvertToValue.AILevel = (SharedFloat)objectTranslator.GetObject(L, 2, typeof(SharedFloat));
                result = 0;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }

        /// <summary>
        /// Stores the SharedBool from slot 2 in Inverter. This is the only setter that uses a type
        /// other than SharedFloat.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_Inverter(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                AILevelConvertToValue aILevelConvertToValue = (AILevelConvertToValue)objectTranslator.FastGetCSObj(L, 1);
                aILevelConvertToValue.Inverter = (SharedBool)objectTranslator.GetObject(L, 2, typeof(SharedBool));
                result = 0;
            }
            catch (Exception e)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return result;
        }
    }
}
