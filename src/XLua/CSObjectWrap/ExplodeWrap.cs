/*
 * Exposes Explode to Lua through xLua: the method Play, read and write access to the
 * ParticleSystem field m_pExplodeParticle, and a no-argument constructor. Each callback resolves
 * the translator for the calling state, takes the Explode from slot 1 and converts exceptions into
 * Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class ExplodeWrap 
    {
        private static LuaDLL.lua_CSFunction createInstanceFunc;
        private static LuaDLL.lua_CSFunction playFunc;
        private static LuaDLL.lua_CSFunction getExplodeParticleFunc;
        private static LuaDLL.lua_CSFunction setExplodeParticleFunc;
        public ExplodeWrap()
        {
        }
        
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Explode);
			// The counts 1, 1, 1 match one method, one getter and one setter registered below and
			// must change with them.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 1, -1);

			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Play", 
			_m_Play);

			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pExplodeParticle", 
			_g_get_m_pExplodeParticle);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pExplodeParticle", 
			_s_set_m_pExplodeParticle);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // __CreateInstance runs when Lua calls the class table; no static members are
            // registered.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table occupies slot 1, so exactly one slot means the call carried no
                // arguments.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Explode gen_ret = new Explode();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Explode constructor!");
            
        }
        
		
        
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Play(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 is the receiver; another type fails the cast and is reported by the
			    // catch.
			    Explode gen_to_be_invoked = (Explode)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.Play(  );
                    
                    
                    
                    // Play is void, so the count of results is 0.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_m_pExplodeParticle(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Explode gen_to_be_invoked = (Explode)translator.FastGetCSObj(L, 1);
                // The ParticleSystem goes out as a C# object reference through the translator.
                translator.Push(L, gen_to_be_invoked.m_pExplodeParticle);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_m_pExplodeParticle(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Explode gen_to_be_invoked = (Explode)translator.FastGetCSObj(L, 1);
				// The Lua value in slot 2 is converted toward ParticleSystem and cast before being
				// stored; any exception on the way reaches the catch.
				gen_to_be_invoked.m_pExplodeParticle = (UnityEngine.ParticleSystem)translator.GetObject(L, 2, typeof(UnityEngine.ParticleSystem));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
