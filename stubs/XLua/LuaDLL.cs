// Stand-in for xLua's native interface (XLua.LuaDLL), headless over KeraLua's Lua 5.4: the C
// functions the generated wraps call, the delegate type of a C# function that Lua calls, and the
// Lua type tags.
using System;
using System.Runtime.InteropServices;
using KLua = KeraLua.Lua;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }
}

namespace XLua.LuaDLL
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        private static KLua State(IntPtr L)
        {
            return ObjectTranslatorPool.Instance.FindLua(L);
        }

        // A C# function must not longjmp through its own frames, so the error is not raised here:
        // the marker and the message become the function's two results, and the Lua wrapper that
        // every registered C# function sits in raises them with error().
        public static int luaL_error(IntPtr L, string message)
        {
            KLua pLua = State(L);
            pLua.GetField(KeraLua.LuaRegistry.Index, ObjectTranslator.ERROR_MARKER_KEY);
            pLua.PushString(message);
            return 2;
        }

        public static int lua_gettop(IntPtr L)
        {
            return State(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)State(L).Type(index);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            State(L).PushBoolean(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            State(L).PushNumber(value);
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            if (value == null)
            {
                State(L).PushNil();
            }
            else
            {
                State(L).PushString(value);
            }
        }

        public static void lua_pushstring(IntPtr L, byte[] value)
        {
            if (value == null)
            {
                State(L).PushNil();
            }
            else
            {
                State(L).PushBuffer(value);
            }
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            State(L).PushInteger(value);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return State(L).ToBoolean(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return State(L).ToNumber(index);
        }

        public static int xlua_tointeger(IntPtr L, int index)
        {
            KLua pLua = State(L);
            if (pLua.IsInteger(index))
            {
                return (int)pLua.ToInteger(index);
            }
            return (int)pLua.ToNumber(index);
        }

        public static string lua_tostring(IntPtr L, int index)
        {
            KLua pLua = State(L);
            if (!pLua.IsStringOrNumber(index))
            {
                return null;
            }
            return pLua.ToString(index, false);
        }

        public static byte[] lua_tobytes(IntPtr L, int index)
        {
            KLua pLua = State(L);
            if (!pLua.IsStringOrNumber(index))
            {
                return null;
            }
            return pLua.ToBuffer(index, false);
        }
    }
}
