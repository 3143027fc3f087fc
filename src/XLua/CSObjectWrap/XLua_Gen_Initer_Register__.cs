/*
 * Tells xLua which generated wrapper belongs to each game type (AI behaviour-tree tasks, skills,
 * helpers and UI panels). The static constructor hands wrapInit0 to LuaEnv, and LuaEnv later calls
 * it with an environment and that environment's ObjectTranslator. For each listed type, wrapInit0
 * pairs the type with its wrap class's __Register method. The translator only stores that pairing
 * at this point, and a type's Lua bindings are built later, when Lua first touches it.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// None of this registration takes place until this class's static constructor has run, and C#
    /// runs it on the type's first use.
    /// </summary>
    public class XLua_Gen_Initer_Register__
    {
        /// <summary>
        /// Takes the LuaEnv and its translator as its two arguments, the shape LuaEnv.AddIniter
        /// expects. It uses only the translator.
        /// </summary>
        static void wrapInit0(LuaEnv luaenv, ObjectTranslator translator)
        {
            // DelayWrapLoader records the loader without calling it, so a wrap's __Register stays
            // uncalled until Lua first asks for that type. The order of these lines therefore does
            // not set the order in which bindings are built.
            translator.DelayWrapLoader(typeof(AILevelConvertToValue), AILevelConvertToValueWrap.__Register);
            translator.DelayWrapLoader(typeof(BaseAction), BaseActionWrap.__Register);
            // Types in the BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject namespace are
            // written in full, and their wrap class name is that full name with the dots removed
            // plus "Wrap". Unqualified types such as Grow resolve through the normal C# lookup for
            // this file.
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet), BehaviorDesignerRuntimeTasksBasicUnityGameObjectGameObjectListGetWrap.__Register);
            translator.DelayWrapLoader(typeof(Grow), GrowWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.RandomInt), BehaviorDesignerRuntimeTasksBasicUnityGameObjectRandomIntWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillA), SkillAWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillB), SkillBWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillBackFist), SkillBackFistWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillBlackBall), SkillBlackBallWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillBurrow), SkillBurrowWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillC), SkillCWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillDetonate), SkillDetonateWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillEatMushroom), SkillEatMushroomWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillFly), SkillFlyWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillGale), SkillGaleWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillGoBallistic), SkillGoBallisticWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillGrenade), SkillGrenadeWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillPassMushroom), SkillPassMushroomWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillStorageFist), SkillStorageFistWrap.__Register);
            translator.DelayWrapLoader(typeof(SkillSummon), SkillSummonWrap.__Register);
            translator.DelayWrapLoader(typeof(Stop), StopWrap.__Register);
            translator.DelayWrapLoader(typeof(Success), SuccessWrap.__Register);
            // WaitByAILevel is the last action-style task in this group. From here on come the
            // conditional tasks, led by BaseConditional.
            translator.DelayWrapLoader(typeof(WaitByAILevel), WaitByAILevelWrap.__Register);
            translator.DelayWrapLoader(typeof(BaseConditional), BaseConditionalWrap.__Register);
            translator.DelayWrapLoader(typeof(GreaterLessConditional), GreaterLessConditionalWrap.__Register);
            translator.DelayWrapLoader(typeof(IsAtPosition), IsAtPositionWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsBeAttacked), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsBeAttackedWrap.__Register);
            translator.DelayWrapLoader(typeof(IsBoltComing), IsBoltComingWrap.__Register);
            translator.DelayWrapLoader(typeof(IsDeath), IsDeathWrap.__Register);
            translator.DelayWrapLoader(typeof(IsDistanceFromDestinationLifeObject), IsDistanceFromDestinationLifeObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(IsDistanceFromDropPosition), IsDistanceFromDropPositionWrap.__Register);
            translator.DelayWrapLoader(typeof(IsDistanceFromLifeObject), IsDistanceFromLifeObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(IsDistanceInAttackRange), IsDistanceInAttackRangeWrap.__Register);
            translator.DelayWrapLoader(typeof(IsDropPositionValid), IsDropPositionValidWrap.__Register);
            translator.DelayWrapLoader(typeof(IsHealthGreaterDestinationLifeObject), IsHealthGreaterDestinationLifeObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillA), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsInCDSkillAWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillB), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsInCDSkillBWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillC), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsInCDSkillCWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsRivalMoveAwayWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsRivalRemoteAttackWrap.__Register);
            // Adding a type means adding one line here with a matching wrap class, so that both
            // names resolve. A missing wrap class is a compile error, not a Lua runtime failure.
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave), BehaviorDesignerRuntimeTasksBasicUnityGameObjectSuccessAffectByBraveWrap.__Register);
            // Base classes such as BaseObject are listed separately from their subclasses. A wrap
            // for a derived type does not by itself expose members declared on a base type unless
            // that base also has an entry.
            translator.DelayWrapLoader(typeof(BaseObject), BaseObjectWrap.__Register);
            // Static helper types such as Formula and Utility get an entry too, so Lua can reach
            // them by type even though no instance is passed from C#.
            translator.DelayWrapLoader(typeof(Formula), FormulaWrap.__Register);
            translator.DelayWrapLoader(typeof(Utility), UtilityWrap.__Register);
            translator.DelayWrapLoader(typeof(Match), MatchWrap.__Register);
            translator.DelayWrapLoader(typeof(SDK), SDKWrap.__Register);
            translator.DelayWrapLoader(typeof(SerializeTool), SerializeToolWrap.__Register);
            translator.DelayWrapLoader(typeof(Explode), ExplodeWrap.__Register);
            translator.DelayWrapLoader(typeof(Fire), FireWrap.__Register);
            translator.DelayWrapLoader(typeof(Egg), EggWrap.__Register);
            translator.DelayWrapLoader(typeof(Exp), ExpWrap.__Register);
            translator.DelayWrapLoader(typeof(SporeProducer), SporeProducerWrap.__Register);
            translator.DelayWrapLoader(typeof(InGamePanel), InGamePanelWrap.__Register);
            translator.DelayWrapLoader(typeof(RTManager), RTManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(Grenade), GrenadeWrap.__Register);
            translator.DelayWrapLoader(typeof(GuidePanel), GuidePanelWrap.__Register);
            // Panel types are registered the same way as gameplay types, and nothing in this list
            // groups or orders them by kind.
            translator.DelayWrapLoader(typeof(ShopPanel), ShopPanelWrap.__Register);
        }

        /// <summary>
        /// The static constructor runs once per application domain, so wrapInit0 is handed to
        /// LuaEnv once even when several environments are created.
        /// </summary>
        static XLua_Gen_Initer_Register__()
        {
            // AddIniter stores wrapInit0 with LuaEnv instead of running it now, which is why
            // registration needs a live LuaEnv and its translator to happen at all.
            LuaEnv.AddIniter(wrapInit0);
        }
    }
}
