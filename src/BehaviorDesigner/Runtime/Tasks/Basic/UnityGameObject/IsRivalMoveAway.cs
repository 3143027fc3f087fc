/*
 * Condition on the AI destination unit. It fails when there is no such unit, or when the angle
 * between that unit's forward and the direction to this unit is under 90 degrees. It succeeds when
 * the unit faces away.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;
using Random = System.Random;
namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class IsRivalMoveAway : BaseConditional
    {
        public SharedBool NearestLifeObject = true;
        public IsRivalMoveAway()
        {

        }

        public override TaskStatus OnUpdate()
        {
            LifeObject pLifeObject = m_pLifeObject.m_pAIDestinationLifeObject;
            if (pLifeObject==null)
            {
				return TaskStatus.Failure;
			}
            Vector3 toSelf = m_pLifeObject.m_pTransform.position - pLifeObject.m_pTransform.position;
            // Vector3.Angle ranges from 0 to 180, so exactly 90 degrees, facing sideways, already
            // counts as moving away.
            if (Vector3.Angle(pLifeObject.m_pTransform.forward, toSelf) < 90)
            {
				return TaskStatus.Failure;
            }
            else
            {
				return TaskStatus.Success;
			}
        }
	}
}
