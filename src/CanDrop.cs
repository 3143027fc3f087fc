/*
 * Condition that succeeds exactly when the agent's m_bCanDrop flag is set.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class CanDrop : BaseConditional
{
    public override TaskStatus OnUpdate()
    {
        if (m_pLifeObject.m_bCanDrop)
        {
            return TaskStatus.Success;
        }

        return TaskStatus.Failure;
    }
}
