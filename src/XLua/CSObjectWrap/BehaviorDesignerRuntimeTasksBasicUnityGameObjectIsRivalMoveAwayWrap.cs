/*
 * Makes the IsRivalMoveAway behavior task usable from Lua scripts through xLua. __Register sets up
 * one Lua state. It fills the instance metatable with OnUpdate and a NearestLifeObject getter and
 * setter, then builds the class table whose call runs __CreateInstance. Each callback finds the
 * ObjectTranslator for the state and, where it acts on an instance, takes the task from stack slot
 * 1. Any C# exception is turned into a Lua error so the failure reaches the calling script.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
	using UnityEngine;

namespace XLua.CSObjectWrap
{
    public class BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsRivalMoveAwayWrap
    {
		public BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsRivalMoveAwayWrap()
		{
		}
        
        public static void __Register(IntPtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        	System.Type type = typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway);
			// The counts 0, 1, 1, 1 are metamethods, methods, getters and setters, and they must
			// match the RegisterFunc calls below; adding a member to this wrap means raising the
			// matching count.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 1, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
			
			// Lua finds members by these exact strings, so scripts read task.NearestLifeObject;
			// changing a string breaks those scripts even when the C# field keeps its name.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "NearestLifeObject", _g_get_NearestLifeObject);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "NearestLifeObject", _s_set_NearestLifeObject);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
				null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
		    try
            {
	            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class table hands the table itself over as the first argument, so a
                // stack depth of 1 means no constructor arguments; any extra argument skips this
                // branch and ends at the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway gen_ret = new BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway();
				    translator.Push(L, gen_ret);
                    return 1;
                }
				
			    
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway constructor!");
            
        }
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 is the receiver of task:OnUpdate(); if it holds another kind of object
			    // the cast throws and the catch reports it as a Lua error.
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        BehaviorDesigner.Runtime.Tasks.TaskStatus gen_ret = gen_to_be_invoked.OnUpdate(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NearestLifeObject(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.NearestLifeObject);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_NearestLifeObject(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway)translator.FastGetCSObj(L, 1);
                // Slot 2 is the assigned value and has to be a SharedBool or the cast throws; the
                // setter returns 0 because an assignment gives Lua no results.
                gen_to_be_invoked.NearestLifeObject = (BehaviorDesigner.Runtime.SharedBool)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedBool));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
