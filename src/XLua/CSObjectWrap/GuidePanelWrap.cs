/*
 * Exposes GuidePanel to Lua through xLua with a parameterless constructor and a getter and setter
 * for its m_pGuideText field, a UnityEngine.UI.Text. Registration sizes the object block for one
 * getter, one setter and no methods, then adds the class-level constructor. Each callback finds
 * the ObjectTranslator for the Lua state, reads the GuidePanel from stack index 1, and reports C#
 * exceptions as Lua errors prefixed with "c# exception:".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GuidePanelWrap 
    {
		public static void __Register(System.IntPtr L)
        {
			System.Type type = typeof(GuidePanel);
			
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            // These counts match the single getter and single setter registered next and must
            // change if members are added.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 1, 1, -1);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pGuideText", _g_get_m_pGuideText);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pGuideText", _s_set_m_pGuideText);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Exactly one stack value is required. For any other count the branch is skipped
				// and the invalid-arguments error is raised.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
					GuidePanel gen_ret = new GuidePanel();
					translator.Push(L, gen_ret);
				    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to GuidePanel constructor!");
            
        }
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pGuideText(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GuidePanel gen_to_be_invoked = (GuidePanel)translator.FastGetCSObj(L, 1);
				
                    // One result is pushed, matching the return of 1 below.
                    translator.Push(L, gen_to_be_invoked.m_pGuideText);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pGuideText(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				GuidePanel gen_to_be_invoked = (GuidePanel)translator.FastGetCSObj(L, 1);
                
				// The value at index 2 is converted toward UnityEngine.UI.Text, cast and stored. A
				// failed cast lands in the catch, and since nothing is pushed back, the setter
				// returns 0.
				gen_to_be_invoked.m_pGuideText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
			} catch(System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 0;
        }
        
		
		
    }
}
