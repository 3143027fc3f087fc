/*
 * Gives Lua scripts access to the RandomInt behavior task via xLua. __Register puts two methods,
 * OnUpdate and OnReset, into the instance metatable, along with getter and setter pairs for min,
 * max and storeValue. It then registers __CreateInstance on the class table. All member callbacks
 * share one pattern: find the state's ObjectTranslator, cast stack slot 1 to RandomInt, act on it,
 * push any result, and catch every C# exception so it is raised as a Lua error. The three fields
 * are all SharedInt, so each setter converts its Lua value to that one type.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
	using UnityEngine;

namespace XLua.CSObjectWrap
{
    public class BehaviorDesignerRuntimeTasksBasicUnityGameObjectRandomIntWrap
    {
		public BehaviorDesignerRuntimeTasksBasicUnityGameObjectRandomIntWrap()
		{
		}
        
        public static void __Register(IntPtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        	System.Type type = typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt);
			// 0 metamethods, 2 methods, 3 getters and 3 setters, which must match the RegisterFunc
			// calls below: OnUpdate and OnReset give the 2, and min, max and storeValue each give
			// one getter and one setter.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 3, 3, -1);
			
			// OnUpdate yields a TaskStatus to Lua while OnReset yields nothing; both read nothing
			// from the stack except the receiver.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnReset", _m_OnReset);
			
			// Getters and setters are registered under the same names in separate tables, so
			// reading task.min runs _g_get_min and assigning task.min runs _s_set_min.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "min", _g_get_min);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "max", _g_get_max);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "storeValue", _g_get_storeValue);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "min", _s_set_min);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "max", _s_set_max);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "storeValue", _s_set_storeValue);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
				null, null, null);

		    // Static getter and setter counts are 0 because nothing static is registered before
		    // EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
		    try
            {
	            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table arrives as argument 1 when Lua calls it, so depth 1 means the
                // parameterless constructor was requested; with extra arguments control drops to
                // the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt gen_ret = new BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt();
				    translator.Push(L, gen_ret);
                    return 1;
                }
				
			    
            }
            catch(Exception gen_e)
            {
                // Any exception from the constructor becomes a Lua error carrying its full string
                // form.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt constructor!");
            
        }
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // A non-RandomInt in slot 1 makes this cast throw, which the catch turns into a
			    // Lua error.
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        BehaviorDesigner.Runtime.Tasks.TaskStatus gen_ret = gen_to_be_invoked.OnUpdate(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (Exception gen_e) {
				// If slot 1 yields null, calling OnUpdate throws NullReferenceException inside the
				// try, so that case too becomes a Lua error.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnReset(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    // OnReset is called for its effect only; nothing is pushed, so the callback
                    // returns 0 and Lua sees no results.
                    gen_to_be_invoked.OnReset(  );
                    
                    
                    
                    return 0;
                }
                
            } catch (Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_min(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt)translator.FastGetCSObj(L, 1);
                // Slot 1 is the instance read with task.min; the field's current SharedInt object
                // is the single result.
                translator.Push(L, gen_to_be_invoked.min);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_max(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.max);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_storeValue(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.storeValue);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_min(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt)translator.FastGetCSObj(L, 1);
                // The assigned value sits in slot 2 and must convert to SharedInt; any other type
                // makes the cast throw and is reported to Lua.
                gen_to_be_invoked.min = (BehaviorDesigner.Runtime.SharedInt)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedInt));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so they report 0 results.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_max(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.max = (BehaviorDesigner.Runtime.SharedInt)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedInt));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_storeValue(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.storeValue = (BehaviorDesigner.Runtime.SharedInt)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedInt));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
