// Stand-in for xLua's Utils, headless: the register calls of the generated wraps. Begin*Register
// leaves four tables on the stack, which the wraps fill through the *_IDX positions below, and
// End*Register turns them into the type's metatable or class table.
using System;
using KLua = KeraLua.Lua;

namespace XLua
{
    public static class Utils
    {
        // After BeginObjectRegister: metatable, methods, getters, setters.
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        // After BeginClassRegister: class table, its metatable, static getters, static setters.
        public const int CLS_IDX = -4;
        public const int CLS_META_IDX = -3;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        private static KLua State(IntPtr L)
        {
            return ObjectTranslatorPool.Instance.FindLua(L);
        }

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            KLua pLua = State(L);
            pLua.CreateTable(0, meta_count + 4);
            pLua.CreateTable(0, method_count);
            pLua.CreateTable(0, getter_count);
            pLua.CreateTable(0, setter_count);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, LuaDLL.lua_CSFunction func)
        {
            KLua pLua = State(L);
            int iTable = pLua.AbsIndex(idx);
            ObjectTranslatorPool.Instance.Find(L).PushFunction(L, func);
            pLua.SetField(iTable, name);
        }

        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaDLL.lua_CSFunction csIndexer, LuaDLL.lua_CSFunction csNewIndexer, Type base_type, LuaDLL.lua_CSFunction arrayIndexer, LuaDLL.lua_CSFunction arrayNewIndexer)
        {
            translator.EndObjectType(L, type);
        }

        public static void BeginClassRegister(Type type, IntPtr L, LuaDLL.lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            KLua pLua = State(L);
            pLua.CreateTable(0, class_field_count);
            pLua.CreateTable(0, 3);
            pLua.CreateTable(0, static_getter_count);
            pLua.CreateTable(0, static_setter_count);
            if (creator != null)
            {
                ObjectTranslatorPool.Instance.Find(L).PushFunction(L, creator);
                pLua.SetField(-4, "__call");
            }
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.EndClassType(L, type);
        }
    }
}
