/*
 * Behavior tree condition that tells whether a rival blocks this unit's straight path to its AI
 * drop target, m_vAIDropPosition. It refreshes the match's usable unit list for this unit and
 * skips the units the AI ignores. It succeeds at the first rival that is both closer than the
 * target and near the line toward it.
 */
using System;
using XLua;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Random = System.Random;
namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class IsRivalBetweenDropPosition : BaseConditional
    {
        public IsRivalBetweenDropPosition()
        {

        }

        public override TaskStatus OnUpdate()
        {
            SingletonComponent<Match>.Instance.RefreshUsableLifeObjectList(m_pLifeObject, false);
            if (SingletonComponent<Match>.Instance.m_pUsableLifeObjectList.Count == 0)
            {
                return TaskStatus.Failure;
            }

            for (int i = 0; i < SingletonComponent<Match>.Instance.m_pUsableLifeObjectList.Count; i++)
            {
                LifeObject rival = SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i];
                if (m_pLifeObject.AIIgnore(rival))
                    continue;
                Vector3 toRival = rival.m_pTransform.position - m_pLifeObject.m_pTransform.position;//获取他人的方向向量

                Vector3 toDrop = m_pLifeObject.m_vAIDropPosition - m_pLifeObject.m_pTransform.position;//获取道具位置
                if (Vector3.SqrMagnitude(toRival) < Vector3.SqrMagnitude(toDrop))
                {
                    // With a unit-length direction, the dot product is the rival's distance along
                    // the path. For example, with self at the origin, the target at (5,0,0) and a
                    // rival at (2,0,1): 5 < 25, the dot is 2 and the squared offset is 1, so the
                    // result is Success.
                    toDrop = toDrop.normalized;
                    // Squared distance from the rival to the line toward the item; 2 or less means
                    // the rival stands in the way, about 1.41 units. A rival behind this unit is not.
                    if (Vector3.Dot(toDrop, toRival) > 0 && Vector3.SqrMagnitude(toRival - toDrop * (Vector3.Dot(toDrop, toRival))) <= 2f)
                    {
                        return TaskStatus.Success;
                    }
                    
                }
            }
            return TaskStatus.Failure;
        }
	}
}
