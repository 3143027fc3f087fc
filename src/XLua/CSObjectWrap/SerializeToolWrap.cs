/*
 * Lets Lua call the static SerializeTool.Serialize and get its byte array back as a Lua string.
 * __Register adds no instance members, only the constructor and that one class function.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    public class SerializeToolWrap
    {
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    SerializeTool obj = new SerializeTool();
                    translator.Push(L, (object)obj);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SerializeTool constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Serialize_xlua_st_(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Serialize is called with dot syntax, so the value to serialize sits in slot 1
                // with no receiver before it. Any Lua value is accepted, converted as a plain
                // object.
                object _pfb = translator.GetObject(L, 1, typeof(object));
                {
                    byte[] __gen_ret = SerializeTool.Serialize(_pfb);
                    // The byte-array overload of lua_pushstring hands the result to Lua as a
                    // string. Lua strings can hold any byte values, so binary output fits.
                    LuaDLL.Lua.lua_pushstring(L, __gen_ret);

                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SerializeTool);


            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);


            Utils.EndObjectRegister(type, L, translator, null, null,
                    null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
            // Index -4 reaches the class table itself, where static functions such as Serialize
            // are stored, apart from the static getter and setter tables at -2 and -1.
            Utils.RegisterFunc(L, -4, "Serialize", _m_Serialize_xlua_st_);



            Utils.EndClassRegister(type, L, translator);
        }
    }
}
