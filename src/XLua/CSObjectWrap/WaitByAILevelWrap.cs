/*
 * Makes WaitByAILevel usable from Lua. __Register adds two instance methods and getter and setter
 * pairs for WaitTime and AffectedByAILevel to the object tables, and gives the class table only a
 * constructor hook. Each instance callback takes the target object from Lua stack index 1 through
 * FastGetCSObj and casts it to WaitByAILevel, and setters read the new value from index 2. Any
 * exception, including a failed cast of the first argument, becomes a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class WaitByAILevelWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(WaitByAILevel);
			// Unlike the Utility wrapper, the object phase carries every member here, so Lua
			// reaches them on instances and passes the object as the first argument.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 2, 2);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnStart", _m_OnStart);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "WaitTime", _g_get_WaitTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AffectedByAILevel", _g_get_AffectedByAILevel);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "WaitTime", _s_set_WaitTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AffectedByAILevel", _s_set_AffectedByAILevel);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The class phase registers nothing beyond __CreateInstance, so this wrapper gives Lua
		    // no static members of WaitByAILevel.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// Builds a new WaitByAILevel only when the stack holds exactly one value. With any extra
		/// argument, gettop exceeds 1, the block is skipped and the call ends in the
		/// invalid-arguments error. An exception thrown by the constructor is reported with the c#
		/// exception prefix instead.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    WaitByAILevel __cl_gen_ret = new WaitByAILevel();
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to WaitByAILevel constructor!");
        }
        
		/// <summary>
		/// Calls OnStart on the object at index 1 and returns 0, since it pushes nothing.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnStart(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WaitByAILevel __cl_gen_to_be_invoked = (WaitByAILevel)translator.FastGetCSObj(L, 1);
                
                
                {
                    
                    __cl_gen_to_be_invoked.OnStart(  );
                    
                    
                    return 0;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        /// <summary>
        /// Pushes the TaskStatus returned by OnUpdate through translator.Push as a single value, so
        /// the method returns 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WaitByAILevel __cl_gen_to_be_invoked = (WaitByAILevel)translator.FastGetCSObj(L, 1);
                
                
                {
                    
                        BehaviorDesigner.Runtime.Tasks.TaskStatus __gen_ret = __cl_gen_to_be_invoked.OnUpdate(  );
                        translator.Push(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Pushes whatever WaitTime holds as an object. No unwrapping to a plain number happens
        /// here.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_WaitTime(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WaitByAILevel __cl_gen_to_be_invoked = (WaitByAILevel)translator.FastGetCSObj(L, 1);
                
                    translator.Push(L, __cl_gen_to_be_invoked.WaitTime);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        /// <summary>
        /// Pushes the AffectedByAILevel object as it stands, the same way the WaitTime getter
        /// works.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_AffectedByAILevel(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WaitByAILevel __cl_gen_to_be_invoked = (WaitByAILevel)translator.FastGetCSObj(L, 1);
                
                    translator.Push(L, __cl_gen_to_be_invoked.AffectedByAILevel);
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_WaitTime(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WaitByAILevel __cl_gen_to_be_invoked = (WaitByAILevel)translator.FastGetCSObj(L, 1);
                
				    // Index 2 is requested as SharedFloat and then cast. The field is replaced
				    // only if both steps succeed; otherwise the catch raises a Lua error and the
				    // old value stays.
				    __cl_gen_to_be_invoked.WaitTime = (BehaviorDesigner.Runtime.SharedFloat)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedFloat));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_AffectedByAILevel(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WaitByAILevel __cl_gen_to_be_invoked = (WaitByAILevel)translator.FastGetCSObj(L, 1);
                
				    // Same as the WaitTime setter, but index 2 is requested and cast as SharedBool
				    // before it replaces AffectedByAILevel.
				    __cl_gen_to_be_invoked.AffectedByAILevel = (BehaviorDesigner.Runtime.SharedBool)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedBool));
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return 0;
        }
        
		
		
		

		
		
		
    }
}
