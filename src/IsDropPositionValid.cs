/*
 * Condition that succeeds when the projected drop position is in RTManager's unused list and the
 * unprojected position has no active track in Match.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class IsDropPositionValid : BaseConditional
{
    public override TaskStatus OnUpdate()
    {
        if (RTManager.Instance.m_pUnusedPosList.Contains(Utility.Projection(m_pLifeObject.m_vAIDropPosition)))
        {
            if (!Match.Instance.m_pActiveTrackDict.ContainsKey(m_pLifeObject.m_vAIDropPosition))
            {
                return TaskStatus.Success;
            }
        }

        return TaskStatus.Failure;
    }
}
