// Stand-in for xLua's ObjectTranslator, headless over KeraLua: moves values between C# and Lua
// (C# objects become userdata carrying their type's metatable), keeps the per-type metatables and
// class tables that the generated wraps build, loads a wrap the first time its type is reached and
// falls back to reflection for types that have no wrap.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class ObjectTranslator
    {
        public const string ERROR_MARKER_KEY = "xlua_error_marker";

        private const BindingFlags INSTANCE = BindingFlags.Public | BindingFlags.Instance;
        private const BindingFlags STATIC = BindingFlags.Public | BindingFlags.Static;

        // Lua side of the binding: every C# function is called through wrap(), which turns the
        // (marker, message) pair returned by luaL_error into a real Lua error.
        private const string GLUE = @"
local marker, import_type, hotfix = ...
local error, select, rawget, rawset, setmetatable, type = error, select, rawget, rawset, setmetatable, type
local getinfo = debug.getinfo
local function check(...)
    if (...) == marker then
        -- the error is placed at the script line, past this chunk's own frames
        local level = 2
        while true do
            local info = getinfo(level, 'S')
            if info == nil or info.source ~= 'xlua_init' then break end
            level = level + 1
        end
        error((select(2, ...)), level)
    end
    return ...
end
local function wrap(f)
    return function(...)
        return check(f(...))
    end
end
local function obj_index(methods, getters, base)
    return function(obj, k)
        local m = rawget(methods, k)
        if m ~= nil then return m end
        local g = rawget(getters, k)
        if g ~= nil then return g(obj) end
        if base ~= nil then return base(obj, k) end
        return nil
    end
end
local function obj_newindex(setters, base)
    return function(obj, k, v)
        local s = rawget(setters, k)
        if s ~= nil then return s(obj, v) end
        if base ~= nil then return base(obj, k, v) end
        error('no field or property to set named ' .. tostring(k), 2)
    end
end
local function cls_index(getters)
    return function(cls, k)
        local g = rawget(getters, k)
        if g ~= nil then return g() end
        return nil
    end
end
local function cls_newindex(setters)
    return function(cls, k, v)
        local s = rawget(setters, k)
        if s ~= nil then return s(v) end
        error('no static field or property to set named ' .. tostring(k), 2)
    end
end
local function refl_index(get, call)
    local methods = {}
    return function(obj, k)
        local m = methods[k]
        if m ~= nil then return m end
        local kind, v = get(obj, k)
        if kind == 1 then return v end
        if kind == 2 then
            m = function(...) return call(k, ...) end
            methods[k] = m
            return m
        end
        return nil
    end
end
import_type = wrap(import_type)
local function namespace(prefix)
    return setmetatable({}, {__index = function(t, k)
        if type(k) ~= 'string' then return nil end
        local full = prefix == nil and k or prefix .. '.' .. k
        local v = import_type(full)
        if v == nil then v = namespace(full) end
        rawset(t, k, v)
        return v
    end})
end
CS = namespace(nil)
xlua = { hotfix = wrap(hotfix) }
return wrap, obj_index, obj_newindex, cls_index, cls_newindex, refl_index
";

        private LuaEnv m_pEnv;
        private KLua m_pLua;

        private int m_iWrapRef;
        private int m_iObjIndexRef;
        private int m_iObjNewIndexRef;
        private int m_iClsIndexRef;
        private int m_iClsNewIndexRef;
        private int m_iReflIndexRef;
        private int m_iCacheRef;

        // Native code holds only pointers to these delegates, so they are kept here.
        private List<LuaFunction> m_lKeepAlive = new List<LuaFunction>();
        private LuaFunction m_pGcFn;
        private LuaFunction m_pToStringFn;
        private LuaFunction m_pEqFn;
        private LuaFunction m_pReflGetFn;
        private LuaFunction m_pReflSetFn;
        private LuaFunction m_pReflCallFn;
        private LuaFunction m_pStaticGetFn;
        private LuaFunction m_pStaticSetFn;
        private LuaFunction m_pStaticCallFn;
        private LuaFunction m_pCtorFn;

        // Objects handed to Lua: a userdata holds the index of its object here.
        private List<object> m_lObjects = new List<object>();
        private Stack<int> m_sFreeIds = new Stack<int>();
        private Dictionary<object, int> m_dictObjectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        private Dictionary<Type, Action<IntPtr>> m_dictLoaders = new Dictionary<Type, Action<IntPtr>>();
        private HashSet<Type> m_setLoaded = new HashSet<Type>();
        private Dictionary<Type, int> m_dictMetaRefs = new Dictionary<Type, int>();
        private Dictionary<Type, int> m_dictClassRefs = new Dictionary<Type, int>();
        private Dictionary<IntPtr, Type> m_dictClassTypes = new Dictionary<IntPtr, Type>();
        private List<Type> m_lTypes = new List<Type>();

        private static Dictionary<string, Type> s_dictTypes = new Dictionary<string, Type>();
        private static bool s_bReferencesLoaded;

        public ObjectTranslator(LuaEnv pEnv, KLua pLua)
        {
            m_pEnv = pEnv;
            m_pLua = pLua;
        }

        public IntPtr MainState
        {
            get { return m_pLua.Handle; }
        }

        internal LuaEnv Env
        {
            get { return m_pEnv; }
        }

        internal void Init(LuaDLL.lua_CSFunction pHotfix)
        {
            m_pGcFn = Gc;
            m_pToStringFn = ObjToString;
            m_pEqFn = ObjEquals;
            m_pReflGetFn = ReflGet;
            m_pReflSetFn = ReflSet;
            m_pReflCallFn = ReflCall;
            m_pStaticGetFn = StaticGet;
            m_pStaticSetFn = StaticSet;
            m_pStaticCallFn = StaticCall;
            m_pCtorFn = StaticCtor;
            KLua pLua = m_pLua;
            pLua.NewTable();
            pLua.SetField((int)LuaRegistry.Index, ERROR_MARKER_KEY);
            pLua.NewTable();
            pLua.NewTable();
            pLua.PushString("v");
            pLua.SetField(-2, "__mode");
            pLua.SetMetaTable(-2);
            m_iCacheRef = pLua.Ref(LuaRegistry.Index);
            if (pLua.LoadString(GLUE, "xlua_init") != LuaStatus.OK)
            {
                throw new LuaException(pLua.ToString(-1, false));
            }
            pLua.GetField(LuaRegistry.Index, ERROR_MARKER_KEY);
            pLua.PushCFunction(Keep(ImportType));
            pLua.PushCFunction(Keep(new LuaFunction(pHotfix.Invoke)));
            if (pLua.PCall(3, 6, 0) != LuaStatus.OK)
            {
                throw new LuaException(pLua.ToString(-1, false));
            }
            m_iReflIndexRef = pLua.Ref(LuaRegistry.Index);
            m_iClsNewIndexRef = pLua.Ref(LuaRegistry.Index);
            m_iClsIndexRef = pLua.Ref(LuaRegistry.Index);
            m_iObjNewIndexRef = pLua.Ref(LuaRegistry.Index);
            m_iObjIndexRef = pLua.Ref(LuaRegistry.Index);
            m_iWrapRef = pLua.Ref(LuaRegistry.Index);
        }

        private LuaFunction Keep(LuaFunction pFn)
        {
            m_lKeepAlive.Add(pFn);
            return pFn;
        }

        internal KLua State(IntPtr L)
        {
            return L == m_pLua.Handle ? m_pLua : ObjectTranslatorPool.Instance.FindLua(L);
        }

        // ---- wraps and register ----

        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            m_dictLoaders[type] = loader;
        }

        // Calls a glue function already pushed with its nArgs arguments; leaves one result.
        private void CallGlue(KLua pLua, int nArgs)
        {
            if (pLua.PCall(nArgs, 1, 0) != LuaStatus.OK)
            {
                string sMessage = pLua.ToString(-1, false);
                pLua.Pop(1);
                throw new LuaException(sMessage);
            }
        }

        private void PushWrapped(KLua pLua, LuaFunction pFn, int iUpvalue)
        {
            pLua.RawGetInteger(LuaRegistry.Index, m_iWrapRef);
            if (iUpvalue >= 0)
            {
                pLua.PushInteger(iUpvalue);
                pLua.PushCClosure(pFn, 1);
            }
            else
            {
                pLua.PushCFunction(pFn);
            }
            CallGlue(pLua, 1);
        }

        internal void PushFunction(IntPtr L, LuaDLL.lua_CSFunction pFn)
        {
            PushWrapped(State(L), Keep(new LuaFunction(pFn.Invoke)), -1);
        }

        private void SetCommonMeta(KLua pLua, int iMeta)
        {
            pLua.PushCFunction(m_pGcFn);
            pLua.SetField(iMeta, "__gc");
            PushWrapped(pLua, m_pToStringFn, -1);
            pLua.SetField(iMeta, "__tostring");
            PushWrapped(pLua, m_pEqFn, -1);
            pLua.SetField(iMeta, "__eq");
        }

        // Stack: meta, methods, getters, setters (as BeginObjectRegister left them).
        internal void EndObjectType(IntPtr L, Type type)
        {
            KLua pLua = State(L);
            int iMeta = pLua.AbsIndex(-4);
            Type pBase = BaseOf(type);
            pLua.RawGetInteger(LuaRegistry.Index, m_iObjIndexRef);
            pLua.PushCopy(iMeta + 1);
            pLua.PushCopy(iMeta + 2);
            PushBaseMetaField(pLua, pBase, "__index");
            CallGlue(pLua, 3);
            pLua.SetField(iMeta, "__index");
            pLua.RawGetInteger(LuaRegistry.Index, m_iObjNewIndexRef);
            pLua.PushCopy(iMeta + 3);
            PushBaseMetaField(pLua, pBase, "__newindex");
            CallGlue(pLua, 2);
            pLua.SetField(iMeta, "__newindex");
            SetCommonMeta(pLua, iMeta);
            pLua.PushCopy(iMeta);
            m_dictMetaRefs[type] = pLua.Ref(LuaRegistry.Index);
            pLua.SetTop(iMeta - 1);
        }

        // Stack: class table, its metatable, static getters, static setters.
        internal void EndClassType(IntPtr L, Type type)
        {
            KLua pLua = State(L);
            int iCls = pLua.AbsIndex(-4);
            pLua.RawGetInteger(LuaRegistry.Index, m_iClsIndexRef);
            pLua.PushCopy(iCls + 2);
            CallGlue(pLua, 1);
            pLua.SetField(iCls + 1, "__index");
            pLua.RawGetInteger(LuaRegistry.Index, m_iClsNewIndexRef);
            pLua.PushCopy(iCls + 3);
            CallGlue(pLua, 1);
            pLua.SetField(iCls + 1, "__newindex");
            pLua.PushCopy(iCls + 1);
            pLua.SetMetaTable(iCls);
            RememberClass(pLua, iCls, type);
            pLua.SetTop(iCls - 1);
        }

        private void RememberClass(KLua pLua, int iCls, Type type)
        {
            m_dictClassTypes[pLua.ToPointer(iCls)] = type;
            pLua.PushCopy(iCls);
            m_dictClassRefs[type] = pLua.Ref(LuaRegistry.Index);
        }

        private void PushBaseMetaField(KLua pLua, Type pBase, string sField)
        {
            if (pBase == null)
            {
                pLua.PushNil();
                return;
            }
            PushMeta(pLua, pBase);
            pLua.GetField(-1, sField);
            pLua.Remove(-2);
        }

        // Members a wrap does not hold are looked up in the base type's metatable: its own wrap
        // when it has one, else reflection.
        private static Type BaseOf(Type type)
        {
            Type pBase = type.BaseType;
            return pBase == null || pBase == typeof(object) || pBase == typeof(ValueType) ? null : pBase;
        }

        private void EnsureLoaded(KLua pLua, Type type)
        {
            Action<IntPtr> pLoader;
            if (m_dictLoaders.TryGetValue(type, out pLoader) && m_setLoaded.Add(type))
            {
                int iTop = pLua.GetTop();
                pLoader(pLua.Handle);
                pLua.SetTop(iTop);
            }
        }

        private void PushMeta(KLua pLua, Type type)
        {
            int iRef;
            if (!m_dictMetaRefs.TryGetValue(type, out iRef))
            {
                EnsureLoaded(pLua, type);
                if (!m_dictMetaRefs.TryGetValue(type, out iRef))
                {
                    iRef = BuildReflectionMeta(pLua);
                    m_dictMetaRefs[type] = iRef;
                }
            }
            pLua.RawGetInteger(LuaRegistry.Index, iRef);
        }

        internal void PushClass(KLua pLua, Type type)
        {
            int iRef;
            if (!m_dictClassRefs.TryGetValue(type, out iRef))
            {
                EnsureLoaded(pLua, type);
                if (!m_dictClassRefs.TryGetValue(type, out iRef))
                {
                    BuildReflectionClass(pLua, type);
                    iRef = m_dictClassRefs[type];
                }
            }
            pLua.RawGetInteger(LuaRegistry.Index, iRef);
        }

        internal Type ClassType(KLua pLua, int iIndex)
        {
            Type type;
            if (pLua.Type(iIndex) != LuaType.Table || !m_dictClassTypes.TryGetValue(pLua.ToPointer(iIndex), out type))
            {
                return null;
            }
            return type;
        }

        private int TypeId(Type type)
        {
            int i = m_lTypes.IndexOf(type);
            if (i < 0)
            {
                m_lTypes.Add(type);
                i = m_lTypes.Count - 1;
            }
            return i;
        }

        private int BuildReflectionMeta(KLua pLua)
        {
            pLua.NewTable();
            int iMeta = pLua.GetTop();
            pLua.RawGetInteger(LuaRegistry.Index, m_iReflIndexRef);
            PushWrapped(pLua, m_pReflGetFn, -1);
            PushWrapped(pLua, m_pReflCallFn, -1);
            CallGlue(pLua, 2);
            pLua.SetField(iMeta, "__index");
            PushWrapped(pLua, m_pReflSetFn, -1);
            pLua.SetField(iMeta, "__newindex");
            SetCommonMeta(pLua, iMeta);
            return pLua.Ref(LuaRegistry.Index);
        }

        private void BuildReflectionClass(KLua pLua, Type type)
        {
            int iId = TypeId(type);
            pLua.NewTable();
            int iCls = pLua.GetTop();
            pLua.NewTable();
            pLua.RawGetInteger(LuaRegistry.Index, m_iReflIndexRef);
            PushWrapped(pLua, m_pStaticGetFn, iId);
            PushWrapped(pLua, m_pStaticCallFn, iId);
            CallGlue(pLua, 2);
            pLua.SetField(iCls + 1, "__index");
            PushWrapped(pLua, m_pStaticSetFn, iId);
            pLua.SetField(iCls + 1, "__newindex");
            PushWrapped(pLua, m_pCtorFn, iId);
            pLua.SetField(iCls + 1, "__call");
            pLua.SetMetaTable(iCls);
            RememberClass(pLua, iCls, type);
            pLua.SetTop(iCls - 1);
        }

        // ---- finding types by name ----

        internal static Type FindType(string sName)
        {
            lock (s_dictTypes)
            {
                Type type;
                if (s_dictTypes.TryGetValue(sName, out type))
                {
                    return type;
                }
                type = SearchLoaded(sName);
                if (type == null && !s_bReferencesLoaded)
                {
                    s_bReferencesLoaded = true;
                    LoadReferences();
                    type = SearchLoaded(sName);
                }
                if (type != null)
                {
                    s_dictTypes[sName] = type;
                }
                return type;
            }
        }

        private static Type SearchLoaded(string sName)
        {
            foreach (Assembly pAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = pAssembly.GetType(sName, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        // The game's assembly may not be loaded yet when the first script runs.
        private static void LoadReferences()
        {
            HashSet<string> setSeen = new HashSet<string>();
            Queue<Assembly> qAssemblies = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            while (qAssemblies.Count > 0)
            {
                Assembly pAssembly = qAssemblies.Dequeue();
                if (!setSeen.Add(pAssembly.FullName) || pAssembly.IsDynamic)
                {
                    continue;
                }
                foreach (AssemblyName pName in pAssembly.GetReferencedAssemblies())
                {
                    if (setSeen.Contains(pName.FullName) || pName.Name.StartsWith("System") || pName.Name.StartsWith("Microsoft"))
                    {
                        continue;
                    }
                    try
                    {
                        qAssemblies.Enqueue(Assembly.Load(pName));
                    }
                    catch (Exception)
                    {
                        setSeen.Add(pName.FullName);
                    }
                }
            }
        }

        private int ImportType(IntPtr L)
        {
            KLua pLua = State(L);
            try
            {
                Type type = FindType(pLua.ToString(1, false));
                if (type == null)
                {
                    pLua.PushNil();
                }
                else
                {
                    PushClass(pLua, type);
                }
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        // ---- objects in Lua ----

        private int AddObject(object o)
        {
            if (m_sFreeIds.Count > 0)
            {
                int iId = m_sFreeIds.Pop();
                m_lObjects[iId] = o;
                return iId;
            }
            m_lObjects.Add(o);
            return m_lObjects.Count - 1;
        }

        private object ObjectAt(KLua pLua, int iIndex)
        {
            if (pLua.Type(iIndex) != LuaType.UserData)
            {
                return null;
            }
            int iId = Marshal.ReadInt32(pLua.ToUserData(iIndex));
            return iId >= 0 && iId < m_lObjects.Count ? m_lObjects[iId] : null;
        }

        private int Gc(IntPtr L)
        {
            KLua pLua = State(L);
            if (pLua.Type(1) != LuaType.UserData)
            {
                return 0;
            }
            int iId = Marshal.ReadInt32(pLua.ToUserData(1));
            if (iId < 0 || iId >= m_lObjects.Count)
            {
                return 0;
            }
            object o = m_lObjects[iId];
            int iKnown;
            if (o != null && !o.GetType().IsValueType && m_dictObjectIds.TryGetValue(o, out iKnown) && iKnown == iId)
            {
                m_dictObjectIds.Remove(o);
            }
            m_lObjects[iId] = null;
            m_sFreeIds.Push(iId);
            return 0;
        }

        private int ObjToString(IntPtr L)
        {
            KLua pLua = State(L);
            try
            {
                object o = ObjectAt(pLua, 1);
                pLua.PushString(o == null ? "null" : o.ToString());
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        private int ObjEquals(IntPtr L)
        {
            KLua pLua = State(L);
            object a = ObjectAt(pLua, 1);
            object b = ObjectAt(pLua, 2);
            pLua.PushBoolean(a == null ? b == null : a.Equals(b));
            return 1;
        }

        public void Push(IntPtr L, object o)
        {
            PushTo(State(L), o);
        }

        public void PushAny(IntPtr L, object o)
        {
            PushTo(State(L), o);
        }

        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v)
        {
            PushTo(State(L), v);
        }

        public void PushUnityEngineVector3(IntPtr L, UnityEngine.Vector3 v)
        {
            PushTo(State(L), v);
        }

        public void PushUnityEngineColor(IntPtr L, UnityEngine.Color c)
        {
            PushTo(State(L), c);
        }

        internal void PushTo(KLua pLua, object o)
        {
            if (o == null)
            {
                pLua.PushNil();
                return;
            }
            // xLua pushes an enum value as a userdata of its enum type. This stub pushes the
            // enum's integer value instead, so in Lua an enum value compares equal to a number and
            // has no methods.
            if (o is Enum)
            {
                pLua.PushInteger(Convert.ToInt64(o));
                return;
            }
            byte[] aBytes = o as byte[];
            if (aBytes != null)
            {
                pLua.PushBuffer(aBytes);
                return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Boolean:
                    pLua.PushBoolean((bool)o);
                    return;
                case TypeCode.String:
                    pLua.PushString((string)o);
                    return;
                case TypeCode.Char:
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                    pLua.PushInteger(Convert.ToInt64(o));
                    return;
                case TypeCode.UInt64:
                    pLua.PushInteger(unchecked((long)(ulong)o));
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    pLua.PushNumber(Convert.ToDouble(o));
                    return;
            }
            PushUserData(pLua, o);
        }

        // A class instance keeps one userdata while Lua holds it; a struct is copied on each push.
        private void PushUserData(KLua pLua, object o)
        {
            Type type = o.GetType();
            bool bReference = !type.IsValueType;
            int iId;
            if (bReference && m_dictObjectIds.TryGetValue(o, out iId))
            {
                pLua.RawGetInteger(LuaRegistry.Index, m_iCacheRef);
                if (pLua.RawGetInteger(-1, iId) == LuaType.UserData)
                {
                    pLua.Remove(-2);
                    return;
                }
                pLua.Pop(2);
            }
            iId = AddObject(o);
            if (bReference)
            {
                m_dictObjectIds[o] = iId;
            }
            IntPtr p = pLua.NewUserData(sizeof(int));
            Marshal.WriteInt32(p, iId);
            PushMeta(pLua, type);
            pLua.SetMetaTable(-2);
            if (bReference)
            {
                pLua.RawGetInteger(LuaRegistry.Index, m_iCacheRef);
                pLua.PushCopy(-2);
                pLua.RawSetInteger(-2, iId);
                pLua.Pop(1);
            }
        }

        // ---- values from Lua ----

        public object FastGetCSObj(IntPtr L, int index)
        {
            return ObjectAt(State(L), index);
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            return ToCS(State(L), index, type, false);
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            v = (T)ToCS(State(L), index, typeof(T), false);
        }

        public T[] GetParams<T>(IntPtr L, int index)
        {
            KLua pLua = State(L);
            int n = Math.Max(0, pLua.GetTop() - index + 1);
            T[] aValues = new T[n];
            for (int i = 0; i < n; i++)
            {
                aValues[i] = (T)ToCS(pLua, index + i, typeof(T), false);
            }
            return aValues;
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return IsAssignable(State(L), index, typeof(T));
        }

        private static bool IsNumeric(Type type)
        {
            TypeCode eCode = Type.GetTypeCode(type);
            return !type.IsEnum && eCode >= TypeCode.SByte && eCode <= TypeCode.Decimal;
        }

        private static bool IsTableTarget(Type type)
        {
            if (type.IsArray)
            {
                return true;
            }
            if (type.IsGenericType)
            {
                Type pDef = type.GetGenericTypeDefinition();
                if (pDef == typeof(List<>) || pDef == typeof(Dictionary<,>) || pDef == typeof(HashSet<>))
                {
                    return true;
                }
            }
            return type.IsValueType && !type.IsPrimitive && !type.IsEnum;
        }

        internal bool IsAssignable(KLua pLua, int index, Type type)
        {
            if (type == typeof(object))
            {
                return true;
            }
            Type pUnder = Nullable.GetUnderlyingType(type);
            switch (pLua.Type(index))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !type.IsValueType || pUnder != null;
                case LuaType.Boolean:
                    return (pUnder ?? type) == typeof(bool);
                case LuaType.Number:
                    return IsNumeric(pUnder ?? type) || (pUnder ?? type).IsEnum;
                case LuaType.String:
                    return type == typeof(string) || type == typeof(byte[]);
                case LuaType.UserData:
                    object o = ObjectAt(pLua, index);
                    return o != null && (pUnder ?? type).IsInstanceOfType(o);
                case LuaType.Table:
                    return IsTableTarget(pUnder ?? type);
            }
            return false;
        }

        private static InvalidCastException CannotConvert(LuaType eType, Type type)
        {
            return new InvalidCastException("cannot convert a Lua " + eType.ToString().ToLowerInvariant() + " to " + type.FullName);
        }

        // Any Lua value as the plainest C# value: integer as long, float as double.
        internal object ToObject(KLua pLua, int index)
        {
            switch (pLua.Type(index))
            {
                case LuaType.Boolean:
                    return pLua.ToBoolean(index);
                case LuaType.Number:
                    return pLua.IsInteger(index) ? (object)pLua.ToInteger(index) : pLua.ToNumber(index);
                case LuaType.String:
                    return pLua.ToString(index, false);
                case LuaType.UserData:
                    return ObjectAt(pLua, index);
            }
            return null;
        }

        // bDefault: nil gives a value type's default (results of Lua functions), else nil is refused.
        internal object ToCS(KLua pLua, int index, Type type, bool bDefault)
        {
            if (type == typeof(object))
            {
                return ToObject(pLua, index);
            }
            LuaType eType = pLua.Type(index);
            Type pUnder = Nullable.GetUnderlyingType(type);
            if (eType == LuaType.Nil || eType == LuaType.None)
            {
                if (!type.IsValueType || pUnder != null)
                {
                    return null;
                }
                if (bDefault)
                {
                    return Activator.CreateInstance(type);
                }
                throw CannotConvert(eType, type);
            }
            Type pTarget = pUnder ?? type;
            switch (eType)
            {
                case LuaType.Boolean:
                    if (pTarget == typeof(bool))
                    {
                        return pLua.ToBoolean(index);
                    }
                    break;
                case LuaType.Number:
                    if (pTarget.IsEnum)
                    {
                        return Enum.ToObject(pTarget, pLua.IsInteger(index) ? pLua.ToInteger(index) : (long)pLua.ToNumber(index));
                    }
                    if (IsNumeric(pTarget))
                    {
                        return Convert.ChangeType(pLua.IsInteger(index) ? (object)pLua.ToInteger(index) : pLua.ToNumber(index), pTarget);
                    }
                    if (pTarget == typeof(string))
                    {
                        return pLua.ToString(index, false);
                    }
                    break;
                case LuaType.String:
                    if (pTarget == typeof(string))
                    {
                        return pLua.ToString(index, false);
                    }
                    if (pTarget == typeof(byte[]))
                    {
                        return pLua.ToBuffer(index, false);
                    }
                    if (pTarget.IsEnum)
                    {
                        return Enum.Parse(pTarget, pLua.ToString(index, false));
                    }
                    break;
                case LuaType.UserData:
                    object o = ObjectAt(pLua, index);
                    if (o != null && pTarget.IsInstanceOfType(o))
                    {
                        return o;
                    }
                    if (o != null)
                    {
                        throw new InvalidCastException("cannot convert " + o.GetType().FullName + " to " + type.FullName);
                    }
                    break;
                case LuaType.Table:
                    if (IsTableTarget(pTarget))
                    {
                        return FromTable(pLua, pLua.AbsIndex(index), pTarget);
                    }
                    break;
            }
            throw CannotConvert(eType, type);
        }

        private object FromTable(KLua pLua, int index, Type type)
        {
            if (type.IsArray)
            {
                Type pElement = type.GetElementType();
                int n = (int)pLua.RawLen(index);
                Array aValues = Array.CreateInstance(pElement, n);
                for (int i = 0; i < n; i++)
                {
                    pLua.RawGetInteger(index, i + 1);
                    aValues.SetValue(ToCS(pLua, -1, pElement, false), i);
                    pLua.Pop(1);
                }
                return aValues;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                Type[] aArgs = type.GetGenericArguments();
                IDictionary pDict = (IDictionary)Activator.CreateInstance(type);
                pLua.PushNil();
                while (pLua.Next(index))
                {
                    pDict[ToCS(pLua, -2, aArgs[0], false)] = ToCS(pLua, -1, aArgs[1], false);
                    pLua.Pop(1);
                }
                return pDict;
            }
            if (type.IsGenericType)
            {
                Type pElement = type.GetGenericArguments()[0];
                object pCollection = Activator.CreateInstance(type);
                MethodInfo pAdd = type.GetMethod("Add", new Type[] { pElement });
                int n = (int)pLua.RawLen(index);
                for (int i = 1; i <= n; i++)
                {
                    pLua.RawGetInteger(index, i);
                    pAdd.Invoke(pCollection, new object[] { ToCS(pLua, -1, pElement, false) });
                    pLua.Pop(1);
                }
                return pCollection;
            }
            // A struct from a table of its fields by name, e.g. {x = 1, y = 2} for a Vector2.
            object pStruct = Activator.CreateInstance(type);
            foreach (FieldInfo pField in type.GetFields(INSTANCE))
            {
                if (pLua.GetField(index, pField.Name) != LuaType.Nil)
                {
                    pField.SetValue(pStruct, ToCS(pLua, -1, pField.FieldType, false));
                }
                pLua.Pop(1);
            }
            return pStruct;
        }

        // ---- reflection, for types that have no generated wrap ----

        private static MemberInfo FindMember(Type type, string sName, BindingFlags eFlags)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                BindingFlags eDeclared = eFlags | BindingFlags.DeclaredOnly;
                FieldInfo pField = t.GetField(sName, eDeclared);
                if (pField != null)
                {
                    return pField;
                }
                foreach (PropertyInfo pProperty in t.GetProperties(eDeclared))
                {
                    if (pProperty.Name == sName && pProperty.GetIndexParameters().Length == 0)
                    {
                        return pProperty;
                    }
                }
                foreach (MethodInfo pMethod in t.GetMethods(eDeclared))
                {
                    if (pMethod.Name == sName)
                    {
                        return pMethod;
                    }
                }
            }
            return null;
        }

        private int PushMember(KLua pLua, Type type, object target, string sName, BindingFlags eFlags)
        {
            MemberInfo pMember = sName == null ? null : FindMember(type, sName, eFlags);
            if (pMember is FieldInfo)
            {
                pLua.PushInteger(1);
                PushTo(pLua, ((FieldInfo)pMember).GetValue(target));
                return 2;
            }
            if (pMember is PropertyInfo && ((PropertyInfo)pMember).CanRead)
            {
                pLua.PushInteger(1);
                PushTo(pLua, ((PropertyInfo)pMember).GetValue(target));
                return 2;
            }
            if (pMember is MethodInfo)
            {
                pLua.PushInteger(2);
                return 1;
            }
            return 0;
        }

        private int SetMember(IntPtr L, KLua pLua, Type type, object target, string sName, BindingFlags eFlags)
        {
            MemberInfo pMember = sName == null ? null : FindMember(type, sName, eFlags);
            if (pMember is FieldInfo)
            {
                FieldInfo pField = (FieldInfo)pMember;
                pField.SetValue(target, ToCS(pLua, 3, pField.FieldType, false));
                return 0;
            }
            if (pMember is PropertyInfo && ((PropertyInfo)pMember).CanWrite)
            {
                PropertyInfo pProperty = (PropertyInfo)pMember;
                pProperty.SetValue(target, ToCS(pLua, 3, pProperty.PropertyType, false));
                return 0;
            }
            return LuaDLL.Lua.luaL_error(L, "no field or property to set named " + sName + " in " + type.FullName);
        }

        private bool Matches(KLua pLua, ParameterInfo[] aParams, int iFirst, int nArgs)
        {
            if (nArgs > aParams.Length)
            {
                return false;
            }
            for (int i = 0; i < aParams.Length; i++)
            {
                if (i >= nArgs)
                {
                    if (!aParams[i].IsOptional)
                    {
                        return false;
                    }
                    continue;
                }
                Type pType = aParams[i].ParameterType;
                if (pType.IsByRef)
                {
                    pType = pType.GetElementType();
                }
                if (!IsAssignable(pLua, iFirst + i, pType))
                {
                    return false;
                }
            }
            return true;
        }

        private object[] Arguments(KLua pLua, ParameterInfo[] aParams, int iFirst, int nArgs)
        {
            object[] aArgs = new object[aParams.Length];
            for (int i = 0; i < aParams.Length; i++)
            {
                Type pType = aParams[i].ParameterType;
                if (pType.IsByRef)
                {
                    pType = pType.GetElementType();
                }
                aArgs[i] = i < nArgs ? ToCS(pLua, iFirst + i, pType, false) : aParams[i].DefaultValue;
            }
            return aArgs;
        }

        // Calls the first overload whose parameters accept the Lua arguments; pushes its result.
        private int Invoke(IntPtr L, KLua pLua, Type type, object target, string sName, int iFirst, BindingFlags eFlags)
        {
            int nArgs = Math.Max(0, pLua.GetTop() - iFirst + 1);
            foreach (MethodInfo pMethod in type.GetMethods(eFlags))
            {
                if (pMethod.Name != sName || pMethod.IsGenericMethodDefinition)
                {
                    continue;
                }
                ParameterInfo[] aParams = pMethod.GetParameters();
                if (!Matches(pLua, aParams, iFirst, nArgs))
                {
                    continue;
                }
                object[] aArgs = Arguments(pLua, aParams, iFirst, nArgs);
                object pResult;
                try
                {
                    pResult = pMethod.Invoke(target, aArgs);
                }
                catch (TargetInvocationException e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + e.InnerException);
                }
                int nResults = 0;
                if (pMethod.ReturnType != typeof(void))
                {
                    PushTo(pLua, pResult);
                    nResults++;
                }
                for (int i = 0; i < aParams.Length; i++)
                {
                    if (aParams[i].ParameterType.IsByRef)
                    {
                        PushTo(pLua, aArgs[i]);
                        nResults++;
                    }
                }
                return nResults;
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to " + type.FullName + "." + sName);
        }

        private int ReflGet(IntPtr L)
        {
            KLua pLua = State(L);
            try
            {
                object o = ObjectAt(pLua, 1);
                IList pList = o as IList;
                if (pList != null && pLua.Type(2) == LuaType.Number)
                {
                    // Arrays and lists are indexed from 0, as in C#.
                    pLua.PushInteger(1);
                    PushTo(pLua, pList[(int)pLua.ToInteger(2)]);
                    return 2;
                }
                return o == null ? 0 : PushMember(pLua, o.GetType(), o, pLua.ToString(2, false), INSTANCE);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        private int ReflSet(IntPtr L)
        {
            KLua pLua = State(L);
            try
            {
                object o = ObjectAt(pLua, 1);
                if (o == null)
                {
                    return LuaDLL.Lua.luaL_error(L, "the object has been released");
                }
                IList pList = o as IList;
                if (pList != null && pLua.Type(2) == LuaType.Number)
                {
                    Type pElement = o.GetType().IsArray ? o.GetType().GetElementType() : typeof(object);
                    if (o.GetType().IsGenericType)
                    {
                        pElement = o.GetType().GetGenericArguments()[0];
                    }
                    pList[(int)pLua.ToInteger(2)] = ToCS(pLua, 3, pElement, false);
                    return 0;
                }
                return SetMember(L, pLua, o.GetType(), o, pLua.ToString(2, false), INSTANCE);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        // (name, self, args...)
        private int ReflCall(IntPtr L)
        {
            KLua pLua = State(L);
            try
            {
                object o = ObjectAt(pLua, 2);
                if (o == null)
                {
                    return LuaDLL.Lua.luaL_error(L, "call " + pLua.ToString(1, false) + " on a C# object with ':'");
                }
                return Invoke(L, pLua, o.GetType(), o, pLua.ToString(1, false), 3, INSTANCE);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        private Type UpvalueType(KLua pLua)
        {
            return m_lTypes[(int)pLua.ToInteger(KLua.UpValueIndex(1))];
        }

        private int StaticGet(IntPtr L)
        {
            KLua pLua = State(L);
            try
            {
                return PushMember(pLua, UpvalueType(pLua), null, pLua.ToString(2, false), STATIC);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        private int StaticSet(IntPtr L)
        {
            KLua pLua = State(L);
            try
            {
                return SetMember(L, pLua, UpvalueType(pLua), null, pLua.ToString(2, false), STATIC);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        // (name, args...)
        private int StaticCall(IntPtr L)
        {
            KLua pLua = State(L);
            try
            {
                return Invoke(L, pLua, UpvalueType(pLua), null, pLua.ToString(1, false), 2, STATIC);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        // (class, args...)
        private int StaticCtor(IntPtr L)
        {
            KLua pLua = State(L);
            try
            {
                Type type = UpvalueType(pLua);
                int nArgs = pLua.GetTop() - 1;
                if (nArgs == 0 && type.IsValueType)
                {
                    PushTo(pLua, Activator.CreateInstance(type));
                    return 1;
                }
                foreach (ConstructorInfo pCtor in type.GetConstructors())
                {
                    ParameterInfo[] aParams = pCtor.GetParameters();
                    if (Matches(pLua, aParams, 2, nArgs))
                    {
                        object o;
                        try
                        {
                            o = pCtor.Invoke(Arguments(pLua, aParams, 2, nArgs));
                        }
                        catch (TargetInvocationException e)
                        {
                            return LuaDLL.Lua.luaL_error(L, "c# exception:" + e.InnerException);
                        }
                        PushTo(pLua, o);
                        return 1;
                    }
                }
                return LuaDLL.Lua.luaL_error(L, "invalid arguments to " + type.FullName + " constructor!");
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
