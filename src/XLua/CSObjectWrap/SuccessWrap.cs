/*
 * Exposes Success to Lua through XLua with a no-argument constructor and one instance method,
 * OnUpdate, whose TaskStatus result is passed back to Lua. Each callback finds the
 * ObjectTranslator for L and reports any C# exception as a Lua error.
 */
using System;
using System.Linq.Expressions;
using XLua;

namespace XLua.CSObjectWrap
{
    public class SuccessWrap 
    {
		
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Success);
			    // One method and no metamethods, getters or setters, matching the one RegisterFunc
			    // call.
			    Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// Creates a Success only when the class itself is the sole stack value, that is Success()
        /// with no arguments; otherwise it raises the argument error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]           
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
							if(LuaDLL.Lua.lua_gettop(L) == 1)
			{
				
					Success gen_ret = new Success();
					translator.Push(L, gen_ret);
                    			
				return 1;
			}
			
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
			
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Success constructor!");
            
        }
        
		         
        /// <summary>
        /// Unlike the other wrapped methods here, this one returns 1 because it pushes the
        /// TaskStatus from OnUpdate through the translator's generic Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Success gen_to_be_invoked = (Success)translator.FastGetCSObj(L, 1);
                
            
            
                    
                        BehaviorDesigner.Runtime.Tasks.TaskStatus gen_ret = gen_to_be_invoked.OnUpdate(  );
                        translator.Push(L, gen_ret);
                    
					
                    
                
                // The count of 1 must match the single Push above, or Lua would read the wrong
                // number of results.
                return 1;
            } catch(Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        
        
        
		
		
		
		
    }
}
