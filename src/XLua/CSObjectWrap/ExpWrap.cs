/*
 * Exposes Exp to Lua through xLua with one instance method, Start, and a no-argument constructor.
 * Each callback looks up the translator for the calling state and turns C# exceptions into Lua
 * errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class ExpWrap 
    {
        private static LuaDLL.lua_CSFunction createInstanceFunc;
        private static LuaDLL.lua_CSFunction startFunc;
        public ExpWrap()
        {
        }
        
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Exp);
			// The counts 1, 0, 0 match the single method and the absence of getters and setters;
			// RegisterFunc must stay between the Begin and End calls that push and pop the tables.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);

			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", 
			_m_Start);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A top of 1 means only the class table was passed, so Exp() succeeds and Exp(x)
                // reaches the error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Exp gen_ret = new Exp();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Exp constructor!");
            
        }
        
		
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Start(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 is the receiver of exp:Start(); a wrong type fails the cast inside the
			    // try.
			    Exp gen_to_be_invoked = (Exp)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.Start(  );
                    
                    
                    
                    // Start returns nothing, so no Lua values are produced.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        
        
		
		
		
		
    }
}
