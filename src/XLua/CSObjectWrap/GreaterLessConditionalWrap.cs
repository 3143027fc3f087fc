/*
 * Exposes GreaterLessConditional to Lua through xLua: __Register installs a Lua-callable
 * constructor plus a getter and a setter for each of DistanceGreater and DistanceLess, both of
 * type SharedFloat. Every callback fetches the ObjectTranslator for the calling Lua state and
 * reads the target object from stack index 1. Any exception is reported back to Lua as an error
 * whose text starts with "c# exception:". Getters push one value and return 1, while setters read
 * the new value from stack index 2 and return 0, the count of results left for Lua.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using XLua;

namespace XLua.CSObjectWrap
{
    public class GreaterLessConditionalWrap 
    {
		public static void __Register(System.IntPtr L)
        {
			System.Type type = typeof(GreaterLessConditional);
			
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            // The counts passed here line up with the registrations that follow: zero methods, two
            // getters and two setters. Adding or removing a member means changing them too.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "DistanceGreater", _g_get_DistanceGreater);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DistanceLess", _g_get_DistanceLess);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "DistanceGreater", _s_set_DistanceGreater);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DistanceLess", _s_set_DistanceLess);
			
			// Closes the object-side block opened above, and class registration only starts after
			// it.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only a stack of exactly one value reaches the parameterless constructor. With
				// any other count, for example two values, control falls out of the try and
				// reaches the invalid-arguments error below.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
					GreaterLessConditional gen_ret = new GreaterLessConditional();
					translator.Push(L, gen_ret);
				    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to GreaterLessConditional constructor!");
            
        }
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DistanceGreater(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// If the value at index 1 is not a GreaterLessConditional, the cast throws, and
				// the catch turns it into a Lua error instead of letting it leave the callback.
				GreaterLessConditional gen_to_be_invoked = (GreaterLessConditional)translator.FastGetCSObj(L, 1);
				
                    translator.Push(L, gen_to_be_invoked.DistanceGreater);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DistanceLess(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GreaterLessConditional gen_to_be_invoked = (GreaterLessConditional)translator.FastGetCSObj(L, 1);
				
                    // Same as the DistanceGreater getter: one value is pushed, so the return is 1.
                    translator.Push(L, gen_to_be_invoked.DistanceLess);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_DistanceGreater(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GreaterLessConditional gen_to_be_invoked = (GreaterLessConditional)translator.FastGetCSObj(L, 1);
                
				// Whatever the translator converts from index 2 to SharedFloat is stored in the
				// field. Nothing is pushed back, hence the return of 0.
				gen_to_be_invoked.DistanceGreater = (BehaviorDesigner.Runtime.SharedFloat)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedFloat));
			} catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_DistanceLess(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GreaterLessConditional gen_to_be_invoked = (GreaterLessConditional)translator.FastGetCSObj(L, 1);
                
				gen_to_be_invoked.DistanceLess = (BehaviorDesigner.Runtime.SharedFloat)translator.GetObject(L, 2, typeof(BehaviorDesigner.Runtime.SharedFloat));
			} catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 0;
        }
        
		
		
    }
}
