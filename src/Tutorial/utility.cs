/*
 * Extension methods and a base class marked for calling from Lua: the extensions log and return a
 * property of DrivenClass or BaseClass, or invoke a generic method with string.
 */
using UnityEngine;
using Tutorial;
using XLua;

namespace Tutorial
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public static class DrivenClassExtensions
    {
        public static int GetSomeData(this DrivenClass obj)
        {
            Debug.Log("GetSomeData ret = " + obj.DMF);
            return obj.DMF;
        }

        public static int GetSomeBaseData(this BaseClass obj)
        {
            Debug.Log("GetSomeBaseData ret = " + obj.BMF);
            return obj.BMF;
        }

        public static void GenericMethodOfString(this DrivenClass obj)
        {
            // Fixes the type argument to string, so callers need no generic parameter.
            obj.GenericMethod<string>();
        }
    }

    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class BaseClass
    {
        /// <summary>
        /// Static field shared by all instances; BSFunc logs its current value.
        /// </summary>
        public static int BSF = 1;
        public int BMF { get; set; }

        public BaseClass()
        {
        }

        public static void BSFunc()
        {
            Debug.Log("Driven Static Func, BSF = " + BSF);
        }

        public void BMFunc()
        {
            Debug.Log("Driven Member Func, BMF = " + BMF);
        }
    }
}
