/*
 * Condition that succeeds when the agent is within GameConst.Tolerance of the shared position.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class IsAtPosition : BaseConditional
{
    [SharedRequired]
    public SharedVector3 position;

    public override TaskStatus OnUpdate()
    {
        // Squared length avoids a square root, so the tolerance is squared as well to compare like
        // with like.
        if (Vector3.SqrMagnitude(position.Value - m_pLifeObject.m_pTransform.position) < GameConst.Tolerance * GameConst.Tolerance)
        {
            return TaskStatus.Success;
        }

        return TaskStatus.Failure;
    }
}
