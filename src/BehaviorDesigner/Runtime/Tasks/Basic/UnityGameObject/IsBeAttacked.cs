/*
 * Condition that succeeds while fewer than two seconds have passed since the agent's recorded hit
 * time, and fails otherwise.
 */
using UnityEngine;
using XLua;

namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
    [LuaCallCSharp(GenFlag.No)]
    [Hotfix]
    public class IsBeAttacked : global::BaseConditional
    {
        public override TaskStatus OnUpdate()
        {
            if (Time.time - m_pLifeObject.m_fBeAttackedTime < 2.0f)
            {
                return TaskStatus.Success;
            }

            return TaskStatus.Failure;
        }
    }
}
