/*
 * Condition that succeeds when the agent's AI drop position lies strictly between the two distance
 * bounds, comparing squared values.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class IsDistanceFromDropPosition : GreaterLessConditional
{
    public override TaskStatus OnUpdate()
    {
        float distance = Vector3.SqrMagnitude(m_pLifeObject.m_vAIDropPosition - m_pLifeObject.m_pTransform.position);

        // Both bounds are exclusive, so a distance exactly equal to either one fails.
        if (distance > DistanceGreater.Value * DistanceGreater.Value && distance < DistanceLess.Value * DistanceLess.Value)
        {
            return TaskStatus.Success;
        }

        return TaskStatus.Failure;
    }
}
