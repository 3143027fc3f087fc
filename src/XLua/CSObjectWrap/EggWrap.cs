/*
 * Exposes Egg to Lua through xLua: __Register builds the instance method, getter and setter
 * tables, plus a class table whose constructor is __CreateInstance. Each callback then serves one
 * Lua access. It finds the ObjectTranslator bound to the calling state, takes the Egg from stack
 * slot 1, reads or writes one member, and returns how many values it left on the stack. Any C#
 * exception is turned into a Lua error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class EggWrap 
    {
        private static LuaDLL.lua_CSFunction createInstanceFunc;
        private static LuaDLL.lua_CSFunction startFunc;
        private static LuaDLL.lua_CSFunction getEggTypeFunc;
        private static LuaDLL.lua_CSFunction getEggSubTypeFunc;
        private static LuaDLL.lua_CSFunction getThrowFunc;
        private static LuaDLL.lua_CSFunction setEggTypeFunc;
        private static LuaDLL.lua_CSFunction setEggSubTypeFunc;
        private static LuaDLL.lua_CSFunction setThrowFunc;
        public EggWrap()
        {
        }
        
        /// <summary>
        /// Must run on a state before Lua code uses Egg. RegisterFunc addresses the tables by stack
        /// position (METHOD_IDX, GETTER_IDX, SETTER_IDX), so every call must sit between
        /// BeginObjectRegister, which pushes them, and EndObjectRegister, which pops them.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Egg);
			// The counts 1, 3, 3 size the method, getter and setter tables and match the
			// registrations below, so adding or removing a member means changing them too.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 3, 3, -1);

			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", 
			_m_Start);

			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_eEggType", 
			_g_get_m_eEggType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_iEggSubType", 
			_g_get_m_iEggSubType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_bThrow", 
			_g_get_m_bThrow);

			
			// Setters reuse the getter names, so Lua reads and writes a field under one name.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_eEggType", 
			_s_set_m_eEggType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_iEggSubType", 
			_s_set_m_iEggSubType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_bThrow", 
			_s_set_m_bThrow);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // __CreateInstance is what runs when Lua calls the class table; no static getters or
            // setters are added.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table itself fills slot 1 on such a call, so a top of 1 means no
                // constructor arguments. Egg(5) gives a top of 2 and falls through to the
                // invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Egg gen_ret = new Egg();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // luaL_error raises a Lua error, so the returned int only satisfies the signature.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Egg constructor!");
            
        }
        
		
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Start(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 is the receiver of egg:Start(); an object of another type fails the cast,
			    // and the catch reports it.
			    Egg gen_to_be_invoked = (Egg)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.Start(  );
                    
                    
                    
                    // Start is void, so nothing is pushed and the count is 0.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_m_eEggType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Egg gen_to_be_invoked = (Egg)translator.FastGetCSObj(L, 1);
                // The enum goes through the translator's general Push, while the two fields below
                // use direct integer and boolean pushes.
                translator.Push(L, gen_to_be_invoked.m_eEggType);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_m_iEggSubType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Egg gen_to_be_invoked = (Egg)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.m_iEggSubType);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_m_bThrow(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Egg gen_to_be_invoked = (Egg)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.m_bThrow);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_m_eEggType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Egg gen_to_be_invoked = (Egg)translator.FastGetCSObj(L, 1);
				// Slot 2 holds the assigned value, which translator.Get converts to EEggType.
				EEggType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.m_eEggType = gen_value;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_m_iEggSubType(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Egg gen_to_be_invoked = (Egg)translator.FastGetCSObj(L, 1);
                // In C#'s default unchecked context, the byte cast keeps the low 8 bits: 300
                // stores 44, and -1 stores 255.
                gen_to_be_invoked.m_iEggSubType = (byte)LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_m_bThrow(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Egg gen_to_be_invoked = (Egg)translator.FastGetCSObj(L, 1);
                // Lua truthiness applies: only nil and false give false, so assigning 0 stores
                // true.
                gen_to_be_invoked.m_bThrow = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
