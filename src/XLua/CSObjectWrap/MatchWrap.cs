/*
 * Binds the Match class to Lua through xLua, so Lua scripts can construct a Match, call seven of
 * its methods, and read or write 44 of its members by name. __Register builds the lookup tables
 * for one Lua state, mapping each exposed name to a static callback here, and installs
 * __CreateInstance as the constructor. Each member callback follows one path: find the
 * ObjectTranslator for the state, take the Match from stack slot 1, read further arguments from
 * later slots, call into Match, push any results and return how many it pushed. Overloaded
 * wrappers choose a branch by argument count and Lua type, and pass false for an omitted trailing
 * flag. Every callback catches C# exceptions and reports them as Lua errors prefixed with "c#
 * exception:".
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and no fields, so nothing carries over between calls except what
    /// each call fetches through ObjectTranslatorPool from the Lua state it receives.
    /// </summary>
    public class MatchWrap
    {
        /// <summary>
        /// Must run on a Lua state before Lua code there can use Match. It registers instance
        /// members first, between BeginObjectRegister and EndObjectRegister, then registers the
        /// class side with the constructor. Each RegisterFunc call binds a Lua-visible name to a
        /// callback in the method, getter or setter table chosen by its index constant.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // Every callback below does the same lookup by L, so registration and later calls
            // reach the translator through the Lua state rather than through stored state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Match);
            // The 7, 44 and 44 equal the counts of METHOD_IDX, GETTER_IDX and SETTER_IDX
            // registrations that follow, and 0 matches the absence of metamethod registrations.
            // Adding or removing a registration means keeping the matching count in step.
            Utils.BeginObjectRegister(type, L, translator, 0, 7, 44, 44, -1);

            // The quoted string is the name Lua code uses, as in match:IsLifeObjectUsable(a, b).
            // It is tied to the wrapper here and not to the C# method, so the Lua name and the C#
            // call are linked only by this line and the wrapper's body.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsLifeObjectUsable", _m_IsLifeObjectUsable);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshUsableLifeObjectList", _m_RefreshUsableLifeObjectList);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNearestLifeObject", _m_GetNearestLifeObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetWeakestLifeObject", _m_GetWeakestLifeObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSmartSelectRival", _m_GetSmartSelectRival);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalculateMushroomEliminate", _m_CalculateMushroomEliminate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EliminateDamage", _m_EliminateDamage);

            // Names are exposed exactly as written, so Lua reads them as match.m_pTreeList and so
            // on. ClimerStoleHoneyCount and m_fClimerStoleHoneyCount are two distinct entries,
            // each bound to its own member.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ClimerStoleHoneyCount", _g_get_ClimerStoleHoneyCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pTreeList", _g_get_m_pTreeList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pEggList", _g_get_m_pEggList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pItemList", _g_get_m_pItemList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pAllSporeProducerList", _g_get_m_pAllSporeProducerList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pHouseList", _g_get_m_pHouseList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pRandomPlayerPosList", _g_get_m_pRandomPlayerPosList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pMushroomDict", _g_get_m_pMushroomDict);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pMushroomInactiveList", _g_get_m_pMushroomInactiveList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pLandMineInactiveList", _g_get_m_pLandMineInactiveList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pExplodeInactiveList", _g_get_m_pExplodeInactiveList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pPushSmokeInactiveList", _g_get_m_pPushSmokeInactiveList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pBlackBallInactiveList", _g_get_m_pBlackBallInactiveList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pToyDogInactiveList", _g_get_m_pToyDogInactiveList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pAllLandMineList", _g_get_m_pAllLandMineList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pAllBlackBallList", _g_get_m_pAllBlackBallList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pAllToyDogList", _g_get_m_pAllToyDogList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pTrackDict", _g_get_m_pTrackDict);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pActiveTrackDict", _g_get_m_pActiveTrackDict);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pTrackSynDict", _g_get_m_pTrackSynDict);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pPot", _g_get_m_pPot);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_fGameOverCountdown", _g_get_m_fGameOverCountdown);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_fResetPotCountdown", _g_get_m_fResetPotCountdown);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_iPotCountdownAddTime", _g_get_m_iPotCountdownAddTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_fInvisibleTime", _g_get_m_fInvisibleTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pFireEffectList", _g_get_m_pFireEffectList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pTeamAList", _g_get_m_pTeamAList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pTeamBList", _g_get_m_pTeamBList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pAllLifeObjectList", _g_get_m_pAllLifeObjectList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pUsableLifeObjectList", _g_get_m_pUsableLifeObjectList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pThreatPosDict", _g_get_m_pThreatPosDict);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pHistoryEliminatePosDict", _g_get_m_pHistoryEliminatePosDict);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pRockWeightDict", _g_get_m_pRockWeightDict);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pPlayer", _g_get_m_pPlayer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pEggParent", _g_get_m_pEggParent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pTreeParent", _g_get_m_pTreeParent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pMushroomParent", _g_get_m_pMushroomParent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pTrackParent", _g_get_m_pTrackParent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pOthersParent", _g_get_m_pOthersParent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_fClimerStoleHoneyCount", _g_get_m_fClimerStoleHoneyCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pDropWeightDict", _g_get_m_pDropWeightDict);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pDropWeightDataList", _g_get_m_pDropWeightDataList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_pPack", _g_get_m_pPack);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_iMatchTh", _g_get_m_iMatchTh);

            // Every name in the getter block reappears here with a setter, so each of the 44
            // members is writable from Lua as well as readable.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ClimerStoleHoneyCount", _s_set_ClimerStoleHoneyCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pTreeList", _s_set_m_pTreeList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pEggList", _s_set_m_pEggList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pItemList", _s_set_m_pItemList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pAllSporeProducerList", _s_set_m_pAllSporeProducerList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pHouseList", _s_set_m_pHouseList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pRandomPlayerPosList", _s_set_m_pRandomPlayerPosList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pMushroomDict", _s_set_m_pMushroomDict);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pMushroomInactiveList", _s_set_m_pMushroomInactiveList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pLandMineInactiveList", _s_set_m_pLandMineInactiveList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pExplodeInactiveList", _s_set_m_pExplodeInactiveList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pPushSmokeInactiveList", _s_set_m_pPushSmokeInactiveList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pBlackBallInactiveList", _s_set_m_pBlackBallInactiveList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pToyDogInactiveList", _s_set_m_pToyDogInactiveList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pAllLandMineList", _s_set_m_pAllLandMineList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pAllBlackBallList", _s_set_m_pAllBlackBallList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pAllToyDogList", _s_set_m_pAllToyDogList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pTrackDict", _s_set_m_pTrackDict);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pActiveTrackDict", _s_set_m_pActiveTrackDict);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pTrackSynDict", _s_set_m_pTrackSynDict);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pPot", _s_set_m_pPot);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_fGameOverCountdown", _s_set_m_fGameOverCountdown);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_fResetPotCountdown", _s_set_m_fResetPotCountdown);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_iPotCountdownAddTime", _s_set_m_iPotCountdownAddTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_fInvisibleTime", _s_set_m_fInvisibleTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pFireEffectList", _s_set_m_pFireEffectList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pTeamAList", _s_set_m_pTeamAList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pTeamBList", _s_set_m_pTeamBList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pAllLifeObjectList", _s_set_m_pAllLifeObjectList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pUsableLifeObjectList", _s_set_m_pUsableLifeObjectList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pThreatPosDict", _s_set_m_pThreatPosDict);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pHistoryEliminatePosDict", _s_set_m_pHistoryEliminatePosDict);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pRockWeightDict", _s_set_m_pRockWeightDict);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pPlayer", _s_set_m_pPlayer);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pEggParent", _s_set_m_pEggParent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pTreeParent", _s_set_m_pTreeParent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pMushroomParent", _s_set_m_pMushroomParent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pTrackParent", _s_set_m_pTrackParent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pOthersParent", _s_set_m_pOthersParent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_fClimerStoleHoneyCount", _s_set_m_fClimerStoleHoneyCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pDropWeightDict", _s_set_m_pDropWeightDict);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pDropWeightDataList", _s_set_m_pDropWeightDataList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_pPack", _s_set_m_pPack);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_iMatchTh", _s_set_m_iMatchTh);

            // Closes the instance-side registration; every optional argument is null, so only the
            // functions registered above are passed in.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Only the constructor is supplied on the class side; no static member is registered
            // between this call and EndClassRegister.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// A Lua call such as Match() reaches this callback through the class table's __call
        /// metamethod, which in Lua receives the called table as its first argument. A stack top of
        /// exactly 1 therefore means no arguments were given.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Any argument makes the count larger than 1. For example, Match(5) gives a top of
                // 2, so the branch is skipped and the invalid-arguments error below is raised.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    Match result = new Match();
                    // The new instance is pushed to Lua as the single return value, which is why
                    // the branch returns 1.
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // An exception thrown anywhere in the try becomes a Lua error whose message is the
                // prefix followed by the exception's ToString text, stack trace included, so pcall
                // on the Lua side can catch it.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when no branch matched, which here means the argument count was wrong.
            return LuaAPI.luaL_error(L, "invalid arguments to Match constructor!");
        }

        /// <summary>
        /// Backs match:IsLifeObjectUsable(object, rival). Unlike the overloaded wrappers, it checks
        /// neither the argument count nor the types: slot 2 is taken as the object, slot 3 as the
        /// rival, and any further Lua arguments are never read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsLifeObjectUsable(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is self when Lua uses colon syntax. If it holds an object that is not a
                // Match, the cast throws and the catch turns that into a Lua error before any
                // argument is read.
                Match match = (Match)translator.FastGetCSObj(L, 1);
                // The object comes from slot 2 and the rival from slot 3, so swapping them on the
                // Lua side swaps them in the C# call.
                LifeObject _object = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
                LifeObject _Rival = (LifeObject)translator.GetObject(L, 3, typeof(LifeObject));
                bool result = match.IsLifeObjectUsable(_object, _Rival);
                // The C# bool becomes a Lua boolean, so Lua tests on the result see true or false
                // rather than a number.
                LuaAPI.lua_pushboolean(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Backs match:RefreshUsableLifeObjectList(object [, needCheck]); the stack count includes
        /// self, so the two forms have 3 and 2 slots.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RefreshUsableLifeObjectList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                // lua_gettop counts every slot, including self and any explicit trailing nil, and
                // the branch tests compare against that count.
                int paramCount = LuaAPI.lua_gettop(L);

                // The longer form is tested first and demands a real Lua boolean in slot 3. A
                // trailing nil still counts toward the top, so RefreshUsableLifeObjectList(o, nil)
                // has 3 slots, fails the boolean test, also fails the 2-slot test and ends in the
                // invalid-arguments error.
                if (paramCount == 3 && translator.Assignable<LifeObject>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    LifeObject _object = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
                    // Slot 3 already passed the LUA_TBOOLEAN test, so this reads the flag itself
                    // rather than the truthiness of some other value.
                    bool _needCheck = LuaAPI.lua_toboolean(L, 3);
                    List<LifeObject> result = match.RefreshUsableLifeObjectList(_object, _needCheck);
                    // The returned List<LifeObject> is pushed as the single result, matching the
                    // return of 1.
                    translator.Push(L, result);
                    return 1;
                }
                if (paramCount == 2 && translator.Assignable<LifeObject>(L, 2))
                {
                    LifeObject _object = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
                    // With the flag omitted, false is passed explicitly, so the one-argument Lua
                    // form always behaves like needCheck = false.
                    List<LifeObject> result = match.RefreshUsableLifeObjectList(_object, false);
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Match.RefreshUsableLifeObjectList!");
        }

        /// <summary>
        /// Backs match:GetNearestLifeObject(object [, needCheck]), using the same dispatch as
        /// RefreshUsableLifeObjectList: three slots need a boolean flag, and two slots mean the
        /// flag is false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetNearestLifeObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                int paramCount = LuaAPI.lua_gettop(L);

                // Assignable<LifeObject> is checked before the object is fetched. A wrong-typed
                // slot 2 therefore skips the branch and yields the invalid-arguments message
                // rather than a cast exception.
                if (paramCount == 3 && translator.Assignable<LifeObject>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    LifeObject _object = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
                    bool _needCheck = LuaAPI.lua_toboolean(L, 3);
                    LifeObject result = match.GetNearestLifeObject(_object, _needCheck);
                    // The chosen LifeObject is pushed as the single result.
                    translator.Push(L, result);
                    return 1;
                }
                if (paramCount == 2 && translator.Assignable<LifeObject>(L, 2))
                {
                    LifeObject _object = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
                    // For match:GetNearestLifeObject(o) the top is 2, so this branch runs with
                    // needCheck false.
                    LifeObject result = match.GetNearestLifeObject(_object, false);
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Match.GetNearestLifeObject!");
        }

        /// <summary>
        /// Backs match:GetWeakestLifeObject(object [, needCheck]) with the same two-branch
        /// dispatch. Passing a number as the flag, as in GetWeakestLifeObject(o, 1), matches
        /// neither branch because the type test requires LUA_TBOOLEAN.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetWeakestLifeObject(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                int paramCount = LuaAPI.lua_gettop(L);

                if (paramCount == 3 && translator.Assignable<LifeObject>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    LifeObject _object = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
                    bool _needCheck = LuaAPI.lua_toboolean(L, 3);
                    LifeObject result = match.GetWeakestLifeObject(_object, _needCheck);
                    translator.Push(L, result);
                    return 1;
                }
                if (paramCount == 2 && translator.Assignable<LifeObject>(L, 2))
                {
                    LifeObject _object = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
                    // The value Lua gets for an omitted flag is fixed in this wrapper as false,
                    // the same as in the sibling wrappers.
                    LifeObject result = match.GetWeakestLifeObject(_object, false);
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Match.GetWeakestLifeObject!");
        }

        /// <summary>
        /// Backs match:GetSmartSelectRival(object). Like IsLifeObjectUsable, it reads slot 2
        /// without checking the count or type, and extra Lua arguments are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSmartSelectRival(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                LifeObject _object = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
                LifeObject result = match.GetSmartSelectRival(_object);
                // One LifeObject result is pushed, so the callback returns 1.
                translator.Push(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Backs match:CalculateMushroomEliminate(pos, team, validPosList, warriorList [,
        /// isPlayer]). It returns two values to Lua: the valid-position list and the warrior list
        /// as they stand after the call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalculateMushroomEliminate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                // paramCount includes self, so a Lua call with all five arguments yields 6.
                int paramCount = LuaAPI.lua_gettop(L);

                // Checks run left to right and stop at the first failure. A six-slot call whose
                // isPlayer is not a boolean falls to the five-slot test, fails there on the count,
                // and ends in the invalid-arguments error.
                if (paramCount == 6 && translator.Assignable<Vector2>(L, 2) && translator.Assignable<ETeam>(L, 3) && translator.Assignable<List<Vector2>>(L, 4) && translator.Assignable<List<Vector2>>(L, 5) && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN)
                {
                    Vector2 _pos;
                    // Vector2 is a struct, so _pos is filled through an out parameter rather than
                    // by casting the result of GetObject.
                    translator.Get(L, 2, out _pos);
                    ETeam _team;
                    // The team is read as an ETeam value from slot 3 after Assignable<ETeam>
                    // accepted it.
                    translator.Get<ETeam>(L, 3, out _team);
                    // Both lists are fetched with the exact type List<Vector2>, slot 4 for valid
                    // positions and slot 5 for warriors; only position tells them apart.
                    List<Vector2> _validPosList = (List<Vector2>)translator.GetObject(L, 4, typeof(List<Vector2>));
                    List<Vector2> _warriorList = (List<Vector2>)translator.GetObject(L, 5, typeof(List<Vector2>));
                    bool _isPlayer = LuaAPI.lua_toboolean(L, 6);

                    // Both lists are passed by ref, so the C# method may replace either reference.
                    // The wrapper pushes the variables after the call, so Lua must use the
                    // returned values to see a replacement list rather than relying on the lists
                    // it passed in.
                    match.CalculateMushroomEliminate(_pos, _team, ref _validPosList, ref _warriorList, _isPlayer);
                    translator.Push(L, _validPosList);
                    translator.Push(L, _warriorList);
                    // Two results are returned in order, validPosList then warriorList, as in
                    // local valid, warriors = match:CalculateMushroomEliminate(...).
                    return 2;
                }
                // Five slots means isPlayer was omitted; the same four argument checks apply.
                if (paramCount == 5 && translator.Assignable<Vector2>(L, 2) && translator.Assignable<ETeam>(L, 3) && translator.Assignable<List<Vector2>>(L, 4) && translator.Assignable<List<Vector2>>(L, 5))
                {
                    Vector2 _pos;
                    translator.Get(L, 2, out _pos);
                    ETeam _team;
                    translator.Get<ETeam>(L, 3, out _team);
                    List<Vector2> _validPosList = (List<Vector2>)translator.GetObject(L, 4, typeof(List<Vector2>));
                    List<Vector2> _warriorList = (List<Vector2>)translator.GetObject(L, 5, typeof(List<Vector2>));

                    // The omitted flag becomes false, and the two ref lists are returned just as
                    // in the longer form.
                    match.CalculateMushroomEliminate(_pos, _team, ref _validPosList, ref _warriorList, false);
                    translator.Push(L, _validPosList);
                    translator.Push(L, _warriorList);
                    return 2;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Match.CalculateMushroomEliminate!");
        }

        /// <summary>
        /// Backs match:EliminateDamage(pos, roundHit, roundMiss, team, damage [, isMonst]). It
        /// returns no values to Lua, so any effect happens inside the C# call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_EliminateDamage(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                // Counting self, the full call has seven slots: pos, roundHit, roundMiss, team,
                // damage and isMonst fill slots 2 to 7.
                int paramCount = LuaAPI.lua_gettop(L);

                // Slot 6 must have Lua type number. A numeric string such as "5" has type string
                // and fails this test even though Lua could convert it, which routes the call to
                // the invalid-arguments error.
                if (paramCount == 7 && translator.Assignable<Vector2>(L, 2) && translator.Assignable<List<short>>(L, 3) && translator.Assignable<List<short>>(L, 4) && translator.Assignable<ETeam>(L, 5) && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TBOOLEAN)
                {
                    Vector2 _pos;
                    translator.Get(L, 2, out _pos);
                    // roundHit and roundMiss are both List<short> and are told apart only by
                    // position, slot 3 then slot 4.
                    List<short> _roundHit = (List<short>)translator.GetObject(L, 3, typeof(List<short>));
                    List<short> _roundMiss = (List<short>)translator.GetObject(L, 4, typeof(List<short>));
                    ETeam _team;
                    translator.Get<ETeam>(L, 5, out _team);
                    // The integer is narrowed to short without overflow checking, C#'s default,
                    // which keeps the low 16 bits. For example, 40000 becomes 40000 - 65536 =
                    // -25536, while values from -32768 to 32767 pass through unchanged.
                    short _damage = (short)LuaAPI.xlua_tointeger(L, 6);
                    // Slot 7 already passed the LUA_TBOOLEAN test, so this reads the flag
                    // directly.
                    bool _isMonst = LuaAPI.lua_toboolean(L, 7);

                    // Arguments are handed to EliminateDamage in slot order, with the lists passed
                    // as the objects GetObject returned.
                    match.EliminateDamage(_pos, _roundHit, _roundMiss, _team, _damage, _isMonst);
                    // Returning 0 tells Lua that no result was left on the stack.
                    return 0;
                }
                // Six slots means isMonst was omitted; slot 6 still has to be a number, and the
                // same narrowing to short applies.
                if (paramCount == 6 && translator.Assignable<Vector2>(L, 2) && translator.Assignable<List<short>>(L, 3) && translator.Assignable<List<short>>(L, 4) && translator.Assignable<ETeam>(L, 5) && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER)
                {
                    Vector2 _pos;
                    translator.Get(L, 2, out _pos);
                    List<short> _roundHit = (List<short>)translator.GetObject(L, 3, typeof(List<short>));
                    List<short> _roundMiss = (List<short>)translator.GetObject(L, 4, typeof(List<short>));
                    ETeam _team;
                    translator.Get<ETeam>(L, 5, out _team);
                    short _damage = (short)LuaAPI.xlua_tointeger(L, 6);

                    // isMonst is passed as false for the short form.
                    match.EliminateDamage(_pos, _roundHit, _roundMiss, _team, _damage, false);
                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Match.EliminateDamage!");
        }

        /// <summary>
        /// Getter for ClimerStoleHoneyCount. The setter assigns it a float, and a float widens
        /// exactly into Lua's default double-precision number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ClimerStoleHoneyCount(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, match.ClimerStoleHoneyCount);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // The return of 1 sits after the try, so it runs only when the push finished; an
            // exception takes the catch path instead and reports no value.
            return 1;
        }

        /// <summary>
        /// Pushes m_pTreeList, a List&lt;CTree&gt; according to its setter's cast, as the single
        /// result of match.m_pTreeList.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pTreeList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pTreeList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pEggList, typed List&lt;Egg&gt; according to its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pEggList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pEggList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pItemList, a List&lt;Item&gt; according to its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pItemList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pItemList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pAllSporeProducerList, typed List&lt;SporeProducer&gt; by its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pAllSporeProducerList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pAllSporeProducerList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pHouseList, a List&lt;House&gt; according to its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pHouseList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pHouseList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pRandomPlayerPosList, a List&lt;Vector2&gt; like m_pDropWeightDataList and the
        /// two lists CalculateMushroomEliminate takes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pRandomPlayerPosList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pRandomPlayerPosList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pMushroomDict, which its setter types as Dictionary&lt;Vector2, Mushroom&gt;,
        /// so mushrooms are keyed by a 2D position.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pMushroomDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pMushroomDict);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pMushroomInactiveList, a List&lt;Mushroom&gt; held separately from the
        /// position-keyed m_pMushroomDict.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pMushroomInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pMushroomInactiveList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pLandMineInactiveList. It and m_pAllLandMineList are both List&lt;LandMine&gt;
        /// going by their setters, but they are distinct fields with separate getters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pLandMineInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pLandMineInactiveList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pExplodeInactiveList, a List&lt;Explode&gt; according to its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pExplodeInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pExplodeInactiveList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pPushSmokeInactiveList, a List&lt;PushSmoke&gt; according to its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pPushSmokeInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pPushSmokeInactiveList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pBlackBallInactiveList, a List&lt;BlackBall&gt; like m_pAllBlackBallList.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pBlackBallInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pBlackBallInactiveList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pToyDogInactiveList, a List&lt;ToyDog&gt; like m_pAllToyDogList.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pToyDogInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pToyDogInactiveList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pAllLandMineList, the other List&lt;LandMine&gt; member.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pAllLandMineList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pAllLandMineList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pAllBlackBallList, the second List&lt;BlackBall&gt; member.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pAllBlackBallList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pAllBlackBallList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pAllToyDogList, the second List&lt;ToyDog&gt; member.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pAllToyDogList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pAllToyDogList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pTrackDict. Its setter types it Dictionary&lt;Vector2, Track&gt;, the same type
        /// as m_pActiveTrackDict.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pTrackDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pTrackDict);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pActiveTrackDict, the second Vector2-to-Track dictionary.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pActiveTrackDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pActiveTrackDict);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pTrackSynDict, which maps Vector2 positions to ETeam values according to its
        /// setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pTrackSynDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pTrackSynDict);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pPot, a single Pot object according to its setter rather than a collection.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pPot(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pPot);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_fGameOverCountdown as a Lua number. The setter stores a float, so a value read
        /// back can differ from what Lua wrote in the digits past single precision.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_fGameOverCountdown(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, match.m_fGameOverCountdown);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_fResetPotCountdown as a Lua number, widened from the float the setter stores.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_fResetPotCountdown(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, match.m_fResetPotCountdown);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_iPotCountdownAddTime with xlua_pushinteger, so Lua sees an integer value rather
        /// than a value pushed through lua_pushnumber like the f-prefixed members.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_iPotCountdownAddTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, match.m_iPotCountdownAddTime);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_fInvisibleTime as a Lua number widened from float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_fInvisibleTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, match.m_fInvisibleTime);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pFireEffectList, a List&lt;Fire&gt; according to its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pFireEffectList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pFireEffectList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pTeamAList. The setter types it List&lt;LifeObject&gt;, the same as
        /// m_pTeamBList, m_pAllLifeObjectList and m_pUsableLifeObjectList.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pTeamAList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pTeamAList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pTeamBList, the counterpart list to m_pTeamAList.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pTeamBList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pTeamBList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pAllLifeObjectList, a List&lt;LifeObject&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pAllLifeObjectList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pAllLifeObjectList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the m_pUsableLifeObjectList member. Whether it is the same object that
        /// RefreshUsableLifeObjectList returns is decided inside Match, not here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pUsableLifeObjectList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pUsableLifeObjectList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pThreatPosDict, a Dictionary&lt;Vector2, float&gt; according to its setter;
        /// m_pHistoryEliminatePosDict, m_pRockWeightDict and m_pDropWeightDict share this type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pThreatPosDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pThreatPosDict);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pHistoryEliminatePosDict, another position-to-float dictionary.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pHistoryEliminatePosDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pHistoryEliminatePosDict);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pRockWeightDict, a Dictionary&lt;Vector2, float&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pRockWeightDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pRockWeightDict);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pPlayer, a single LifeObject according to its setter, the same type the
        /// selection methods take and return.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pPlayer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pPlayer);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pEggParent, a UnityEngine Transform according to its setter; the tree,
        /// mushroom, track and others parents are Transforms too.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pEggParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pEggParent);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pTreeParent, a Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pTreeParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pTreeParent);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pMushroomParent, a Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pMushroomParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pMushroomParent);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pTrackParent, a Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pTrackParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pTrackParent);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pOthersParent, a Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pOthersParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pOthersParent);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_fClimerStoleHoneyCount as a Lua number. This entry is registered separately
        /// from ClimerStoleHoneyCount, and this wrapper reads only the field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_fClimerStoleHoneyCount(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, match.m_fClimerStoleHoneyCount);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pDropWeightDict, a Dictionary&lt;Vector2, float&gt; according to its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pDropWeightDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pDropWeightDict);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pDropWeightDataList, a List&lt;Vector2&gt; according to its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pDropWeightDataList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pDropWeightDataList);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_pPack, a CPackage object according to its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_pPack(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                translator.Push(L, match.m_pPack);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes m_iMatchTh through xlua_pushinteger, so Lua receives it as an integer value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_m_iMatchTh(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, match.m_iMatchTh);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Setter for ClimerStoleHoneyCount, where slot 2 holds v from match.ClimerStoleHoneyCount
        /// = v. lua_tonumber converts numeric strings and yields 0 for values it cannot convert, so
        /// assigning nil or a table stores 0 with no error; the double is then narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ClimerStoleHoneyCount(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.ClimerStoleHoneyCount = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Returns 0 because an assignment produces no Lua result.
            return 0;
        }

        /// <summary>
        /// Stores slot 2 into m_pTreeList after casting to List&lt;CTree&gt;. If GetObject hands
        /// back an object of another type, the cast throws before the assignment, so the field
        /// keeps its old value and Lua gets an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pTreeList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pTreeList = (List<CTree>)translator.GetObject(L, 2, typeof(List<CTree>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces the m_pEggList reference with the List&lt;Egg&gt; from slot 2; the field is
        /// reassigned rather than the old list's contents being changed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pEggList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pEggList = (List<Egg>)translator.GetObject(L, 2, typeof(List<Egg>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pItemList with the List&lt;Item&gt; from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pItemList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pItemList = (List<Item>)translator.GetObject(L, 2, typeof(List<Item>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pAllSporeProducerList with a List&lt;SporeProducer&gt; from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pAllSporeProducerList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pAllSporeProducerList = (List<SporeProducer>)translator.GetObject(L, 2, typeof(List<SporeProducer>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pHouseList with a List&lt;House&gt; from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pHouseList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pHouseList = (List<House>)translator.GetObject(L, 2, typeof(List<House>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pRandomPlayerPosList. The cast requires a List&lt;Vector2&gt;, so a Lua value
        /// works here only if GetObject produces that exact type from it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pRandomPlayerPosList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pRandomPlayerPosList = (List<Vector2>)translator.GetObject(L, 2, typeof(List<Vector2>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pMushroomDict. The value must come back from GetObject as a
        /// Dictionary&lt;Vector2, Mushroom&gt;; otherwise the cast throws and the field is left
        /// unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pMushroomDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pMushroomDict = (Dictionary<Vector2, Mushroom>)translator.GetObject(L, 2, typeof(Dictionary<Vector2, Mushroom>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pMushroomInactiveList with a List&lt;Mushroom&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pMushroomInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pMushroomInactiveList = (List<Mushroom>)translator.GetObject(L, 2, typeof(List<Mushroom>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pLandMineInactiveList without touching m_pAllLandMineList, even though both
        /// hold List&lt;LandMine&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pLandMineInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pLandMineInactiveList = (List<LandMine>)translator.GetObject(L, 2, typeof(List<LandMine>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pExplodeInactiveList with a List&lt;Explode&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pExplodeInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pExplodeInactiveList = (List<Explode>)translator.GetObject(L, 2, typeof(List<Explode>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pPushSmokeInactiveList with a List&lt;PushSmoke&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pPushSmokeInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pPushSmokeInactiveList = (List<PushSmoke>)translator.GetObject(L, 2, typeof(List<PushSmoke>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pBlackBallInactiveList with a List&lt;BlackBall&gt;; m_pAllBlackBallList is
        /// set only by its own setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pBlackBallInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pBlackBallInactiveList = (List<BlackBall>)translator.GetObject(L, 2, typeof(List<BlackBall>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pToyDogInactiveList with a List&lt;ToyDog&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pToyDogInactiveList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pToyDogInactiveList = (List<ToyDog>)translator.GetObject(L, 2, typeof(List<ToyDog>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pAllLandMineList with a List&lt;LandMine&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pAllLandMineList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pAllLandMineList = (List<LandMine>)translator.GetObject(L, 2, typeof(List<LandMine>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pAllBlackBallList with a List&lt;BlackBall&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pAllBlackBallList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pAllBlackBallList = (List<BlackBall>)translator.GetObject(L, 2, typeof(List<BlackBall>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pAllToyDogList with a List&lt;ToyDog&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pAllToyDogList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pAllToyDogList = (List<ToyDog>)translator.GetObject(L, 2, typeof(List<ToyDog>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pTrackDict with a Dictionary&lt;Vector2, Track&gt;; m_pActiveTrackDict is a
        /// separate field and keeps its own reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pTrackDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pTrackDict = (Dictionary<Vector2, Track>)translator.GetObject(L, 2, typeof(Dictionary<Vector2, Track>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pActiveTrackDict with a Dictionary&lt;Vector2, Track&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pActiveTrackDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pActiveTrackDict = (Dictionary<Vector2, Track>)translator.GetObject(L, 2, typeof(Dictionary<Vector2, Track>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pTrackSynDict with a Dictionary&lt;Vector2, ETeam&gt;. A
        /// Dictionary&lt;Vector2, int&gt; would not pass the cast, since generic types do not
        /// convert by their type arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pTrackSynDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pTrackSynDict = (Dictionary<Vector2, ETeam>)translator.GetObject(L, 2, typeof(Dictionary<Vector2, ETeam>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pPot with the Pot in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pPot(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pPot = (Pot)translator.GetObject(L, 2, typeof(Pot));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Stores slot 2 into m_fGameOverCountdown through lua_tonumber and a float cast. For
        /// example, 0.1 is stored as the nearest float, about 0.100000001, which is what the getter
        /// later returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_fGameOverCountdown(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_fGameOverCountdown = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Stores m_fResetPotCountdown the same way, with 0 for any value lua_tonumber cannot
        /// convert.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_fResetPotCountdown(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_fResetPotCountdown = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Stores m_iPotCountdownAddTime from xlua_tointeger with no float step, unlike the
        /// f-prefixed setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_iPotCountdownAddTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_iPotCountdownAddTime = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Stores m_fInvisibleTime narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_fInvisibleTime(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_fInvisibleTime = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pFireEffectList with a List&lt;Fire&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pFireEffectList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pFireEffectList = (List<Fire>)translator.GetObject(L, 2, typeof(List<Fire>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pTeamAList with a List&lt;LifeObject&gt;. A list typed with a subclass of
        /// LifeObject would fail the cast, since List&lt;T&gt; is not covariant.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pTeamAList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pTeamAList = (List<LifeObject>)translator.GetObject(L, 2, typeof(List<LifeObject>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pTeamBList with a List&lt;LifeObject&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pTeamBList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pTeamBList = (List<LifeObject>)translator.GetObject(L, 2, typeof(List<LifeObject>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pAllLifeObjectList with a List&lt;LifeObject&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pAllLifeObjectList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pAllLifeObjectList = (List<LifeObject>)translator.GetObject(L, 2, typeof(List<LifeObject>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pUsableLifeObjectList with a List&lt;LifeObject&gt; supplied by Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pUsableLifeObjectList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pUsableLifeObjectList = (List<LifeObject>)translator.GetObject(L, 2, typeof(List<LifeObject>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pThreatPosDict with a Dictionary&lt;Vector2, float&gt;; a
        /// Dictionary&lt;Vector2, double&gt; would not pass the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pThreatPosDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pThreatPosDict = (Dictionary<Vector2, float>)translator.GetObject(L, 2, typeof(Dictionary<Vector2, float>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pHistoryEliminatePosDict with a Dictionary&lt;Vector2, float&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pHistoryEliminatePosDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pHistoryEliminatePosDict = (Dictionary<Vector2, float>)translator.GetObject(L, 2, typeof(Dictionary<Vector2, float>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pRockWeightDict with a Dictionary&lt;Vector2, float&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pRockWeightDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pRockWeightDict = (Dictionary<Vector2, float>)translator.GetObject(L, 2, typeof(Dictionary<Vector2, float>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pPlayer with the LifeObject in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pPlayer(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pPlayer = (LifeObject)translator.GetObject(L, 2, typeof(LifeObject));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pEggParent with the Transform in slot 2. Only the field is assigned; this
        /// wrapper moves nothing in the scene hierarchy.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pEggParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pEggParent = (Transform)translator.GetObject(L, 2, typeof(Transform));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pTreeParent with a Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pTreeParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pTreeParent = (Transform)translator.GetObject(L, 2, typeof(Transform));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pMushroomParent with a Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pMushroomParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pMushroomParent = (Transform)translator.GetObject(L, 2, typeof(Transform));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pTrackParent with a Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pTrackParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pTrackParent = (Transform)translator.GetObject(L, 2, typeof(Transform));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pOthersParent with a Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pOthersParent(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pOthersParent = (Transform)translator.GetObject(L, 2, typeof(Transform));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Writes m_fClimerStoleHoneyCount directly, narrowed to float. The ClimerStoleHoneyCount
        /// entry has its own setter, and this one does not go through it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_fClimerStoleHoneyCount(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_fClimerStoleHoneyCount = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pDropWeightDict with a Dictionary&lt;Vector2, float&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pDropWeightDict(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pDropWeightDict = (Dictionary<Vector2, float>)translator.GetObject(L, 2, typeof(Dictionary<Vector2, float>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pDropWeightDataList with a List&lt;Vector2&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pDropWeightDataList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pDropWeightDataList = (List<Vector2>)translator.GetObject(L, 2, typeof(List<Vector2>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_pPack with the CPackage in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_pPack(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_pPack = (CPackage)translator.GetObject(L, 2, typeof(CPackage));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        /// <summary>
        /// Stores m_iMatchTh from xlua_tointeger, like the other i-prefixed setter, with no float
        /// step.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_m_iMatchTh(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Match match = (Match)translator.FastGetCSObj(L, 1);
                match.m_iMatchTh = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
