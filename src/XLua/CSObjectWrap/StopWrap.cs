/*
 * Exposes Stop to Lua through XLua with a no-argument constructor and one instance method,
 * OnStart. Both callbacks find the ObjectTranslator for L and turn any C# exception into a Lua
 * error carrying its text.
 */
using System;
using System.Linq.Expressions;
using XLua;

namespace XLua.CSObjectWrap
{
    public class StopWrap 
    {
		
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Stop);
			    // One method and no metamethods, getters or setters, matching the single
			    // RegisterFunc call below.
			    Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnStart", _m_OnStart);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// Accepts only a bare Stop() call, where the class itself is the one stack value. Any
        /// argument raises the top above 1 and leads to the error below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]           
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
							if(LuaDLL.Lua.lua_gettop(L) == 1)
			{
				
					Stop gen_ret = new Stop();
					translator.Push(L, gen_ret);
                    			
				return 1;
			}
			
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
			
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Stop constructor!");
            
        }
        
		         
        /// <summary>
        /// Invokes OnStart on the receiver in slot 1 and returns 0 because nothing is pushed back
        /// to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnStart(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Stop gen_to_be_invoked = (Stop)translator.FastGetCSObj(L, 1);
                
            
            
                    
					gen_to_be_invoked.OnStart(  );
					
					
                    
                
                return 0;
            } catch(Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        
        
        
		
		
		
		
    }
}
