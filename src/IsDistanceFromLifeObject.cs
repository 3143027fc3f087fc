/*
 * Condition that succeeds if any usable life object lies strictly between the distance bounds,
 * with the list refreshed from Match using the Mate flag.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class IsDistanceFromLifeObject : GreaterLessConditional
{
    public SharedBool Mate;

    public override TaskStatus OnUpdate()
    {
        // The list lives on Match and is rebuilt here from this agent and the Mate flag before it
        // is read.
        Match.Instance.RefreshUsableLifeObjectList(m_pLifeObject, Mate.Value);

        for (int i = 0; i < Match.Instance.m_pUsableLifeObjectList.Count; ++i)
        {
            // Objects rejected by the agent's AIIgnore are skipped.
            if (m_pLifeObject.AIIgnore(Match.Instance.m_pUsableLifeObjectList[i]))
            {
                continue;
            }

            float distance = Vector3.SqrMagnitude(Match.Instance.m_pUsableLifeObjectList[i].m_pTransform.position - m_pLifeObject.m_pTransform.position);

            if (distance > DistanceGreater.Value * DistanceGreater.Value && distance < DistanceLess.Value * DistanceLess.Value)
            {
                // The first object in range ends the search.
                return TaskStatus.Success;
            }
        }

        return TaskStatus.Failure;
    }
}
