/*
 * Condition that succeeds when the unit's current health divided by its initial health is above
 * HealthRate, 0.3 by default. A ratio equal to the threshold fails.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;
using Random = System.Random;

/// <summary>
/// 是否血量大于
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class IsHealthGreater : BaseConditional
{
        public SharedFloat HealthRate = 0.3f;

        public IsHealthGreater()
        {
        }

        public override TaskStatus OnUpdate()
        {
            if (m_pLifeObject.m_pCurrentData.Health / m_pLifeObject.m_pInitialData.m_fHealth> HealthRate.Value)
                return TaskStatus.Success;
            return TaskStatus.Failure;
        }
}
