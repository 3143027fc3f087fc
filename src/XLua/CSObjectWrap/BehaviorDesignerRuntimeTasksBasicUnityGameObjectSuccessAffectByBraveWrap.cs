/*
 * Exposes the SuccessAffectByBrave behavior task to Lua through xLua. __Register fills the
 * instance metatable with OnUpdate and with getter and setter pairs for MaxProbability,
 * MinProbability and Duration. It then registers __CreateInstance on the class table for
 * parameterless construction. Each instance callback looks up the ObjectTranslator for the state,
 * casts stack slot 1 to the task, reads or writes one member, and catches all C# exceptions to
 * raise them as Lua errors. The two probability fields take SharedInt while Duration takes
 * SharedFloat, so the setters differ in the conversion they ask for.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
	using UnityEngine;

namespace XLua.CSObjectWrap
{
    public class BehaviorDesignerRuntimeTasksBasicUnityGameObjectSuccessAffectByBraveWrap
    {
		public BehaviorDesignerRuntimeTasksBasicUnityGameObjectSuccessAffectByBraveWrap()
		{
		}
        
        public static void __Register(IntPtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        	System.Type type = typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave);
			// Counts are 0 metamethods, 1 method, 3 getters and 3 setters; the six accessor
			// registrations below must keep matching the last two figures.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 3, 3, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
			
			// Members are keyed by these exact names in Lua, so reading task.MaxProbability runs
			// the getter and assigning it runs the setter registered with the same string.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxProbability", _g_get_MaxProbability);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MinProbability", _g_get_MinProbability);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Duration", _g_get_Duration);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxProbability", _s_set_MaxProbability);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MinProbability", _s_set_MinProbability);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Duration", _s_set_Duration);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
				null, null, null);

		    // Only the creator is supplied; with no static members, the static getter and setter
		    // counts stay 0.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
		    try
            {
	            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls the class table, the table is argument 1, so depth 1 is exactly
                // the no-argument call; any other depth reaches the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave gen_ret = new BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave();
				    translator.Push(L, gen_ret);
                    return 1;
                }
				
			    
            }
            catch(Exception gen_e)
            {
                // The exception's ToString output, stack trace included, is raised in the calling
                // Lua code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave constructor!");
            
        }
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // A wrong object in slot 1 makes this cast throw, and a null one makes the
			    // OnUpdate call throw; both are caught below.
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        // The TaskStatus result is the only value pushed, which is why the
                        // callback returns 1.
                        BehaviorDesigner.Runtime.Tasks.TaskStatus gen_ret = gen_to_be_invoked.OnUpdate(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MaxProbability(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave)translator.FastGetCSObj(L, 1);
                // The field is read at call time, so Lua sees whichever SharedInt object the task
                // holds when the getter runs.
                translator.Push(L, gen_to_be_invoked.MaxProbability);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MinProbability(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.MinProbability);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Duration(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave)translator.FastGetCSObj(L, 1);
                // Duration is read the same way but yields a SharedFloat rather than a SharedInt.
                translator.Push(L, gen_to_be_invoked.Duration);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MaxProbability(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the value from task.MaxProbability = v; it must convert to
                // SharedInt or the cast throws and is reported to Lua.
                gen_to_be_invoked.MaxProbability = (BehaviorDesigner.Runtime.SharedInt)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedInt));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Assignments return nothing to Lua, so setters report 0 results.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MinProbability(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MinProbability = (BehaviorDesigner.Runtime.SharedInt)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedInt));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Duration(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave)translator.FastGetCSObj(L, 1);
                // Unlike the two probability setters, this one asks for SharedFloat, so the
                // conversion and cast here target a different type.
                gen_to_be_invoked.Duration = (BehaviorDesigner.Runtime.SharedFloat)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedFloat));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
