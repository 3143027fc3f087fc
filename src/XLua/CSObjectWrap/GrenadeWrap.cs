/*
 * Exposes Grenade to Lua through xLua. __Register builds the object entries for one method, Start,
 * and for getters and setters of four fields, then a class entry whose only callable is a
 * parameterless constructor. Each callback looks up the ObjectTranslator tied to the Lua state,
 * takes the Grenade from stack index 1, and converts any C# exception into a Lua error prefixed
 * with "c# exception:". The two Vector3 fields travel through the translator's dedicated Vector3
 * push and typed Get calls, while the LifeObject and Transform fields go through the general Push
 * and GetObject paths. Each callback returns how many results it leaves on the Lua stack.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using XLua;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GrenadeWrap 
    {
		public static void __Register(System.IntPtr L)
        {
			System.Type type = typeof(Grenade);
			
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            // These counts match the registrations below: one method, four getters and four
            // setters. Keep them in step whenever members are added or removed.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 4, 4, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_vDesirePos", _g_get_m_vDesirePos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_vPreVector3", _g_get_m_vPreVector3);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pHoldLifeObject", _g_get_m_pHoldLifeObject);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pGo", _g_get_m_pGo);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_vDesirePos", _s_set_m_vDesirePos);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_vPreVector3", _s_set_m_vPreVector3);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pHoldLifeObject", _s_set_m_pHoldLifeObject);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pGo", _s_set_m_pGo);
			
			// The object-side block must be closed here before BeginClassRegister opens the
			// class-side one.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A call with exactly one stack value builds a new Grenade. Any other count, such
				// as one extra argument, skips this branch and ends in the invalid-arguments
				// error.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
					Grenade gen_ret = new Grenade();
					translator.Push(L, gen_ret);
				    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Grenade constructor!");
            
        }
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Start(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Stack index 1 holds the Grenade, so Lua has to pass the object as the first
                // argument, as the colon call syntax does. A wrong type makes the cast throw, and
                // the catch reports it.
                Grenade gen_to_be_invoked = (Grenade)translator.FastGetCSObj(L, 1);
                // Start takes no arguments from Lua and nothing is pushed back, so the callback
                // returns 0.
                gen_to_be_invoked.Start();
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_vDesirePos(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Grenade gen_to_be_invoked = (Grenade)translator.FastGetCSObj(L, 1);
				
                    // Vector3 has its own push routine here, unlike the generic Push used for the
                    // reference-typed fields.
                    translator.PushUnityEngineVector3(L, gen_to_be_invoked.m_vDesirePos);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_vPreVector3(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Grenade gen_to_be_invoked = (Grenade)translator.FastGetCSObj(L, 1);
				
                    translator.PushUnityEngineVector3(L, gen_to_be_invoked.m_vPreVector3);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pHoldLifeObject(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Grenade gen_to_be_invoked = (Grenade)translator.FastGetCSObj(L, 1);
				
                    // The LifeObject field goes through the general Push path, leaving one result
                    // on the stack.
                    translator.Push(L, gen_to_be_invoked.m_pHoldLifeObject);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pGo(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Grenade gen_to_be_invoked = (Grenade)translator.FastGetCSObj(L, 1);
				
                    translator.Push(L, gen_to_be_invoked.m_pGo);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_vDesirePos(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Grenade gen_to_be_invoked = (Grenade)translator.FastGetCSObj(L, 1);
                // The value at index 2 is read through the typed Vector3 Get. Because Vector3 is a
                // struct, the assignment that follows copies it into the field.
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.m_vDesirePos = gen_value;
			} catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_vPreVector3(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Grenade gen_to_be_invoked = (Grenade)translator.FastGetCSObj(L, 1);
                // Same as the m_vDesirePos setter, with m_vPreVector3 as the target field.
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.m_vPreVector3 = gen_value;
			} catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pHoldLifeObject(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Grenade gen_to_be_invoked = (Grenade)translator.FastGetCSObj(L, 1);
                
				// The translator converts the value at index 2 toward LifeObject and the result is
				// cast. If the cast fails, the catch reports it to Lua rather than throwing out of
				// the callback.
				gen_to_be_invoked.m_pHoldLifeObject = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
			} catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pGo(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Grenade gen_to_be_invoked = (Grenade)translator.FastGetCSObj(L, 1);
                
				// Follows the same pattern as the LifeObject setter, with Transform as the target
				// type for m_pGo.
				gen_to_be_invoked.m_pGo = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
			} catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 0;
        }
        
		
		
    }
}
