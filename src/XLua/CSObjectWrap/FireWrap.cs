/*
 * Exposes Fire to Lua through xLua: the method Play, which takes an ETeam, two ParticleSystem
 * fields, m_pSmokeParticle and m_pLavaParticle, each with a getter and a setter, and a no-argument
 * constructor. Every callback finds the ObjectTranslator of the calling state, reads the Fire from
 * slot 1 and later arguments from slot 2, and returns the number of results pushed. C# exceptions
 * become Lua errors with the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class FireWrap 
    {
        private static LuaDLL.lua_CSFunction createInstanceFunc;
        private static LuaDLL.lua_CSFunction playFunc;
        private static LuaDLL.lua_CSFunction getSmokeParticleFunc;
        private static LuaDLL.lua_CSFunction getLavaParticleFunc;
        private static LuaDLL.lua_CSFunction setSmokeParticleFunc;
        private static LuaDLL.lua_CSFunction setLavaParticleFunc;
        public FireWrap()
        {
        }
        
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Fire);
			// The counts 1, 2, 2 match one method, two getters and two setters; they size tables
			// that RegisterFunc fills by stack position until EndObjectRegister pops them.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 2, 2, -1);

			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Play", 
			_m_Play);

			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pSmokeParticle", 
			_g_get_m_pSmokeParticle);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pLavaParticle", 
			_g_get_m_pLavaParticle);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pSmokeParticle", 
			_s_set_m_pSmokeParticle);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pLavaParticle", 
			_s_set_m_pLavaParticle);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // __CreateInstance is invoked when Lua calls the class table; the zero counts mean no
            // static getters or setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table sits in slot 1, so Fire() gives a top of 1 and succeeds, while
                // Fire(1) gives 2 and reaches the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Fire gen_ret = new Fire();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // luaL_error raises, so this return value is never used by Lua.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Fire constructor!");
            
        }
        
		
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Play(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fire gen_to_be_invoked = (Fire)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // In fire:Play(team), slot 1 is fire and slot 2 is team, which translator.Get
                    // converts to ETeam before the call.
                    ETeam __case_param_0;translator.Get(L, 2, out __case_param_0);
                    
                    gen_to_be_invoked.Play( __case_param_0 );
                    
                    
                    
                    // Play is void, so no values are returned to Lua.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSmokeParticle(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fire gen_to_be_invoked = (Fire)translator.FastGetCSObj(L, 1);
                // Both particle getters push the stored reference through the translator and
                // return one value.
                translator.Push(L, gen_to_be_invoked.m_pSmokeParticle);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_m_pLavaParticle(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fire gen_to_be_invoked = (Fire)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.m_pLavaParticle);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSmokeParticle(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fire gen_to_be_invoked = (Fire)translator.FastGetCSObj(L, 1);
				// Slot 2 is converted toward ParticleSystem and cast; a failure throws inside the
				// try and becomes a Lua error.
				gen_to_be_invoked.m_pSmokeParticle = (UnityEngine.ParticleSystem)translator.GetObject(L, 2, typeof(UnityEngine.ParticleSystem));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_m_pLavaParticle(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fire gen_to_be_invoked = (Fire)translator.FastGetCSObj(L, 1);
				// Same conversion as the smoke setter, targeting the lava field.
				gen_to_be_invoked.m_pLavaParticle = (UnityEngine.ParticleSystem)translator.GetObject(L, 2, typeof(UnityEngine.ParticleSystem));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters leave no values on the stack.
            return 0;
        }
        
		
		
		
		
    }
}
