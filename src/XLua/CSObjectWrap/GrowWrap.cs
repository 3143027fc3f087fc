/*
 * Exposes Grow to Lua through xLua with a parameterless constructor and one instance method,
 * OnStart, and no fields or properties. __Register opens an object block sized for a single
 * method, registers OnStart, closes the block, then registers the class-level constructor. Each
 * callback resolves the ObjectTranslator for the Lua state and turns C# exceptions into Lua
 * errors.
 */
using System;
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using XLua;
using BehaviorDesigner.Runtime;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GrowWrap 
    {
		public static void __Register(System.IntPtr L)
        {
			System.Type type = typeof(Grow);
			
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
			
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnStart", _m_OnStart);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only a stack holding exactly one value creates a Grow. Any other count falls
				// through to the invalid-arguments error.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
					Grow gen_ret = new Grow();
					translator.Push(L, gen_ret);
				    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Grow constructor!");
            
        }
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnStart(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The Grow comes from stack index 1, so Lua must call OnStart with the colon
                // syntax that passes the object first. Nothing is returned to Lua, hence the 0.
                Grow pGrow = (Grow)translator.FastGetCSObj(L, 1);
				pGrow.OnStart();
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
    }
}
