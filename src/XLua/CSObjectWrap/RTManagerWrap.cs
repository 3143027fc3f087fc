/*
 * Exposes the RTManager class to Lua scripts: game and room actions, network-state checks,
 * fourteen instance fields or properties, a static Instance and the static m_bShowLoginPanel flag.
 * __Register must run once on a Lua state before scripts can use the type there; it fills the
 * per-object table first and the class table second. Every callback follows the same path: look up
 * the translator for the state, take the RTManager receiver from stack slot 1, convert the
 * remaining slots to C# values, call the member, push any result and return how many values it
 * pushed. Any C# exception becomes a Lua error carrying the exception text. Methods with optional
 * trailing booleans pick a branch by argument count and Lua type, and fill omitted booleans with
 * false.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Holds only static members, so it is never instantiated; its callbacks are reached through
    /// the function pointers that __Register stores in the Lua tables for RTManager.
    /// </summary>
    public class RTManagerWrap 
    {
        /// <summary>
        /// Registration runs in two bracketed phases. BeginObjectRegister and EndObjectRegister
        /// enclose the instance methods, getters and setters; BeginClassRegister and
        /// EndClassRegister enclose the constructor and static members. Each RegisterFunc call must
        /// stay between its matching Begin and End call, because the index constants say which of
        /// the open tables receives the function.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			// Each Lua state has its own translator, so the lookup is keyed by L. The same static
			// wrapper can therefore serve several states without mixing their object references.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    System.Type type = typeof(RTManager);
		    // The numbers match the registrations below: no metamethods, 42 methods, 14 getters
		    // and 14 setters. Adding or removing a registration means changing the matching count
		    // here as well.
		    Utils.BeginObjectRegister(type, L, translator, 0, 42, 14, 14, -1);
			
			
			// The string is the name Lua scripts use, as in mgr:ConnectPhotonServer(). Lookup is
			// case-sensitive and must match the spelling exactly, so renaming the C# method does
			// not change this name.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ConnectPhotonServer", _m_ConnectPhotonServer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "NetReachable", _m_NetReachable);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayerIsLogin", _m_PlayerIsLogin);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CustomJoinOrCreateRoom", _m_CustomJoinOrCreateRoom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnConnectedToMaster", _m_OnConnectedToMaster);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnJoinedLobby", _m_OnJoinedLobby);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnLeftRoom", _m_OnLeftRoom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnJoinedRoom", _m_OnJoinedRoom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreatSceneObject", _m_CreatSceneObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetPotPositionFromOthers", _m_ResetPotPositionFromOthers);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SynchronizeTriggerFromOthers", _m_SynchronizeTriggerFromOthers);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GenerateEgg", _m_GenerateEgg);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GenerateItem", _m_GenerateItem);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GenerateMoveTrack", _m_GenerateMoveTrack);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "QuestGenerateMushroom", _m_QuestGenerateMushroom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GenerateMushroom", _m_GenerateMushroom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetDestoryHouseScore", _m_SetDestoryHouseScore);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "MatchOver", _m_MatchOver);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PickItem", _m_PickItem);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PickEgg", _m_PickEgg);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RecievePackage", _m_RecievePackage);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResolvePackage", _m_ResolvePackage);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProduceSporeComplete", _m_ProduceSporeComplete);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutDown", _m_PutDown);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ThrowEgg", _m_ThrowEgg);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PassMushroom", _m_PassMushroom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PushMushroom", _m_PushMushroom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveMushroom", _m_RemoveMushroom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RestrictMushroom", _m_RestrictMushroom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AsyncLoadScene", _m_AsyncLoadScene);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayerChat", _m_PlayerChat);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ThrowGrenade", _m_ThrowGrenade);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ThrowLandMine", _m_ThrowLandMine);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "BlackBall", _m_BlackBall);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RestrictBlackBall", _m_RestrictBlackBall);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Fly", _m_Fly);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EatMushroom", _m_EatMushroom);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Summon", _m_Summon);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToyDogRotate", _m_ToyDogRotate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SkillGale", _m_SkillGale);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveGame", _m_SaveGame);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DisconnectPhoton", _m_DisconnectPhoton);
			
			
			
			// Getters run when a script reads a field, as in local h = mgr.HostType. They are
			// keyed by the same names as the C# members.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "HostType", _g_get_HostType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CloudRegionCode", _g_get_CloudRegionCode);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ServerAddress", _g_get_ServerAddress);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pPhotonView", _g_get_m_pPhotonView);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pTreeUnusedPosList", _g_get_m_pTreeUnusedPosList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pUnusedPosList", _g_get_m_pUnusedPosList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pBushUnusedPosList", _g_get_m_pBushUnusedPosList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pBushGroupList", _g_get_m_pBushGroupList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pRockHashSet", _g_get_m_pRockHashSet);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pBushHashSet", _g_get_m_pBushHashSet);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_vTempVector2", _g_get_m_vTempVector2);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_vTempVector3", _g_get_m_vTempVector3);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_fGameStartCoundown", _g_get_m_fGameStartCoundown);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_eMatchState", _g_get_m_eMatchState);
            // Every getter above has a setter with the same name, so all fourteen instance members
            // can be assigned from Lua, for example mgr.m_eMatchState = v.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HostType", _s_set_HostType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CloudRegionCode", _s_set_CloudRegionCode);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ServerAddress", _s_set_ServerAddress);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pPhotonView", _s_set_m_pPhotonView);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pTreeUnusedPosList", _s_set_m_pTreeUnusedPosList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pUnusedPosList", _s_set_m_pUnusedPosList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pBushUnusedPosList", _s_set_m_pBushUnusedPosList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pBushGroupList", _s_set_m_pBushGroupList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pRockHashSet", _s_set_m_pRockHashSet);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pBushHashSet", _s_set_m_pBushHashSet);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_vTempVector2", _s_set_m_vTempVector2);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_vTempVector3", _s_set_m_vTempVector3);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_fGameStartCoundown", _s_set_m_fGameStartCoundown);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_eMatchState", _s_set_m_eMatchState);
			
			
			// Passes null for every optional hook, so the object table gets only the methods,
			// getters and setters registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the function Lua runs when the class table is called, as in
		    // RTManager(). The last two counts match the two static getters and the one static
		    // setter registered below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 2, 1);
			
			
            
			
            
			// Instance has a getter but no setter, so scripts can read the shared manager through
			// RTManager.Instance but cannot replace it through this table.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "m_bShowLoginPanel", _g_get_m_bShowLoginPanel);
            
			// m_bShowLoginPanel is the only static member that Lua can assign.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "m_bShowLoginPanel", _s_set_m_bShowLoginPanel);
            
			
			// Closes the class table. After this the type is usable from the state L.
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// The attribute marks the method as a callback that native Lua code calls through a
		/// delegate, which ahead-of-time builds need. Every callback below carries the same
		/// attribute for the same reason.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            // The try block wraps both the argument check and the constructor, so an exception
            // thrown by the RTManager constructor also reaches Lua as an error.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				// When the class table is called, the table itself is the only value on the stack.
				// RTManager() gives a count of 1 and builds an object. RTManager(5) gives 2, skips
				// this branch and falls through to the error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					RTManager gen_ret = new RTManager();
					// Pushes the new object onto the Lua stack. Returning 1 tells Lua that one
					// value was produced.
					translator.Push(L, gen_ret);
				    
				    return 1;
				}
				
			} catch(System.Exception gen_e) {
				// Concatenating the exception calls its ToString, so the Lua error text includes
				// the exception type, message and stack trace after the "c# exception:" prefix.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count is wrong, because the successful branch returns
            // earlier.
            return LuaAPI.luaL_error(L, "invalid arguments to RTManager constructor!");
            
        }
        
		/// <summary>
		/// Takes no arguments besides the receiver and returns nothing, so the callback reports
		/// zero results to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ConnectPhotonServer(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The receiver sits in slot 1 only when Lua uses colon syntax,
                // mgr:ConnectPhotonServer(). The cast throws InvalidCastException if slot 1 holds
                // another C# type, and the catch below turns that into a Lua error.
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Any exception from inside the method is caught the same way, so a failure in
                    // ConnectPhotonServer never escapes into native code as a C# exception.
                    gen_to_be_invoked.ConnectPhotonServer(  );
            
                
                
                return 0;
            } catch (System.Exception gen_e) {
                // Each callback ends with this same handler, so Lua scripts can catch failures
                // from any wrapped member with pcall.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_NetReachable(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Same receiver fetch as in ConnectPhotonServer; every instance callback relies on
                // slot 1 this way.
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // The C# bool becomes a real Lua boolean, so a script can test it directly
                    // with if mgr:NetReachable() then.
                    bool gen_ret = gen_to_be_invoked.NetReachable(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                // One result was pushed, so the callback returns 1. Void methods return 0 instead.
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PlayerIsLogin(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Works like NetReachable: one boolean result, returned as a count of 1.
                    bool gen_ret = gen_to_be_invoked.PlayerIsLogin(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CustomJoinOrCreateRoom(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Takes no arguments and returns nothing. The only failure Lua can see is an
                    // exception raised inside CustomJoinOrCreateRoom.
                    gen_to_be_invoked.CustomJoinOrCreateRoom(  );
            
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnConnectedToMaster(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Lua can call this hook directly. The wrapper does not check match or
                    // connection state, so whatever OnConnectedToMaster expects must already hold
                    // at the time of the call.
                    gen_to_be_invoked.OnConnectedToMaster(  );
            
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnJoinedLobby(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Like OnConnectedToMaster, the wrapper imposes no order: Lua may call
                    // OnJoinedLobby at any time, and any state checks are left to the C# method.
                    gen_to_be_invoked.OnJoinedLobby(  );
            
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnLeftRoom(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Runs the C# handler unchanged. Nothing in the wrapper stops it from being
                    // called twice in a row.
                    gen_to_be_invoked.OnLeftRoom(  );
            
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnJoinedRoom(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Same pattern as the other On hooks: receiver only, no results.
                    gen_to_be_invoked.OnJoinedRoom(  );
            
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreatSceneObject(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                // Arguments after the receiver are read in the same order as the C# parameters, so
                // slot 2 is the first parameter and slot 3 the second.
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // GetObject converts slot 2 to a MatchPlayerData, and the explicit cast throws
                    // if the conversion yields a different type. That exception becomes a Lua
                    // error like any other.
                    MatchPlayerData _player = (MatchPlayerData)translator.GetObject(L, 2, typeof(MatchPlayerData));
                    // Enum values such as ETeam are read through the translator's typed Get into
                    // an out variable, not through a raw integer read.
                    ETeam _team;translator.Get(L, 3, out _team);
                    
                    gen_to_be_invoked.CreatSceneObject( _player, _team );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetPotPositionFromOthers(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // The Lua value in slot 2 is read as a byte array, so callers pass the payload
                    // as a Lua string of raw bytes rather than as a table of numbers.
                    byte[] buf = LuaAPI.lua_tobytes(L, 2);
                    
                    gen_to_be_invoked.ResetPotPositionFromOthers( buf );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SynchronizeTriggerFromOthers(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // xlua_tointeger yields an int. The cast to short keeps only the low 16 bits
                    // in C#'s default unchecked context, so an index of 40000 arrives as -25536
                    // and 70000 as 4464.
                    short player_index = (short)LuaAPI.xlua_tointeger(L, 2);
                    // _specialId stays a full int, so unlike the short arguments it keeps any
                    // value from -2147483648 to 2147483647.
                    int _specialId = LuaAPI.xlua_tointeger(L, 3);
                    // Collects every argument from slot 4 up to the top of the stack into one
                    // array. For example, mgr:SynchronizeTriggerFromOthers(1, 7, "a", 2.5) gives a
                    // two-element array holding "a" and 2.5.
                    object[] data_buf2 = translator.GetParams<object>(L, 4);
                    
                    gen_to_be_invoked.SynchronizeTriggerFromOthers( player_index, _specialId, data_buf2 );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GenerateEgg(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                
                    // The count includes the receiver. mgr:GenerateEgg(e) gives 2 and
                    // mgr:GenerateEgg(e, true) gives 3.
                    int gen_param_count = LuaAPI.lua_gettop(L);
                    
                    // The three-argument branch is tried first and needs a real Lua boolean in
                    // slot 3. mgr:GenerateEgg(e, 1) fails here because 1 is a number, fails the
                    // next branch because the count is 3, and ends in the invalid-arguments error.
                    if(gen_param_count == 3&& translator.Assignable<GenerateEgg>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                    {
                        GenerateEgg generateEgg = (GenerateEgg)translator.GetObject(L, 2, typeof(GenerateEgg));
                        bool close_enable = LuaAPI.lua_toboolean(L, 3);
                        
                        // Slot 3 is read only after its type has been checked as boolean, so
                        // close_enable is exactly the value the script passed.
                        gen_to_be_invoked.GenerateEgg( generateEgg, close_enable );
                        
                        
                        
                        return 0;
                    }
                    // With the flag omitted, Assignable still checks that slot 2 can become a
                    // GenerateEgg before anything is read.
                    if(gen_param_count == 2&& translator.Assignable<GenerateEgg>(L, 2))
                    {
                        GenerateEgg generateEgg = (GenerateEgg)translator.GetObject(L, 2, typeof(GenerateEgg));
                        
                        // The omitted flag is filled with false, so mgr:GenerateEgg(e) behaves
                        // like mgr:GenerateEgg(e, false).
                        gen_to_be_invoked.GenerateEgg( generateEgg, false );
                        
                        
                        
                        return 0;
                    }
                    
                
                
            } catch (System.Exception gen_e) {
                // Reached only when a matched branch throws. A failure to match any branch is not
                // an exception and goes to the line below.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when no branch matched: a wrong count, a slot 2 that cannot become a
            // GenerateEgg, or a non-boolean in slot 3.
            return LuaAPI.luaL_error(L, "invalid arguments to RTManager.GenerateEgg!");
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GenerateItem(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                
                    int gen_param_count = LuaAPI.lua_gettop(L);
                    
                    // Same two-way dispatch as GenerateEgg, with a GenerateItem in slot 2 and an
                    // optional boolean in slot 3.
                    if(gen_param_count == 3&& translator.Assignable<GenerateItem>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                    {
                        GenerateItem generateItem = (GenerateItem)translator.GetObject(L, 2, typeof(GenerateItem));
                        bool close_enable = LuaAPI.lua_toboolean(L, 3);
                        
                        gen_to_be_invoked.GenerateItem( generateItem, close_enable );
                        
                        
                        
                        return 0;
                    }
                    if(gen_param_count == 2&& translator.Assignable<GenerateItem>(L, 2))
                    {
                        GenerateItem generateItem = (GenerateItem)translator.GetObject(L, 2, typeof(GenerateItem));
                        
                        // Omitting the boolean passes false, so mgr:GenerateItem(g) and
                        // mgr:GenerateItem(g, false) do the same thing.
                        gen_to_be_invoked.GenerateItem( generateItem, false );
                        
                        
                        
                        return 0;
                    }
                    
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Any count other than 2 or 3, or a wrong type in slot 2 or 3, ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to RTManager.GenerateItem!");
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GenerateMoveTrack(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // The track data arrives as a byte string in slot 2 and is handed on
                    // unchanged.
                    byte[] buf = LuaAPI.lua_tobytes(L, 2);
                    
                    gen_to_be_invoked.GenerateMoveTrack( buf );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_QuestGenerateMushroom(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Both ids go through the 16-bit cast, so values outside -32768 to 32767 wrap
                    // before QuestGenerateMushroom sees them.
                    short player_index = (short)LuaAPI.xlua_tointeger(L, 2);
                    short _mushroomId = (short)LuaAPI.xlua_tointeger(L, 3);
                    // The team comes last, in slot 4, through the same typed enum read used by
                    // CreatSceneObject.
                    ETeam _team;translator.Get(L, 4, out _team);
                    
                    gen_to_be_invoked.QuestGenerateMushroom( player_index, _mushroomId, _team );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GenerateMushroom(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                
                    // Three shapes are accepted, tried from the longest to the shortest: object
                    // plus two booleans, object plus one, or the object alone.
                    int gen_param_count = LuaAPI.lua_gettop(L);
                    
                    // Both trailing slots must be real Lua booleans. mgr:GenerateMushroom(g, true,
                    // nil) has a count of 4, but slot 4 is nil, so this branch fails; the
                    // three-argument branch then sees a count of 4 and also fails, and the call
                    // ends in the invalid-arguments error.
                    if(gen_param_count == 4&& translator.Assignable<GenerateMushroom>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
                    {
                        GenerateMushroom generateMushroom = (GenerateMushroom)translator.GetObject(L, 2, typeof(GenerateMushroom));
                        bool _needCreatAuthority = LuaAPI.lua_toboolean(L, 3);
                        bool _notNeedCreatMyself = LuaAPI.lua_toboolean(L, 4);
                        
                        gen_to_be_invoked.GenerateMushroom( generateMushroom, _needCreatAuthority, _notNeedCreatMyself );
                        
                        
                        
                        return 0;
                    }
                    // With one flag given, it fills _needCreatAuthority and _notNeedCreatMyself
                    // defaults to false. For example, mgr:GenerateMushroom(g, true) calls
                    // GenerateMushroom(g, true, false).
                    if(gen_param_count == 3&& translator.Assignable<GenerateMushroom>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                    {
                        GenerateMushroom generateMushroom = (GenerateMushroom)translator.GetObject(L, 2, typeof(GenerateMushroom));
                        bool _needCreatAuthority = LuaAPI.lua_toboolean(L, 3);
                        
                        gen_to_be_invoked.GenerateMushroom( generateMushroom, _needCreatAuthority, false );
                        
                        
                        
                        return 0;
                    }
                    // The bare form passes false for both flags.
                    if(gen_param_count == 2&& translator.Assignable<GenerateMushroom>(L, 2))
                    {
                        GenerateMushroom generateMushroom = (GenerateMushroom)translator.GetObject(L, 2, typeof(GenerateMushroom));
                        
                        gen_to_be_invoked.GenerateMushroom( generateMushroom, false, false );
                        
                        
                        
                        return 0;
                    }
                    
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached for any count outside 2 to 4 or any slot that fails its type check.
            return LuaAPI.luaL_error(L, "invalid arguments to RTManager.GenerateMushroom!");
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDestoryHouseScore(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // No type check is made here: the team is read from slot 2 and any conversion
                    // failure throws into the catch below.
                    ETeam _team;translator.Get(L, 2, out _team);
                    // Lua numbers are doubles, so the cast to float rounds: 0.1 becomes about
                    // 0.100000001, and values beyond the float range become infinity.
                    float addValue = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetDestoryHouseScore( _team, addValue );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MatchOver(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Receiver only and no results; whatever ending the match involves happens
                    // inside MatchOver.
                    gen_to_be_invoked.MatchOver(  );
            
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PickItem(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Both values pass through the 16-bit cast, so an id of 32768 arrives as
                    // -32768.
                    short player_index = (short)LuaAPI.xlua_tointeger(L, 2);
                    short foodID = (short)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.PickItem( player_index, foodID );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PickEgg(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Same shape as PickItem: a player index and an egg id, both cast to short.
                    short player_index = (short)LuaAPI.xlua_tointeger(L, 2);
                    short eggID = (short)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.PickEgg( player_index, eggID );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RecievePackage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Three separate byte strings are read from slots 2, 3 and 4 and passed in
                    // that order; each one is converted on its own, with no check that they belong
                    // together.
                    byte[] buf = LuaAPI.lua_tobytes(L, 2);
                    byte[] buf2 = LuaAPI.lua_tobytes(L, 3);
                    byte[] buf3 = LuaAPI.lua_tobytes(L, 4);
                    
                    gen_to_be_invoked.RecievePackage( buf, buf2, buf3 );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResolvePackage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // The package must convert to CPackage, and the cast throws if slot 2 holds
                    // another C# type.
                    CPackage _package = (CPackage)translator.GetObject(L, 2, typeof(CPackage));
                    // No type check is made on this slot, so ordinary Lua truthiness applies: nil,
                    // false or a missing argument give false, while any other value, even 0 or an
                    // empty string, gives true.
                    bool localDel = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.ResolvePackage( _package, localDel );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ProduceSporeComplete(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Both values are cast to short, so the player index and spore id share the
                    // -32768 to 32767 range.
                    short _index = (short)LuaAPI.xlua_tointeger(L, 2);
                    short sporeID = (short)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.ProduceSporeComplete( _index, sporeID );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PutDown(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Only x and z are passed, both as floats rounded from Lua doubles; PutDown
                    // receives no height value from here.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    float _x = (float)LuaAPI.lua_tonumber(L, 3);
                    float _z = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.PutDown( _objectID, _x, _z );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ThrowEgg(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // The angle arrives in slot 4 as a float. The two ids before it are 16-bit
                    // values.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    short _mushroomId = (short)LuaAPI.xlua_tointeger(L, 3);
                    float _radian = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.ThrowEgg( _objectID, _mushroomId, _radian );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PassMushroom(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    // Two arguments only: an object id and an angle. There is no mushroom id here,
                    // unlike PushMushroom.
                    float _radian = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.PassMushroom( _objectID, _radian );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PushMushroom(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Same argument layout as ThrowEgg: object id, mushroom id, then an angle as a
                    // float.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    short _mushroomId = (short)LuaAPI.xlua_tointeger(L, 3);
                    float _radian = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.PushMushroom( _objectID, _mushroomId, _radian );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveMushroom(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // A single 16-bit id in slot 2. Any larger number wraps before RemoveMushroom
                    // receives it.
                    short _mushroomId = (short)LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.RemoveMushroom( _mushroomId );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RestrictMushroom(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                
                    // Two shapes are accepted: a RestrictMushroom object with a boolean, or the
                    // object alone.
                    int gen_param_count = LuaAPI.lua_gettop(L);
                    
                    // The longer form is tried first and needs a real Lua boolean in slot 3.
                    if(gen_param_count == 3&& translator.Assignable<RestrictMushroom>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                    {
                        RestrictMushroom _restrictMushroom = (RestrictMushroom)translator.GetObject(L, 2, typeof(RestrictMushroom));
                        bool _needCreatAuthority = LuaAPI.lua_toboolean(L, 3);
                        
                        gen_to_be_invoked.RestrictMushroom( _restrictMushroom, _needCreatAuthority );
                        
                        
                        
                        return 0;
                    }
                    if(gen_param_count == 2&& translator.Assignable<RestrictMushroom>(L, 2))
                    {
                        RestrictMushroom _restrictMushroom = (RestrictMushroom)translator.GetObject(L, 2, typeof(RestrictMushroom));
                        
                        // The omitted flag defaults to false, matching the pattern used for
                        // GenerateEgg and GenerateItem.
                        gen_to_be_invoked.RestrictMushroom( _restrictMushroom, false );
                        
                        
                        
                        return 0;
                    }
                    
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached for a wrong count or a failed type check on slot 2 or 3.
            return LuaAPI.luaL_error(L, "invalid arguments to RTManager.RestrictMushroom!");
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AsyncLoadScene(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // The map type is passed as a full int with no range check.
                    int _mapType = LuaAPI.xlua_tointeger(L, 2);
                    
                        // The static type of the result is not named here, so the more general
                        // PushAny is used.
                        var gen_ret = gen_to_be_invoked.AsyncLoadScene( _mapType );
                    // PushAny picks the Lua representation from the runtime type of the value, so
                    // scripts receive whatever AsyncLoadScene produced, converted by the
                    // translator.
                    translator.PushAny(L, gen_ret);
                    
                
                
                
                // One value was pushed, so one result is reported to Lua.
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PlayerChat(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // The message text comes from slot 2 and the sender index from slot 3; the
                    // index is cast to short like the other player indices.
                    string _msg = LuaAPI.lua_tostring(L, 2);
                    short index = (short)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.PlayerChat( _msg, index );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ThrowGrenade(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // An object id followed by a spore id, both 16-bit.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    short _sporeID = (short)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.ThrowGrenade( _objectID, _sporeID );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ThrowLandMine(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Same argument layout as ThrowGrenade.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    short _sporeID = (short)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.ThrowLandMine( _objectID, _sporeID );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_BlackBall(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // The order is id, angle, spore id, with the float in the middle slot.
                    // Swapping the last two Lua arguments would send the spore id as an angle and
                    // truncate the angle to an integer id.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    float _radian = (float)LuaAPI.lua_tonumber(L, 3);
                    short _sporeID = (short)LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.BlackBall( _objectID, _radian, _sporeID );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RestrictBlackBall(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Three 16-bit ids in slots 2, 3 and 4, passed in the same order to
                    // RestrictBlackBall.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    short _objectID2 = (short)LuaAPI.xlua_tointeger(L, 3);
                    short _sporeID = (short)LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.RestrictBlackBall( _objectID, _objectID2, _sporeID );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Fly(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Like PutDown, takes an object id and an x and z position as floats.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    float _x = (float)LuaAPI.lua_tonumber(L, 3);
                    float _z = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.Fly( _objectID, _x, _z );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EatMushroom(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // Two 16-bit ids: the object that acts and the mushroom concerned.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    short _mushroomId = (short)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.EatMushroom( _objectID, _mushroomId );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Summon(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    // The Vector2 is read from slot 3 with the translator's typed Get, so Lua must
                    // pass a value the translator can convert to a Vector2.
                    UnityEngine.Vector2 _localMove;translator.Get(L, 3, out _localMove);
                    float _rotate = (float)LuaAPI.lua_tonumber(L, 4);
                    // Five stack slots are used in all: receiver, id, vector, angle and mushroom
                    // id.
                    short _mushroomId = (short)LuaAPI.xlua_tointeger(L, 5);
                    
                    gen_to_be_invoked.Summon( _objectID, _localMove, _rotate, _mushroomId );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ToyDogRotate(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // A single byte buffer in slot 2, passed unchanged to ToyDogRotate.
                    byte[] buf = LuaAPI.lua_tobytes(L, 2);
                    
                    gen_to_be_invoked.ToyDogRotate( buf );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SkillGale(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                
                    // An id and then a byte buffer, in slots 2 and 3.
                    short _objectID = (short)LuaAPI.xlua_tointeger(L, 2);
                    byte[] buf = LuaAPI.lua_tobytes(L, 3);
                    
                    gen_to_be_invoked.SkillGale( _objectID, buf );
                    
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SaveGame(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Receiver only, no results.
                    gen_to_be_invoked.SaveGame(  );
            
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DisconnectPhoton(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
            
            
            
                    // Receiver only, no results, like ConnectPhotonServer.
                    gen_to_be_invoked.DisconnectPhoton(  );
            
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
		/// <summary>
		/// Static getters receive no receiver in slot 1, because they are read from the class
		/// table, as in RTManager.Instance.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // Pushes whatever the static Instance holds at the moment of the read. Scripts
                // that cache it keep that value and do not see a later replacement.
                translator.Push(L, RTManager.Instance);
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The result count is returned after the try block. Only the catch path returns early.
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_bShowLoginPanel(IntPtr L)
        {
            try {
			
			    // A boolean can be pushed directly, so this getter needs no translator lookup.
			    LuaAPI.lua_pushboolean(L, RTManager.m_bShowLoginPanel);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HostType(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // HostType is an enum and goes through the translator's generic Push, which
                // chooses how to represent it in Lua.
                translator.Push(L, gen_to_be_invoked.HostType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CloudRegionCode(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Enum value, pushed the same way as HostType.
                translator.Push(L, gen_to_be_invoked.CloudRegionCode);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ServerAddress(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The string is pushed as a Lua string.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.ServerAddress);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pPhotonView(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Pushes the PhotonView object so scripts can call its own wrapped members.
                translator.Push(L, gen_to_be_invoked.m_pPhotonView);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pTreeUnusedPosList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Pushes the List of Vector2 held in this field. Scripts that keep the value hold
                // the list that was there at read time; assigning a new list later through the
                // setter does not update it.
                translator.Push(L, gen_to_be_invoked.m_pTreeUnusedPosList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pUnusedPosList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Pushed the same way as m_pTreeUnusedPosList.
                translator.Push(L, gen_to_be_invoked.m_pUnusedPosList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pBushUnusedPosList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Pushed the same way as m_pTreeUnusedPosList.
                translator.Push(L, gen_to_be_invoked.m_pBushUnusedPosList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pBushGroupList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The field is a list of hash sets of Vector2, pushed as one object.
                translator.Push(L, gen_to_be_invoked.m_pBushGroupList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pRockHashSet(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Pushes the HashSet of Vector2 held in this field.
                translator.Push(L, gen_to_be_invoked.m_pRockHashSet);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_pBushHashSet(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Pushed the same way as m_pRockHashSet.
                translator.Push(L, gen_to_be_invoked.m_pBushHashSet);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_vTempVector2(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Vector2 has its own push method on the translator instead of the generic Push.
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.m_vTempVector2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_vTempVector3(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Same as the Vector2 getter, using the Vector3 push method.
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.m_vTempVector3);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_fGameStartCoundown(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                    // The float is widened to a double for Lua, which is exact, so reading a value
                    // and writing it back through the setter returns the same float.
                    LuaAPI.lua_pushnumber(L, gen_to_be_invoked.m_fGameStartCoundown);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_eMatchState(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The match state is an enum, pushed through the generic Push like HostType.
                translator.Push(L, gen_to_be_invoked.m_eMatchState);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
		/// <summary>
		/// Static setters also receive no receiver, so the new value is in slot 1, not slot 2 as in
		/// the instance setters below.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_bShowLoginPanel(IntPtr L)
        {
            try {
                
			    // Read with Lua truthiness and no type check: RTManager.m_bShowLoginPanel = 0 sets
			    // true, and only nil or false set false.
			    RTManager.m_bShowLoginPanel = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_HostType(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // In instance setters, slot 1 is the object being assigned to and slot 2 holds the
                // new value, as in mgr.HostType = v.
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The value is converted to ServerSettings.HostingOption before the assignment, so
                // a conversion failure throws and leaves the property unchanged.
                ServerSettings.HostingOption gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.HostType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CloudRegionCode(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Converted to CloudRegionCode first and then assigned, the same way as HostType.
                CloudRegionCode gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.CloudRegionCode = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ServerAddress(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The Lua value in slot 2 is read as a string and assigned directly.
                gen_to_be_invoked.ServerAddress = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pPhotonView(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The cast throws InvalidCastException if slot 2 converts to something other than
                // a PhotonView. The catch turns that into a Lua error and the field keeps its old
                // value.
                gen_to_be_invoked.m_pPhotonView = (PhotonView)translator.GetObject(L, 2, typeof(PhotonView));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pTreeUnusedPosList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The whole list is replaced with the converted value from slot 2. It is not
                // merged into the existing list.
                gen_to_be_invoked.m_pTreeUnusedPosList = (System.Collections.Generic.List<UnityEngine.Vector2>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pUnusedPosList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Replaces the whole list, the same way as m_pTreeUnusedPosList.
                gen_to_be_invoked.m_pUnusedPosList = (System.Collections.Generic.List<UnityEngine.Vector2>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pBushUnusedPosList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Replaces the whole list, the same way as m_pTreeUnusedPosList.
                gen_to_be_invoked.m_pBushUnusedPosList = (System.Collections.Generic.List<UnityEngine.Vector2>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pBushGroupList(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The value must convert to the exact nested type, a List of HashSet of Vector2,
                // or the cast throws.
                gen_to_be_invoked.m_pBushGroupList = (System.Collections.Generic.List<System.Collections.Generic.HashSet<UnityEngine.Vector2>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<System.Collections.Generic.HashSet<UnityEngine.Vector2>>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pRockHashSet(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Replaces the whole set with the converted value from slot 2.
                gen_to_be_invoked.m_pRockHashSet = (System.Collections.Generic.HashSet<UnityEngine.Vector2>)translator.GetObject(L, 2, typeof(System.Collections.Generic.HashSet<UnityEngine.Vector2>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_pBushHashSet(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Replaces the whole set, the same way as m_pRockHashSet.
                gen_to_be_invoked.m_pBushHashSet = (System.Collections.Generic.HashSet<UnityEngine.Vector2>)translator.GetObject(L, 2, typeof(System.Collections.Generic.HashSet<UnityEngine.Vector2>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_vTempVector2(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The Vector2 is read into a local first and assigned only after the conversion
                // succeeds.
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.m_vTempVector2 = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_vTempVector3(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // Same two-step read and assignment as the Vector2 setter.
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.m_vTempVector3 = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_fGameStartCoundown(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The Lua double is rounded to float on assignment, so 0.1 is stored as about
                // 0.100000001.
                gen_to_be_invoked.m_fGameStartCoundown = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_eMatchState(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RTManager gen_to_be_invoked = (RTManager)translator.FastGetCSObj(L, 1);
                // The enum is converted first and assigned only if the conversion does not throw.
                EMatchState gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.m_eMatchState = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
	}
	
	
	
}
