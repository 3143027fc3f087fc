/*
 * Condition that consumes the unit's m_bOtherDropped flag: the flag is cleared on read, and the
 * task succeeds with a 1 in GameConst.AIChangeDrop chance, so each drop gives at most one success.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Random = System.Random;
using XLua;

/// <summary>
/// 是否它人丢了道具
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class IsLifeObjectDropped : BaseConditional
{
    public IsLifeObjectDropped()
    {

    }

    public override TaskStatus OnUpdate()
    {
        if (m_pLifeObject.m_bOtherDropped)
        {
            m_pLifeObject.m_bOtherDropped = false;
            if (UnityEngine.Random.Range(0, GameConst.AIChangeDrop) == 0)
            {
                return TaskStatus.Success;
            }
        }
        return TaskStatus.Failure;
    }
}
