/*
 * Exposes SporeProducer to Lua through XLua: __Register puts the instance methods Start and
 * Update, read and write accessors for Team, m_fProduceTime, m_bOwner, Blue and Red, and a
 * constructor onto the Lua state L. Each callback follows the same path. It finds the
 * ObjectTranslator for L, takes the target object from stack slot 1, converts any assigned value
 * from slot 2, and calls into the C# object. It then returns how many results it left on the Lua
 * stack. Each callback catches any C# exception and raises it into Lua as a Lua error whose
 * message holds the exception text.
 */
using System;
using System.Linq.Expressions;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no state of its own, so every call looks up its
    /// translator from L again.
    /// </summary>
    public class SporeProducerWrap 
    {
		
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(SporeProducer);
			    // The counts 0, 2, 5, 5 match the metamethods, methods, getters and setters
			    // registered below, so keep them in step when a RegisterFunc line is added or
			    // removed.
			    Utils.BeginObjectRegister(type, L, translator, 0, 2, 5, 5);
			
			// METHOD_IDX entries are callable members, GETTER_IDX entries answer reads of a name,
			// and SETTER_IDX entries answer assignments to it.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Team", _g_get_Team);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_fProduceTime", _g_get_m_fProduceTime);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_bOwner", _g_get_m_bOwner);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Blue", _g_get_Blue);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Red", _g_get_Red);
			// Each of the five names with a getter also gets a setter, so every exposed field can
			// be written from Lua.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Team", _s_set_Team);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_fProduceTime", _s_set_m_fProduceTime);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_bOwner", _s_set_m_bOwner);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Blue", _s_set_Blue);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Red", _s_set_Red);
            
			
			// No custom indexer hooks are supplied, so instance access relies on the entries
			// registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance is handed over as the constructor for the class, and the trailing
		    // zeros mean no static getters or setters are registered.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// Builds a SporeProducer only when called with no arguments. Slot 1 holds the class
        /// itself, so SporeProducer() gives a stack top of 1 and returns the new object as one
        /// result. SporeProducer(x) gives a top of 2 and falls through to the argument error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]           
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
							if(LuaDLL.Lua.lua_gettop(L) == 1)
			{
				
					SporeProducer gen_ret = new SporeProducer();
					translator.Push(L, gen_ret);
                    			
				return 1;
			}
			
            } catch(Exception gen_e) {
                // luaL_error raises the Lua error and does not return normally; the return only
                // satisfies the int signature.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
			
            // Reached for any call that passes constructor arguments.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SporeProducer constructor!");
            
        }
        
		         
        /// <summary>
        /// Calls Start on the object in slot 1, which is the receiver when Lua writes obj:Start().
        /// It returns 0 because nothing is pushed. A wrong or missing receiver makes the cast or
        /// the call throw, and the catch turns that into a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Start(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
                
            
            
                    
					gen_to_be_invoked.Start(  );
					
					
                    
                
                return 0;
            } catch(Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
		         
        /// <summary>
        /// Same shape as _m_Start: it forwards to Update with no arguments and leaves no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Update(IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
                
            
            
                    
					gen_to_be_invoked.Update(  );
					
					
                    
                
                return 0;
            } catch(Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        /// <summary>
        /// Pushes Team through the translator's generic Push and reports one result. The return
        /// sits after the try because the catch path leaves by raising a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Team(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
				
                    
                        translator.Push(L, gen_to_be_invoked.Team);
                    
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_m_fProduceTime(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
				
                    
                        // The float is widened to a Lua number, so a stored 1.5f reads back as
                        // 1.5.
                        LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.m_fProduceTime);
                    
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_m_bOwner(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
				
                    
                        // The m_bOwner value is handed to the translator's generic Push, the same
                        // as Team.
                        translator.Push(L, gen_to_be_invoked.m_bOwner);
                    
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Blue(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
				
                    
                        // Color goes through the translator's Color-specific push rather than the
                        // generic Push; _s_set_Blue reads it back with the matching Get overload.
                        translator.PushUnityEngineColor(L, gen_to_be_invoked.Blue);
                    
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Red(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
				
                    
                        // Red uses the same Color push as Blue.
                        translator.PushUnityEngineColor(L, gen_to_be_invoked.Red);
                    
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Team(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
                // Index 1 is the object and index 2 the assigned value, as in obj.Team = v; the
                // translator converts slot 2 into an ETeam.
                ETeam gen_value;translator.Get(L, 2, out gen_value);
				
				
				gen_to_be_invoked.Team = gen_value;
				
				
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // An assignment yields no Lua results, so every setter returns 0.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_m_fProduceTime(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
				
				
				// lua_tonumber yields a double that is narrowed to float, so 0.1 is stored as the
				// nearest float. A value Lua cannot convert to a number yields 0 rather than an
				// error.
				gen_to_be_invoked.m_fProduceTime = (float)LuaDLL.Lua.lua_tonumber(L, 2);
				
				
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_m_bOwner(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
				
				
				// GetObject converts slot 2 toward LifeObject. If the result is some other type,
				// the cast throws and the assignment is reported to Lua as an error.
				gen_to_be_invoked.m_bOwner = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
				
				
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Blue(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
                // Color is a struct, so the value read from slot 2 is copied into the field. Later
                // changes to the Lua-side value do not reach it.
                UnityEngine.Color gen_value;translator.Get(L, 2, out gen_value);
				
				
				gen_to_be_invoked.Blue = gen_value;
				
				
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Red(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                SporeProducer gen_to_be_invoked = (SporeProducer)translator.FastGetCSObj(L, 1);
                // Same conversion as _s_set_Blue, applied to Red.
                UnityEngine.Color gen_value;translator.Get(L, 2, out gen_value);
				
				
				gen_to_be_invoked.Red = gen_value;
				
				
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
