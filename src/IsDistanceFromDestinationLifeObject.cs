/*
 * Condition testing whether the agent's AI destination lies strictly between DistanceGreater and
 * DistanceLess. It fails when no destination is set.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class IsDistanceFromDestinationLifeObject : GreaterLessConditional
{
    public SharedBool Mate;

    public override TaskStatus OnUpdate()
    {
        LifeObject destinationLifeObject = m_pLifeObject.m_pAIDestinationLifeObject;

        if (destinationLifeObject == null)
        {
            return TaskStatus.Failure;
        }

        // Squared distance is compared with squared bounds. With bounds 2 and 5, a gap of 3 gives
        // 9, which is inside 4 to 25.
        float distance = Vector3.SqrMagnitude((destinationLifeObject.m_pTransform.position - m_pLifeObject.m_pTransform.position));

        if (distance > DistanceGreater.Value * DistanceGreater.Value && distance < DistanceLess.Value * DistanceLess.Value)
        {
            return TaskStatus.Success;
        }

        return TaskStatus.Failure;
    }
}
