using System;
using System.Collections.Generic;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds the generated registration table that ties each C# type to its wrap class and each
    /// interface to its bridge factory. Adding a type here without its matching wrap class, or the
    /// reverse, breaks the build rather than failing at run time, since every entry names the wrap
    /// method directly.
    /// </summary>
    public class XLua_Gen_Initer_Register__
    {
        /// <summary>
        /// Called once per LuaEnv with that environment's translator. Nothing is registered into
        /// Lua here: DelayWrapLoader only records a loader, and the wrap's __Register runs the
        /// first time a script touches that type. Startup cost therefore grows with the number of
        /// entries only, not with how many members each type has.
        /// </summary>
        static void wrapInit0(LuaEnv luaenv, ObjectTranslator translator)
        {
            // Order of entries carries no meaning, because each loader is looked up by type when
            // needed. A type listed twice would just record a second loader for the same key, so
            // keep each type to a single entry.
            translator.DelayWrapLoader(typeof(LuaBehaviour), LuaBehaviourWrap.__Register);
            translator.DelayWrapLoader(typeof(XLuaTest.Pedding), XLuaTestPeddingWrap.__Register);
            translator.DelayWrapLoader(typeof(XLuaTest.MyStruct), XLuaTestMyStructWrap.__Register);
            translator.DelayWrapLoader(typeof(XLuaTest.MyEnum), XLuaTestMyEnumWrap.__Register);
            translator.DelayWrapLoader(typeof(XLuaTest.NoGc), XLuaTestNoGcWrap.__Register);
            translator.DelayWrapLoader(typeof(Coroutine_Runner), Coroutine_RunnerWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.WaitForSeconds), UnityEngineWaitForSecondsWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.WWW), UnityEngineWWWWrap.__Register);
            translator.DelayWrapLoader(typeof(Foo1Parent), Foo1ParentWrap.__Register);
            translator.DelayWrapLoader(typeof(Foo2Parent), Foo2ParentWrap.__Register);
            translator.DelayWrapLoader(typeof(Foo1Child), Foo1ChildWrap.__Register);
            translator.DelayWrapLoader(typeof(Foo2Child), Foo2ChildWrap.__Register);
            translator.DelayWrapLoader(typeof(Foo), FooWrap.__Register);
            translator.DelayWrapLoader(typeof(FooExtension), FooExtensionWrap.__Register);
            // System.Object gets its own wrap so members common to every object can be reached
            // from script even for types that have no entry of their own.
            translator.DelayWrapLoader(typeof(object), SystemObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Object), UnityEngineObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Vector2), UnityEngineVector2Wrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Vector3), UnityEngineVector3Wrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Vector4), UnityEngineVector4Wrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Quaternion), UnityEngineQuaternionWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Color), UnityEngineColorWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Ray), UnityEngineRayWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Bounds), UnityEngineBoundsWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Ray2D), UnityEngineRay2DWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Time), UnityEngineTimeWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.GameObject), UnityEngineGameObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Component), UnityEngineComponentWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Behaviour), UnityEngineBehaviourWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Transform), UnityEngineTransformWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Resources), UnityEngineResourcesWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.TextAsset), UnityEngineTextAssetWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Keyframe), UnityEngineKeyframeWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.AnimationCurve), UnityEngineAnimationCurveWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.AnimationClip), UnityEngineAnimationClipWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.MonoBehaviour), UnityEngineMonoBehaviourWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.ParticleSystem), UnityEngineParticleSystemWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.SkinnedMeshRenderer), UnityEngineSkinnedMeshRendererWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Renderer), UnityEngineRendererWrap.__Register);
            // A generic type needs one entry per closed form. Only List<int> is reachable through
            // this wrap; a script that uses List<string> or any other element type gets no
            // generated wrap from this table.
            translator.DelayWrapLoader(typeof(System.Collections.Generic.List<int>), SystemCollectionsGenericList_1_SystemInt32_Wrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Debug), UnityEngineDebugWrap.__Register);
            translator.DelayWrapLoader(typeof(Tutorial.BaseClass), TutorialBaseClassWrap.__Register);
            translator.DelayWrapLoader(typeof(Tutorial.TestEnum), TutorialTestEnumWrap.__Register);
            translator.DelayWrapLoader(typeof(Tutorial.DrivenClass), TutorialDrivenClassWrap.__Register);
            // Nested types are keyed by their full nested type, so the inner enum needs its own
            // entry apart from its outer class.
            translator.DelayWrapLoader(typeof(Tutorial.DrivenClass.TestEnumInner), TutorialDrivenClassTestEnumInnerWrap.__Register);
            translator.DelayWrapLoader(typeof(Tutorial.Calc), TutorialCalcWrap.__Register);
            translator.DelayWrapLoader(typeof(Tutorial.DrivenClassExtensions), TutorialDrivenClassExtensionsWrap.__Register);
            translator.DelayWrapLoader(typeof(AILevelConvertToValue), AILevelConvertToValueWrap.__Register);
            translator.DelayWrapLoader(typeof(BaseAction), BaseActionWrap.__Register);
            translator.DelayWrapLoader(typeof(DodgeBolt), DodgeBoltWrap.__Register);
            // Behaviour tasks are keyed by their exact namespace-qualified type. Moving a task
            // class into or out of this namespace changes the typeof key, so this table must be
            // regenerated along with the move.
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.GameObjectListGet), BehaviorDesignerRuntimeTasksBasicUnityGameObjectGameObjectListGetWrap.__Register);
            translator.DelayWrapLoader(typeof(Grow), GrowWrap.__Register);
            translator.DelayWrapLoader(typeof(IsUselessMushroom), IsUselessMushroomWrap.__Register);
            translator.DelayWrapLoader(typeof(MathDropPosition), MathDropPositionWrap.__Register);
            translator.DelayWrapLoader(typeof(MathFood), MathFoodWrap.__Register);
            translator.DelayWrapLoader(typeof(MathToyDogPosition), MathToyDogPositionWrap.__Register);
            translator.DelayWrapLoader(typeof(MathTree), MathTreeWrap.__Register);
            translator.DelayWrapLoader(typeof(MoveAction), MoveActionWrap.__Register);
            translator.DelayWrapLoader(typeof(MoveToCover), MoveToCoverWrap.__Register);
            translator.DelayWrapLoader(typeof(MoveToDestPos), MoveToDestPosWrap.__Register);
            translator.DelayWrapLoader(typeof(MoveToHostileRival), MoveToHostileRivalWrap.__Register);
            translator.DelayWrapLoader(typeof(MoveToNearestLifeObject), MoveToNearestLifeObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(MoveToSmartSelectRival), MoveToSmartSelectRivalWrap.__Register);
            translator.DelayWrapLoader(typeof(MoveToWeakestLifeObject), MoveToWeakestLifeObjectWrap.__Register);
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
            translator.DelayWrapLoader(typeof(WaitByAILevel), WaitByAILevelWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.RandomPrioritySelector), BehaviorDesignerRuntimeTasksRandomPrioritySelectorWrap.__Register);
            translator.DelayWrapLoader(typeof(BaseConditional), BaseConditionalWrap.__Register);
            translator.DelayWrapLoader(typeof(CanDrop), CanDropWrap.__Register);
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
            translator.DelayWrapLoader(typeof(IsHealthGreater), IsHealthGreaterWrap.__Register);
            translator.DelayWrapLoader(typeof(IsHealthGreaterDestinationLifeObject), IsHealthGreaterDestinationLifeObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillA), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsInCDSkillAWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillB), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsInCDSkillBWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsInCDSkillC), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsInCDSkillCWrap.__Register);
            translator.DelayWrapLoader(typeof(IsLifeObjectDropped), IsLifeObjectDroppedWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalMoveAway), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsRivalMoveAwayWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.IsRivalRemoteAttack), BehaviorDesignerRuntimeTasksBasicUnityGameObjectIsRivalRemoteAttackWrap.__Register);
            translator.DelayWrapLoader(typeof(IsSelfInTree), IsSelfInTreeWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByBrave), BehaviorDesignerRuntimeTasksBasicUnityGameObjectSuccessAffectByBraveWrap.__Register);
            translator.DelayWrapLoader(typeof(BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject.SuccessAffectByLevel), BehaviorDesignerRuntimeTasksBasicUnityGameObjectSuccessAffectByLevelWrap.__Register);
            // Base classes such as BaseObject and LifeObject are listed separately from their
            // subclasses. A wrap for a derived type does not by itself expose members declared on
            // a base type unless that base also has an entry.
            translator.DelayWrapLoader(typeof(BaseObject), BaseObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(LifeObject), LifeObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(Formula), FormulaWrap.__Register);
            translator.DelayWrapLoader(typeof(Utility), UtilityWrap.__Register);
            translator.DelayWrapLoader(typeof(GameConst), GameConstWrap.__Register);
            translator.DelayWrapLoader(typeof(CurrentData), CurrentDataWrap.__Register);
            translator.DelayWrapLoader(typeof(Loading), LoadingWrap.__Register);
            translator.DelayWrapLoader(typeof(Match), MatchWrap.__Register);
            translator.DelayWrapLoader(typeof(SDK), SDKWrap.__Register);
            translator.DelayWrapLoader(typeof(SerializeTool), SerializeToolWrap.__Register);
            translator.DelayWrapLoader(typeof(PlayerData), PlayerDataWrap.__Register);
            translator.DelayWrapLoader(typeof(Translation), TranslationWrap.__Register);
            translator.DelayWrapLoader(typeof(Explode), ExplodeWrap.__Register);
            translator.DelayWrapLoader(typeof(Fire), FireWrap.__Register);
            translator.DelayWrapLoader(typeof(PushSmoke), PushSmokeWrap.__Register);
            translator.DelayWrapLoader(typeof(Coin), CoinWrap.__Register);
            translator.DelayWrapLoader(typeof(CTree), CTreeWrap.__Register);
            translator.DelayWrapLoader(typeof(Egg), EggWrap.__Register);
            translator.DelayWrapLoader(typeof(Exp), ExpWrap.__Register);
            translator.DelayWrapLoader(typeof(House), HouseWrap.__Register);
            translator.DelayWrapLoader(typeof(Mushroom), MushroomWrap.__Register);
            translator.DelayWrapLoader(typeof(SporeProducer), SporeProducerWrap.__Register);
            translator.DelayWrapLoader(typeof(ThrowMushroom), ThrowMushroomWrap.__Register);
            translator.DelayWrapLoader(typeof(Track), TrackWrap.__Register);
            translator.DelayWrapLoader(typeof(CameraManager), CameraManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(InGamePanel), InGamePanelWrap.__Register);
            translator.DelayWrapLoader(typeof(ResourcesManager), ResourcesManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(RTManager), RTManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(CameraFollow), CameraFollowWrap.__Register);
            translator.DelayWrapLoader(typeof(BlackBall), BlackBallWrap.__Register);
            translator.DelayWrapLoader(typeof(Grenade), GrenadeWrap.__Register);
            translator.DelayWrapLoader(typeof(LandMine), LandMineWrap.__Register);
            translator.DelayWrapLoader(typeof(ToyDog), ToyDogWrap.__Register);
            translator.DelayWrapLoader(typeof(Dialog), DialogWrap.__Register);
            translator.DelayWrapLoader(typeof(GuidePanel), GuidePanelWrap.__Register);
            translator.DelayWrapLoader(typeof(HeroItem), HeroItemWrap.__Register);
            translator.DelayWrapLoader(typeof(HeroPanel), HeroPanelWrap.__Register);
            translator.DelayWrapLoader(typeof(UILifeObject), UILifeObjectWrap.__Register);
            translator.DelayWrapLoader(typeof(LoginPanel), LoginPanelWrap.__Register);
            translator.DelayWrapLoader(typeof(MatchResultPanel), MatchResultPanelWrap.__Register);
            translator.DelayWrapLoader(typeof(MatchSettlePanel), MatchSettlePanelWrap.__Register);
            translator.DelayWrapLoader(typeof(ShopPanel), ShopPanelWrap.__Register);
            translator.DelayWrapLoader(typeof(SystemPanel), SystemPanelWrap.__Register);
            translator.DelayWrapLoader(typeof(UIBase), UIBaseWrap.__Register);
            translator.DelayWrapLoader(typeof(UISceneManager), UISceneManagerWrap.__Register);
            // Interface bridges work the other way round: they let a Lua table stand in for a C#
            // interface when C# code asks script for one. Each creator builds the proxy that
            // forwards interface calls into the Lua table. An interface with no bridge entry here
            // cannot be implemented from script through generated code.
            translator.AddInterfaceBridgeCreator(typeof(InvokeLua.ICalc), InvokeLuaICalcBridge.__Create);
            translator.AddInterfaceBridgeCreator(typeof(XLuaTest.IExchanger), XLuaTestIExchangerBridge.__Create);
            // IEnumerator is bridged so a Lua-side iterator can be handed back to C# code that
            // expects an IEnumerator, such as a Unity coroutine started from script.
            translator.AddInterfaceBridgeCreator(typeof(System.Collections.IEnumerator), SystemCollectionsIEnumeratorBridge.__Create);
            translator.AddInterfaceBridgeCreator(typeof(CSCallLua.ItfD), CSCallLuaItfDBridge.__Create);
        }

        /// <summary>
        /// Static constructor: adds wrapInit0 to LuaEnv's list of initialisers exactly once per app
        /// domain, however many environments are later created.
        /// </summary>
        static XLua_Gen_Initer_Register__()
        {
            // Runs when the class is first touched, so every LuaEnv constructed after that point
            // calls wrapInit0 during its own setup; a LuaEnv created before this static
            // constructor runs gets none of these loaders.
            LuaEnv.AddIniter(wrapInit0);
        }
    }
}
