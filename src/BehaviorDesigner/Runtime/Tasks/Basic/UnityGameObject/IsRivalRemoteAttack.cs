/*
 * Condition that picks a rival: the nearest one from Match when NearestLifeObject is true,
 * otherwise the AI destination unit. It succeeds only when that rival's species is Witch or
 * SneakerDinosaurs, and fails when no rival is found.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Random = System.Random;
using XLua;
namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class IsRivalRemoteAttack : BaseConditional
    {
        public SharedBool NearestLifeObject = true;
        public IsRivalRemoteAttack()
        {

        }

        public override TaskStatus OnUpdate()
        {
            LifeObject pLifeObject=null;
            // NearestLifeObject defaults to true, so the nearest-unit lookup is used unless the
            // tree sets it to false.
            if (NearestLifeObject.Value)
            {
				pLifeObject = SingletonComponent<Match>.Instance.GetNearestLifeObject(m_pLifeObject,false);
            }
            else
            {
				pLifeObject = m_pLifeObject.m_pAIDestinationLifeObject;
            }
            if (pLifeObject == null)
            {
				return TaskStatus.Failure;
            }
            if (pLifeObject.m_eSpeciesType == ESpeciesType.Witch ||pLifeObject.m_eSpeciesType == ESpeciesType.SneakerDinosaurs)
            {
                return TaskStatus.Success;
            }
            else
            {
                return TaskStatus.Failure;
            }
        }
	}
}
