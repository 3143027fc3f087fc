/*
 * Condition that succeeds when the unit's current state string equals the name of
 * EAnimatorState.InTree, and fails for any other state.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Random = System.Random;
using XLua;

/// <summary>
/// 是否处于树中
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class IsSelfInTree : BaseConditional
{
    public IsSelfInTree()
    {

    }

    public override TaskStatus OnUpdate()
    {
        if (m_pLifeObject.m_sCurrentState== EAnimatorState.InTree.ToString())
        {
            return TaskStatus.Success;
        }
        return TaskStatus.Failure;
    }
}
