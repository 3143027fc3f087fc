/*
 * Exposes InGamePanel to Lua through xLua. __Register builds three per-instance tables keyed by
 * member name: one for methods, one for field getters and one for field setters. It then builds a
 * class table whose constructor is __CreateInstance. Each instance callback looks up the
 * ObjectTranslator for the calling Lua state, takes the InGamePanel from stack slot 1, reads any
 * arguments from later slots, forwards to the real member and pushes results back. Every callback
 * turns a thrown C# exception into a Lua error. The callbacks keep no state of their own; all
 * state lives on the wrapped InGamePanel.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using System;

    /// <summary>
    /// Static holder for the Lua entry points of InGamePanel. Each callback has the lua_CSFunction
    /// shape: it takes the Lua state pointer and returns how many values it left on the Lua stack
    /// for the caller, 0 for void calls and assignments and 1 for reads.
    /// </summary>
    public class InGamePanelWrap 
    {
        /// <summary>
        /// Must run for a Lua state before Lua code uses InGamePanel there. The Begin, Register and
        /// End calls must keep this order because the RegisterFunc calls write into tables that
        /// BeginObjectRegister leaves on the Lua stack and EndObjectRegister then consumes.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
			// Finds the ObjectTranslator bound to this Lua state. Every callback below repeats the
			// same lookup with its own L, so the wrappers are not tied to one particular state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(InGamePanel);
			// The counts 0, 6, 32 and 32 match the lists below: no extra metamethods, six methods,
			// thirty-two getters and thirty-two setters. Adding or removing a member means keeping
			// these numbers in step with the RegisterFunc lines.
			Utils.BeginObjectRegister(type, L, translator, 0, 6, 32, 32, -1);
			
			// Stack index -3 is the method table left by BeginObjectRegister. Lua calls these with
			// colon syntax, for example panel:SetScore(team, 10), so the instance always arrives
			// in slot 1 and arguments start at slot 2.
			Utils.RegisterFunc(L, -3, "OnStartImmediateButton", _m_OnStartImmediateButton);
			Utils.RegisterFunc(L, -3, "SetScore", _m_SetScore);
			Utils.RegisterFunc(L, -3, "SetInPutListener", _m_SetInPutListener);
			Utils.RegisterFunc(L, -3, "ShowMatchSettleForSeconds", _m_ShowMatchSettleForSeconds);
			Utils.RegisterFunc(L, -3, "BackToLobbyForSeconds", _m_BackToLobbyForSeconds);
			Utils.RegisterFunc(L, -3, "BackToLobby", _m_BackToLobby);
			
			// Stack index -2 is the getter table: reading a field such as panel.m_pMaskImage in
			// Lua runs the matching _g_get_ callback. Each name listed here has a same-named entry
			// in the setter table that follows, so every exposed field is both readable and
			// writable.
			Utils.RegisterFunc(L, -2, "m_pETCJoystick", _g_get_m_pETCJoystick);
			Utils.RegisterFunc(L, -2, "m_pETCButton", _g_get_m_pETCButton);
			Utils.RegisterFunc(L, -2, "m_pETCJoyButtonA", _g_get_m_pETCJoyButtonA);
			Utils.RegisterFunc(L, -2, "m_pETCJoyButtonB", _g_get_m_pETCJoyButtonB);
			Utils.RegisterFunc(L, -2, "m_pETCJoyButtonC", _g_get_m_pETCJoyButtonC);
			Utils.RegisterFunc(L, -2, "m_pGameEndCountdownText", _g_get_m_pGameEndCountdownText);
			Utils.RegisterFunc(L, -2, "m_pMateExchangeTimeText", _g_get_m_pMateExchangeTimeText);
			Utils.RegisterFunc(L, -2, "m_pRivalExchangeTimeText", _g_get_m_pRivalExchangeTimeText);
			Utils.RegisterFunc(L, -2, "m_pExchangeText", _g_get_m_pExchangeText);
			Utils.RegisterFunc(L, -2, "m_pMateScoreBarImage", _g_get_m_pMateScoreBarImage);
			Utils.RegisterFunc(L, -2, "m_pRivalScoreBarImage", _g_get_m_pRivalScoreBarImage);
			Utils.RegisterFunc(L, -2, "m_pMaskImage", _g_get_m_pMaskImage);
			Utils.RegisterFunc(L, -2, "m_pMaskText", _g_get_m_pMaskText);
			Utils.RegisterFunc(L, -2, "m_pGrowImage", _g_get_m_pGrowImage);
			Utils.RegisterFunc(L, -2, "m_pSkillAImage", _g_get_m_pSkillAImage);
			Utils.RegisterFunc(L, -2, "m_pSkillBImage", _g_get_m_pSkillBImage);
			Utils.RegisterFunc(L, -2, "m_pSkillCImage", _g_get_m_pSkillCImage);
			Utils.RegisterFunc(L, -2, "m_pSkillAForbid", _g_get_m_pSkillAForbid);
			Utils.RegisterFunc(L, -2, "m_pSkillBForbid", _g_get_m_pSkillBForbid);
			Utils.RegisterFunc(L, -2, "m_pSkillCForbid", _g_get_m_pSkillCForbid);
			Utils.RegisterFunc(L, -2, "m_pSkillADescriptionText", _g_get_m_pSkillADescriptionText);
			Utils.RegisterFunc(L, -2, "m_pSkillBDescriptionText", _g_get_m_pSkillBDescriptionText);
			Utils.RegisterFunc(L, -2, "m_pSkillCDescriptionText", _g_get_m_pSkillCDescriptionText);
			Utils.RegisterFunc(L, -2, "m_pQuickCommunicationInputField", _g_get_m_pQuickCommunicationInputField);
			Utils.RegisterFunc(L, -2, "m_pSkillAText", _g_get_m_pSkillAText);
			Utils.RegisterFunc(L, -2, "m_pSkillBText", _g_get_m_pSkillBText);
			Utils.RegisterFunc(L, -2, "m_pSkillCText", _g_get_m_pSkillCText);
			Utils.RegisterFunc(L, -2, "m_pSporeCountText", _g_get_m_pSporeCountText);
			Utils.RegisterFunc(L, -2, "m_pHealthBarBorderParent", _g_get_m_pHealthBarBorderParent);
			Utils.RegisterFunc(L, -2, "m_fMateScore", _g_get_m_fMateScore);
			Utils.RegisterFunc(L, -2, "m_fRivalScore", _g_get_m_fRivalScore);
			Utils.RegisterFunc(L, -2, "m_pStartImmediate", _g_get_m_pStartImmediate);
			
			// Stack index -1 is the setter table: an assignment such as panel.m_fMateScore = 5
			// runs the matching _s_set_ callback, with the instance in slot 1 and the new value in
			// slot 2.
			Utils.RegisterFunc(L, -1, "m_pETCJoystick", _s_set_m_pETCJoystick);
			Utils.RegisterFunc(L, -1, "m_pETCButton", _s_set_m_pETCButton);
			Utils.RegisterFunc(L, -1, "m_pETCJoyButtonA", _s_set_m_pETCJoyButtonA);
			Utils.RegisterFunc(L, -1, "m_pETCJoyButtonB", _s_set_m_pETCJoyButtonB);
			Utils.RegisterFunc(L, -1, "m_pETCJoyButtonC", _s_set_m_pETCJoyButtonC);
			Utils.RegisterFunc(L, -1, "m_pGameEndCountdownText", _s_set_m_pGameEndCountdownText);
			Utils.RegisterFunc(L, -1, "m_pMateExchangeTimeText", _s_set_m_pMateExchangeTimeText);
			Utils.RegisterFunc(L, -1, "m_pRivalExchangeTimeText", _s_set_m_pRivalExchangeTimeText);
			Utils.RegisterFunc(L, -1, "m_pExchangeText", _s_set_m_pExchangeText);
			Utils.RegisterFunc(L, -1, "m_pMateScoreBarImage", _s_set_m_pMateScoreBarImage);
			Utils.RegisterFunc(L, -1, "m_pRivalScoreBarImage", _s_set_m_pRivalScoreBarImage);
			Utils.RegisterFunc(L, -1, "m_pMaskImage", _s_set_m_pMaskImage);
			Utils.RegisterFunc(L, -1, "m_pMaskText", _s_set_m_pMaskText);
			Utils.RegisterFunc(L, -1, "m_pGrowImage", _s_set_m_pGrowImage);
			Utils.RegisterFunc(L, -1, "m_pSkillAImage", _s_set_m_pSkillAImage);
			Utils.RegisterFunc(L, -1, "m_pSkillBImage", _s_set_m_pSkillBImage);
			Utils.RegisterFunc(L, -1, "m_pSkillCImage", _s_set_m_pSkillCImage);
			Utils.RegisterFunc(L, -1, "m_pSkillAForbid", _s_set_m_pSkillAForbid);
			Utils.RegisterFunc(L, -1, "m_pSkillBForbid", _s_set_m_pSkillBForbid);
			Utils.RegisterFunc(L, -1, "m_pSkillCForbid", _s_set_m_pSkillCForbid);
			Utils.RegisterFunc(L, -1, "m_pSkillADescriptionText", _s_set_m_pSkillADescriptionText);
			Utils.RegisterFunc(L, -1, "m_pSkillBDescriptionText", _s_set_m_pSkillBDescriptionText);
			Utils.RegisterFunc(L, -1, "m_pSkillCDescriptionText", _s_set_m_pSkillCDescriptionText);
			Utils.RegisterFunc(L, -1, "m_pQuickCommunicationInputField", _s_set_m_pQuickCommunicationInputField);
			Utils.RegisterFunc(L, -1, "m_pSkillAText", _s_set_m_pSkillAText);
			Utils.RegisterFunc(L, -1, "m_pSkillBText", _s_set_m_pSkillBText);
			Utils.RegisterFunc(L, -1, "m_pSkillCText", _s_set_m_pSkillCText);
			Utils.RegisterFunc(L, -1, "m_pSporeCountText", _s_set_m_pSporeCountText);
			Utils.RegisterFunc(L, -1, "m_pHealthBarBorderParent", _s_set_m_pHealthBarBorderParent);
			Utils.RegisterFunc(L, -1, "m_fMateScore", _s_set_m_fMateScore);
			Utils.RegisterFunc(L, -1, "m_fRivalScore", _s_set_m_fRivalScore);
			Utils.RegisterFunc(L, -1, "m_pStartImmediate", _s_set_m_pStartImmediate);
			
			// Closes the instance registration and takes the three tables off the stack. The null
			// arguments supply no extra handlers beyond the named entries registered above.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			// Starts the class-level table with __CreateInstance as its constructor. The zeros
			// mean no static getters or setters are registered for InGamePanel.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			// Finishes the class table. It must follow BeginClassRegister on the same state, after
			// the instance tables have been closed.
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// Constructor callback. When Lua calls the class, the class table itself occupies slot 1.
		/// A call with no further arguments therefore leaves exactly one value on the stack, and
		/// that is the only shape this callback accepts.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Example: a call with no arguments gives gettop 1 and builds a new instance. A
                // call with one argument gives gettop 2, skips this block and falls through to the
                // argument error at the end.
                if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    InGamePanel __cl_gen_ret = new InGamePanel();
                    // Pushes the new object for Lua, and the returned 1 tells Lua that one result
                    // is waiting on the stack.
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                // A C# exception must not unwind through the native Lua call, so it becomes a Lua
                // error whose message carries the exception's full text. luaL_error raises the
                // error instead of returning normally; its int result only satisfies the
                // signature.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached whenever the argument count is anything but one, so a wrong call is reported
            // as a Lua error rather than ignored.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to InGamePanel constructor!");
        }
        
        /// <summary>
        /// Lua form panel:OnStartImmediateButton(). It takes nothing beyond the instance and
        /// returns 0 because the C# method is void, so the Lua call yields no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnStartImmediateButton(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the instance from the colon call. If the object there is not an
                // InGamePanel the cast throws, and the catch reports it as a Lua error. If the
                // lookup yields null, the call on the next line throws instead, with the same
                // outcome.
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.OnStartImmediateButton();
                return 0;
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Lua form panel:SetScore(team, score). It reads the team from slot 2 and the score from
        /// slot 3, forwards both to the C# method and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetScore(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                ETeam eTeam;
                // The translator converts slot 2 into the ETeam enum. How a Lua value maps onto an
                // enum member is decided inside the translator, not here.
                translator.Get(L, 2, out eTeam);
                // lua_tonumber returns a double, which is narrowed to float. For example, 12.5
                // passes through unchanged and 0.1 becomes about 0.100000001. A slot holding
                // neither a number nor a numeric string reads as 0, so SetScore(team, nil) sets a
                // score of 0 instead of raising an error.
                float fScore = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 3);
                __cl_gen_to_be_invoked.SetScore(eTeam, fScore);
                return 0;
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Lua form panel:SetInPutListener(). It forwards straight to the C# method. The wrapper
        /// keeps no record of earlier calls, so calling it twice from Lua calls the C# method
        /// twice.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetInPutListener(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.SetInPutListener();
                return 0;
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Lua form panel:ShowMatchSettleForSeconds(). Only slot 1 is read, so any extra values Lua
        /// passes after the instance are ignored. It returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ShowMatchSettleForSeconds(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.ShowMatchSettleForSeconds();
                return 0;
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Lua form panel:BackToLobbyForSeconds(). Same shape as the previous method: it reads only
        /// the instance, calls the void C# method and reports no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_BackToLobbyForSeconds(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.BackToLobbyForSeconds();
                return 0;
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Lua form local e = panel:BackToLobby(). Unlike the other five methods this one returns a
        /// value: the IEnumerator produced by the C# method, so it reports 1 result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_BackToLobby(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                // The wrapper does not advance the returned enumerator. Lua receives it as-is and
                // decides how, or whether, it is run.
                System.Collections.IEnumerator __cl_gen_ret = __cl_gen_to_be_invoked.BackToLobby();
                // PushAny chooses the Lua representation from the object's runtime type, because
                // the declared type here is only the IEnumerator interface.
                translator.PushAny(L, __cl_gen_ret);
                return 1;
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        /// <summary>
        /// Getter for panel.m_pETCJoystick, an ETCJoystick field. Unlike the method callbacks, the
        /// getters return 1 after the try block. The catch path leaves earlier through luaL_error,
        /// so the 1 is reached only after a successful push.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pETCJoystick(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pETCJoystick);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pETCButton. It is the only field here typed ETCButton; it pushes the
        /// field's current value and reports one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pETCButton(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pETCButton);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pETCJoyButtonA. The field is typed ETCJoystick, matching its setter's
        /// cast, so Lua receives whatever ETCJoystick is currently assigned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pETCJoyButtonA(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pETCJoyButtonA);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pETCJoyButtonB, another ETCJoystick field. It has the same shape as
        /// the A getter: the instance comes from slot 1 and one value is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pETCJoyButtonB(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pETCJoyButtonB);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pETCJoyButtonC, the third ETCJoystick button field. It reads the
        /// field at call time, so a later assignment from Lua or C# is seen on the next read.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pETCJoyButtonC(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pETCJoyButtonC);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pGameEndCountdownText, a UnityEngine.UI.Text. Lua gets the component
        /// itself, so changing its properties from Lua acts on the component the panel holds.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pGameEndCountdownText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pGameEndCountdownText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pMateExchangeTimeText, a Text field paired with
        /// m_pRivalExchangeTimeText below.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pMateExchangeTimeText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pMateExchangeTimeText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pRivalExchangeTimeText, a Text field. It reports one result, or
        /// raises a Lua error if slot 1 is not a usable InGamePanel.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pRivalExchangeTimeText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pRivalExchangeTimeText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pExchangeText, a Text field read from the instance in slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pExchangeText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pExchangeText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pMateScoreBarImage, a UnityEngine.UI.Image field. It has no link to
        /// m_fMateScore in this wrapper; reading one never touches the other.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pMateScoreBarImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pMateScoreBarImage);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pRivalScoreBarImage, an Image field; it is independent of
        /// m_fRivalScore here, as with the mate bar.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pRivalScoreBarImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pRivalScoreBarImage);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pMaskImage, an Image field paired by name with the Text field
        /// m_pMaskText.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pMaskImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pMaskImage);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pMaskText, a Text field. It pushes one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pMaskText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pMaskText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pGrowImage, an Image field read at call time from the instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pGrowImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pGrowImage);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillAImage. This is the first of three Image fields for slots A, B
        /// and C, each with its own getter and setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillAImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillAImage);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillBImage, an Image field; same shape as the A getter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillBImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillBImage);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillCImage, the C slot's Image field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillCImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillCImage);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillAForbid. It is typed UnityEngine.GameObject rather than a UI
        /// component, so Lua receives the whole object.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillAForbid(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillAForbid);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillBForbid, a GameObject field matching the A and C variants.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillBForbid(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillBForbid);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillCForbid, a GameObject field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillCForbid(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillCForbid);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillADescriptionText. This is a Text field, separate from the plain
        /// m_pSkillAText field further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillADescriptionText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillADescriptionText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillBDescriptionText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillBDescriptionText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillBDescriptionText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillCDescriptionText, a Text field read from slot 1's instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillCDescriptionText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillCDescriptionText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pQuickCommunicationInputField. It is the only
        /// UnityEngine.UI.InputField exposed by this wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pQuickCommunicationInputField(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pQuickCommunicationInputField);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillAText, a Text field distinct from the description text above.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillAText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillAText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillBText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillBText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillBText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSkillCText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSkillCText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSkillCText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pSporeCountText, a Text field. It pushes the component itself, not a
        /// number; any count shown lives in the component's text.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pSporeCountText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pSporeCountText);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pHealthBarBorderParent. It is typed UnityEngine.Transform, the only
        /// Transform field here.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pHealthBarBorderParent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pHealthBarBorderParent);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_fMateScore. Numeric fields use lua_pushnumber instead of the
        /// translator, widening the float to a Lua double exactly. A stored 0.1f therefore reads
        /// back in Lua as about 0.100000001, not 0.1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_fMateScore(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, __cl_gen_to_be_invoked.m_fMateScore);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_fRivalScore, pushed the same way as the mate score. Comparing it in
        /// Lua against a literal like 0.1 can fail for the same widening reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_fRivalScore(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, __cl_gen_to_be_invoked.m_fRivalScore);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for panel.m_pStartImmediate, a GameObject field. It is the last entry in the
        /// getter list.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pStartImmediate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                translator.Push(L, __cl_gen_to_be_invoked.m_pStartImmediate);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setter for panel.m_pETCJoystick = value. GetObject converts slot 2 toward ETCJoystick,
        /// and the cast enforces the type. A converted object of another type throws
        /// InvalidCastException, which the catch reports as a Lua error. It returns 0 because an
        /// assignment yields nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pETCJoystick(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pETCJoystick = (ETCJoystick)translator.GetObject(L, 2, typeof(ETCJoystick));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pETCButton. This is the only setter that casts to ETCButton, so an
        /// ETCJoystick assigned here would fail the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pETCButton(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pETCButton = (ETCButton)translator.GetObject(L, 2, typeof(ETCButton));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pETCJoyButtonA. The field is typed ETCJoystick, like m_pETCJoystick
        /// and unlike m_pETCButton, so the value assigned from Lua must be an ETCJoystick.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pETCJoyButtonA(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pETCJoyButtonA = (ETCJoystick)translator.GetObject(L, 2, typeof(ETCJoystick));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pETCJoyButtonB. It also casts to ETCJoystick, with the same type rule
        /// as the A setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pETCJoyButtonB(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pETCJoyButtonB = (ETCJoystick)translator.GetObject(L, 2, typeof(ETCJoystick));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pETCJoyButtonC, the third ETCJoystick setter. A failed conversion or
        /// cast becomes a Lua error, and the field keeps its old value because the assignment never
        /// completes.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pETCJoyButtonC(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pETCJoyButtonC = (ETCJoystick)translator.GetObject(L, 2, typeof(ETCJoystick));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pGameEndCountdownText. Slot 2 must convert to UnityEngine.UI.Text.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pGameEndCountdownText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pGameEndCountdownText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pMateExchangeTimeText, a Text field; slot 2 holds the new component.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pMateExchangeTimeText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pMateExchangeTimeText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pRivalExchangeTimeText, a Text field. It returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pRivalExchangeTimeText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pRivalExchangeTimeText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pExchangeText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pExchangeText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pExchangeText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pMateScoreBarImage. Slot 2 must convert to UnityEngine.UI.Image.
        /// Replacing the image does not change m_fMateScore.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pMateScoreBarImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pMateScoreBarImage = (UnityEngine.UI.Image)translator.GetObject(L, 2, typeof(UnityEngine.UI.Image));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pRivalScoreBarImage, an Image field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pRivalScoreBarImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pRivalScoreBarImage = (UnityEngine.UI.Image)translator.GetObject(L, 2, typeof(UnityEngine.UI.Image));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pMaskImage, an Image field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pMaskImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pMaskImage = (UnityEngine.UI.Image)translator.GetObject(L, 2, typeof(UnityEngine.UI.Image));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pMaskText, a Text field; the cast differs from the Image cast used
        /// for m_pMaskImage.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pMaskText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pMaskText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pGrowImage, an Image field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pGrowImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pGrowImage = (UnityEngine.UI.Image)translator.GetObject(L, 2, typeof(UnityEngine.UI.Image));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillAImage, an Image field for the A slot.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillAImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillAImage = (UnityEngine.UI.Image)translator.GetObject(L, 2, typeof(UnityEngine.UI.Image));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillBImage, an Image field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillBImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillBImage = (UnityEngine.UI.Image)translator.GetObject(L, 2, typeof(UnityEngine.UI.Image));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillCImage, an Image field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillCImage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillCImage = (UnityEngine.UI.Image)translator.GetObject(L, 2, typeof(UnityEngine.UI.Image));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillAForbid. Slot 2 must convert to a whole UnityEngine.GameObject,
        /// so passing a component such as an Image fails the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillAForbid(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillAForbid = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillBForbid, a GameObject field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillBForbid(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillBForbid = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillCForbid, a GameObject field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillCForbid(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillCForbid = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillADescriptionText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillADescriptionText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillADescriptionText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillBDescriptionText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillBDescriptionText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillBDescriptionText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillCDescriptionText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillCDescriptionText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillCDescriptionText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pQuickCommunicationInputField. Slot 2 must convert to
        /// UnityEngine.UI.InputField; a plain Text component fails the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pQuickCommunicationInputField(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pQuickCommunicationInputField = (UnityEngine.UI.InputField)translator.GetObject(L, 2, typeof(UnityEngine.UI.InputField));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillAText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillAText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillAText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillBText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillBText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillBText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSkillCText, a Text field.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSkillCText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSkillCText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pSporeCountText. It assigns a Text component, not a count; passing a
        /// number from Lua fails the conversion or cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pSporeCountText(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pSporeCountText = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pHealthBarBorderParent. Slot 2 must convert to UnityEngine.Transform,
        /// so passing a GameObject here fails the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pHealthBarBorderParent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pHealthBarBorderParent = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_fMateScore. It reads slot 2 with lua_tonumber and narrows to float.
        /// For example, panel.m_fMateScore = '7' stores 7, while a non-numeric value such as 'x' or
        /// nil stores 0 without raising an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_fMateScore(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_fMateScore = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_fRivalScore, with the same conversion as the mate score. It writes
        /// the field directly and does not go through SetScore, so any work SetScore does is
        /// skipped.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_fRivalScore(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_fRivalScore = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for panel.m_pStartImmediate, a GameObject field. It is the last setter
        /// registered; its name must stay matched with the getter of the same name.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pStartImmediate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InGamePanel __cl_gen_to_be_invoked = (InGamePanel)translator.FastGetCSObj(L, 1);
                __cl_gen_to_be_invoked.m_pStartImmediate = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception __gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
    }
}
