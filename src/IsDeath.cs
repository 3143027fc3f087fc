/*
 * Condition that succeeds when the agent's current animator state string equals the name of the
 * Death state, and fails otherwise.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class IsDeath : BaseConditional
{
    public override TaskStatus OnUpdate()
    {
        if (m_pLifeObject.m_sCurrentState == EAnimatorState.Death.ToString())
        {
            return TaskStatus.Success;
        }
        else
        {
            return TaskStatus.Failure;
        }
    }
}
