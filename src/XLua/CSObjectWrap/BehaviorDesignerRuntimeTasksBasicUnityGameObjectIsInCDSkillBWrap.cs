/*
 * Exposes the IsInCDSkillB task to Lua with a no-argument constructor and one instance method,
 * OnUpdate. Each callback looks up the ObjectTranslator for its Lua state, reports any C#
 * exception as a Lua error, and returns the count of values it pushed.
 */
using System;
using XLua;
using BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject;
namespace XLua.CSObjectWrap
{
    public class BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsInCDSkillBWrap 
    {
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillB);
			// These counts match the lone OnUpdate registration and the lack of getters and
			// setters.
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
				// Construction requires exactly one value on the stack. Otherwise control falls to
				// the invalid-arguments error.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
				{
					
					BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillB gen_ret = new BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillB();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
            catch(System.Exception gen_e) {
                // The Lua error message is built from the exception's ToString, so no managed
                // exception reaches native code.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillB constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Slot 1 is the task to update, and the cast throws into the catch if it holds
                // another type.
                BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillB gen_to_be_invoked = (BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillB)translator.FastGetCSObj(L, 1);
            
            
                
                    BehaviorDesigner.Runtime.Tasks.TaskStatus gen_ret = gen_to_be_invoked.OnUpdate(  );
                    // The TaskStatus result is pushed via the translator and counted as one return
                    // value.
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        
		
		
    }
}
