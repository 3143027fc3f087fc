/*
 * Exposes the IsBeAttacked task to Lua with a no-argument constructor and a single instance
 * method, OnUpdate, and no getters or setters. Each callback finds the ObjectTranslator for its
 * Lua state, converts any C# exception into a Lua error, and returns the number of values it
 * pushed.
 */
using System;
using XLua;
using BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject;
namespace XLua.CSObjectWrap
{
    public class BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsBeAttackedWrap 
    {
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsBeAttacked);
			// The 1, 0, 0 counts match the lone OnUpdate registration and the absence of getters
			// and setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A new task is created only when exactly one value is on the stack. Other counts
				// end in the invalid-arguments error.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
				{
					
					BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsBeAttacked gen_ret = new BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsBeAttacked();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
            catch(System.Exception gen_e) {
                // The exception's ToString text becomes the Lua error, so nothing managed escapes
                // to the native caller.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsBeAttacked constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Slot 1 must hold an IsBeAttacked. Anything else fails the cast and is reported
                // by the catch.
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsBeAttacked gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsBeAttacked)translator.FastGetCSObj(L, 1);
            
            
                
                    BehaviorDesigner.Runtime.Tasks.TaskStatus gen_ret = gen_to_be_invoked.OnUpdate(  );
                    // The TaskStatus from OnUpdate is pushed through the translator as the single
                    // result.
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        
		
		
    }
}
