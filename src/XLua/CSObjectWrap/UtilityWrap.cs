/*
 * Exposes the static members of Utility to Lua. __Register builds a class table holding eleven
 * static functions plus getter and setter pairs for the two temp vector fields. Each callback
 * reads its arguments from the Lua stack starting at index 1, calls the matching Utility member,
 * pushes any result and returns how many values it pushed. Every callback that converts structs
 * looks up the ObjectTranslator bound to the calling Lua state L, the same one __Register used.
 * Any C# exception is caught and turned into a Lua error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class UtilityWrap
    {
        /// <summary>
        /// Registers Utility in two phases, each bracketed by a Begin and End call. The object
        /// phase adds no instance members. The class phase then fills the class table. Each
        /// RegisterFunc between a Begin and its End goes to the table chosen by its index constant.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Utility);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // __CreateInstance is given as the constructor hook, so calling the class from Lua
		    // ends in its error rather than building an object.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 12, 2, 2);
			// CLS_IDX puts these functions in the class table itself, so Lua calls them as static
			// functions with no self argument, and their first argument sits at index 1. The
			// Lua-side names match the C# method names.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DeleteFolderFile", _m_DeleteFolderFile_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DeleteFolder", _m_DeleteFolder_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Split", _m_Split_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsOutBoundsOrRock", _m_IsOutBoundsOrRock_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsOutBounds", _m_IsOutBounds_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RestrictPosInFloor", _m_RestrictPosInFloor_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IdConvertToCell3", _m_IdConvertToCell3_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IdConvertToCell", _m_IdConvertToCell_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CellConvertToId", _m_CellConvertToId_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsDevelop", _m_IsDevelop_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsDragButton", _m_IsDragButton_xlua_st_);
            
            
			// The GETTER_IDX and SETTER_IDX entries back field-style reads and writes of the two
			// static vectors from Lua, each paired with a getter or setter callback below.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_vTempVector2", _g_get_m_vTempVector2);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_vTempVector3", _g_get_m_vTempVector3);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_vTempVector2", _s_set_m_vTempVector2);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_vTempVector3", _s_set_m_vTempVector3);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// Raises a Lua error on every call, whatever the arguments, so no Utility instance can be
		/// created from Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        
        static int __CreateInstance(System.IntPtr L)
        {
            // luaL_error raises a Lua error and does not return normally; the int it yields only
            // satisfies the lua_CSFunction signature, and the same holds in every catch below.
            return LuaAPI.luaL_error(L, "Utility does not have a constructor!");
        }
        
		/// <summary>
		/// The MonoPInvokeCallback attribute lets native Lua code call this static method under
		/// ahead-of-time compilation. The method reads the path as the first Lua argument and
		/// forwards it to Utility.DeleteFolderFile.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DeleteFolderFile_xlua_st_(System.IntPtr L)
        {
            
            
            try {
                
                    string _path = LuaAPI.lua_tostring(L, 1);
                    
                    Utility.DeleteFolderFile( _path );
                    
                    
                    
                    // Returns 0 because nothing is pushed back to Lua.
                    return 0;
                
                
            } catch(Exception __gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error message carries
                // the C# exception type, message and stack trace after the prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        /// <summary>
        /// Same pattern as the DeleteFolderFile wrapper, but it forwards the path at index 1 to
        /// Utility.DeleteFolder and returns no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DeleteFolder_xlua_st_(System.IntPtr L)
        {
            
            
            try {
                
                    string _path = LuaAPI.lua_tostring(L, 1);
                    
                    Utility.DeleteFolder( _path );
                    
                    
                    
                    return 0;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        /// <summary>
        /// Takes the content string at index 1 and the separator at index 2, in that order, and
        /// passes both to Utility.Split.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Split_xlua_st_(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    string _content = LuaAPI.lua_tostring(L, 1);
                    string _spe = LuaAPI.lua_tostring(L, 2);
                    
                    string[] __gen_ret = Utility.Split( _content, _spe );
                    // The array goes back as one pushed value, which matches the return of 1.
                    translator.Push(L, __gen_ret);
                        
                    
                    
                    return 1;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        /// <summary>
        /// Reads a Vector2 from index 1 through translator.Get, which needs the translator for
        /// struct conversion. It pushes the bool result as a native Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsOutBoundsOrRock_xlua_st_(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    UnityEngine.Vector2 _pos;translator.Get(L, 1, out _pos);
                    
                        bool __gen_ret = Utility.IsOutBoundsOrRock( _pos );
                        LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        /// <summary>
        /// Same shape as the IsOutBoundsOrRock wrapper, but it calls Utility.IsOutBounds. Both take
        /// only a Vector2 and return one Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsOutBounds_xlua_st_(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    UnityEngine.Vector2 _pos;translator.Get(L, 1, out _pos);
                    
                        bool __gen_ret = Utility.IsOutBounds( _pos );
                        LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        /// <summary>
        /// Converts a Vector3 from index 1, and the Vector3 result goes back through the
        /// translator's dedicated PushUnityEngineVector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RestrictPosInFloor_xlua_st_(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    UnityEngine.Vector3 _pos;translator.Get(L, 1, out _pos);
                    
                        UnityEngine.Vector3 __gen_ret = Utility.RestrictPosInFloor( _pos );
                        translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IdConvertToCell3_xlua_st_(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // xlua_tointeger reads the first argument as an integer, and the cast to Int16
                    // narrows it. In C#'s default unchecked context only the low 16 bits survive,
                    // so 40000 reaches Utility.IdConvertToCell3 as -25536 and 70000 as 4464.
                    System.Int16 _id = (System.Int16)LuaAPI.xlua_tointeger(L, 1);
                    
                        UnityEngine.Vector3 __gen_ret = Utility.IdConvertToCell3( _id );
                        translator.PushUnityEngineVector3(L, __gen_ret);
                    
                    
                    
                    return 1;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        /// <summary>
        /// Uses the same Int16 narrowing as the Cell3 wrapper, but the result is a Vector2 pushed
        /// with PushUnityEngineVector2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IdConvertToCell_xlua_st_(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    System.Int16 _id = (System.Int16)LuaAPI.xlua_tointeger(L, 1);
                    
                        UnityEngine.Vector2 __gen_ret = Utility.IdConvertToCell( _id );
                        translator.PushUnityEngineVector2(L, __gen_ret);
                    
                    
                    
                    return 1;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        /// <summary>
        /// Works in the inverse direction: a Vector2 cell from index 1 goes in and the Int16 id
        /// comes back. xlua_pushinteger widens that id to a Lua integer without loss.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CellConvertToId_xlua_st_(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    UnityEngine.Vector2 _ver;translator.Get(L, 1, out _ver);
                    
                        System.Int16 __gen_ret = Utility.CellConvertToId( _ver );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        /// <summary>
        /// Takes no Lua arguments and never looks up the translator, since a bool is pushed
        /// directly with lua_pushboolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsDevelop_xlua_st_(System.IntPtr L)
        {
            
            
            try {
                
                    {
                        bool __gen_ret = Utility.IsDevelop(  );
                        LuaAPI.lua_pushboolean(L, __gen_ret);
                    }
                    
                    
                    return 1;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsDragButton_xlua_st_(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // The screen position is the only argument, converted to Vector2 from index 1
                    // before Utility.IsDragButton is asked for a bool.
                    UnityEngine.Vector2 _screenPos;translator.Get(L, 1, out _screenPos);
                    
                        bool __gen_ret = Utility.IsDragButton( _screenPos );
                        LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        
        
        /// <summary>
        /// Pushes the current value of the static Utility.m_vTempVector2. The return of 1 sits
        /// after the try, so it runs only when no exception was caught.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_vTempVector2(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    translator.PushUnityEngineVector2(L, Utility.m_vTempVector2);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        /// <summary>
        /// Vector3 counterpart of the getter above, reading the static Utility.m_vTempVector3.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_vTempVector3(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    translator.PushUnityEngineVector3(L, Utility.m_vTempVector3);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        
        /// <summary>
        /// For a static field the new value is at index 1, not 2, because there is no object slot.
        /// The field changes only after Get has filled __gen_value, and 0 is returned because a
        /// setter pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_vTempVector2(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    UnityEngine.Vector2 __gen_value;translator.Get(L, 1, out __gen_value);
				    Utility.m_vTempVector2 = __gen_value;
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
        /// <summary>
        /// Same as the Vector2 setter, with the value converted to Vector3 before it replaces
        /// Utility.m_vTempVector3. A Lua write to either vector changes static state that every
        /// reader of Utility sees.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_vTempVector3(System.IntPtr L)
        {
            
            try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                    UnityEngine.Vector3 __gen_value;translator.Get(L, 1, out __gen_value);
				    Utility.m_vTempVector3 = __gen_value;
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
		
		
		
		
    }
}
