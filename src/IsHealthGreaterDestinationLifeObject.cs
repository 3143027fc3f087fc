/*
 * Condition comparing the health fractions, current over initial, of this unit and its AI
 * destination unit. It succeeds only when the target's fraction is strictly lower, for example 0.5
 * against its own 0.8. Equal fractions or no target give Failure.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;
using Random = System.Random;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class IsHealthGreaterDestinationLifeObject : BaseConditional
{
	public IsHealthGreaterDestinationLifeObject()
    {

    }

    public override TaskStatus OnUpdate()
    {
        LifeObject pDestinationLifeObject = m_pLifeObject.m_pAIDestinationLifeObject;
        if (pDestinationLifeObject == null)
            return TaskStatus.Failure;
        float otherRate = pDestinationLifeObject.m_pCurrentData.Health / pDestinationLifeObject.m_pInitialData.m_fHealth;
        float selfRate = m_pLifeObject.m_pCurrentData.Health/ m_pLifeObject.m_pInitialData.m_fHealth;
        if (otherRate < selfRate)
        {
            return TaskStatus.Success;
        }
        else
        {
            return TaskStatus.Failure;
        }
    }
}
