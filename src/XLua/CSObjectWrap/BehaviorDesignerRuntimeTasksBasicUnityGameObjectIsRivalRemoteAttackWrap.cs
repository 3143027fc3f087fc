/*
 * Lets Lua scripts create and drive the IsRivalRemoteAttack behavior task via xLua. __Register
 * builds the per-state instance metatable with OnUpdate and a NearestLifeObject accessor pair,
 * then the class table that constructs new tasks through __CreateInstance. Every callback resolves
 * the state's ObjectTranslator and reads its task from slot 1 when it works on an instance. It
 * reports C# exceptions back as Lua errors instead of letting them leave the callback.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
	using UnityEngine;

namespace XLua.CSObjectWrap
{
    public class BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsRivalRemoteAttackWrap
    {
		public BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsRivalRemoteAttackWrap()
		{
		}
        
        public static void __Register(IntPtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        	System.Type type = typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack);
			// Zero metamethods, one method, one getter and one setter; these figures must stay
			// equal to the RegisterFunc calls that follow, or the registration goes out of step
			// with the members it announces.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 1, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "NearestLifeObject", _g_get_NearestLifeObject);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "NearestLifeObject", _s_set_NearestLifeObject);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
				null, null, null);

		    // No static getters or setters are declared, matching the lack of any registration
		    // between this call and EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
		    try
            {
	            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A bare call on the class table leaves only the table on the stack, so depth 1 is
                // the no-argument case; more arguments fall through to the invalid-arguments error
                // below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack gen_ret = new BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack();
				    translator.Push(L, gen_ret);
                    return 1;
                }
				
			    
            }
            catch(Exception gen_e)
            {
                // The exception's full string form, including its stack trace, is prefixed and
                // raised as an error in the calling Lua code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack constructor!");
            
        }
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack)translator.FastGetCSObj(L, 1);
            
            
                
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
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack)translator.FastGetCSObj(L, 1);
                // Getters return 1 because exactly one value, the field, is left on the stack for
                // Lua.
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
			    BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack)translator.FastGetCSObj(L, 1);
                // The value comes from slot 2 of an assignment such as task.NearestLifeObject = v
                // and must cast to SharedBool; a wrong type throws and is reported as a Lua error.
                gen_to_be_invoked.NearestLifeObject = (BehaviorDesigner.Runtime.SharedBool)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedBool));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
