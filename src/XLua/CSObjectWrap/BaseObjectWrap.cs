/*
 * Binds BaseObject to Lua through the xLua runtime. __Register fills the instance tables with one
 * method, two getters and two setters, and gives the class table a constructor. Lua then reaches
 * each static callback by name. Every callback looks up the ObjectTranslator for the calling Lua
 * state, reads its target object from stack slot 1, does one member access, and returns how many
 * values it pushed. A C# exception is turned into a Lua error rather than leaving the callback.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class BaseObjectWrap 
    {
        public static void __Register(System.IntPtr L)
        {
			// The translator is found from the raw state pointer, which is all any of these
			// callbacks receives, so each of them repeats the same lookup.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BaseObject);
			// The 1, 2, 2 counts match the one method, two getters and two setters registered
			// before EndObjectRegister, so adding a registration means changing these counts as
			// well.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 2, 2, -1);
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pTransform", _g_get_m_pTransform);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_iId", _g_get_m_iId);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pTransform", _s_set_m_pTransform);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_iId", _s_set_m_iId);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// The class table gets only the constructor, since nothing static is registered before
			// EndClassRegister.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A BaseObject is built only when exactly one value is on the stack. Any other
				// count falls through to the invalid-arguments error.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
				{
					
					BaseObject gen_ret = new BaseObject();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
            catch(System.Exception gen_e) {
                // Concatenation uses the exception's ToString, so the Lua error carries its type,
                // message and stack trace, and no managed exception escapes into the native
                // caller.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to BaseObject constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Start(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Slot 1 is the receiver. If it holds something other than a BaseObject, the cast
                // throws and the catch reports a Lua error.
                BaseObject gen_to_be_invoked = (BaseObject)translator.FastGetCSObj(L, 1);
            
            
                
                    gen_to_be_invoked.Start(  );
                    
                    
                    return 0;
                
        } catch(System.Exception gen_e) {
            return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pTransform(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BaseObject gen_to_be_invoked = (BaseObject)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.m_pTransform);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_iId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BaseObject gen_to_be_invoked = (BaseObject)translator.FastGetCSObj(L, 1);
                // The id is pushed directly as a Lua integer rather than through the translator's
                // general Push.
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.m_iId);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pTransform(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BaseObject gen_to_be_invoked = (BaseObject)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the new value and is converted to Transform by the translator. A
                // failed conversion or cast lands in the catch.
                gen_to_be_invoked.m_pTransform = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_iId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BaseObject gen_to_be_invoked = (BaseObject)translator.FastGetCSObj(L, 1);
                // The integer in slot 2 is narrowed to Int16. In an unchecked context an
                // out-of-range value wraps, so 40000 is stored as -25536.
                gen_to_be_invoked.m_iId = (System.Int16)LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters report zero results because they push nothing.
            return 0;
        }
        
		
		
    }
}
