/*
 * Moves the unit to a spot just behind one of its own team's mushrooms, on the side facing away
 * from the object GetNearestLifeObject returns. OnStart rolls the duration and a shaken angle,
 * then calls SetDestination, which writes m_vAIDestination or sets the result to Failure when
 * there is no such object or no friendly mushroom.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MoveToCover : MoveAction {
    public override void OnStart()
    {
        m_fDurationTime = Time.time;
        m_fRandomDurationTime = Random.Range(MinRandomDurationTime.Value, MaxRandomDurationTime.Value);
        // Success is set before SetDestination so that either failure branch inside it can
        // overwrite it.
        m_eResult = TaskStatus.Success;
        m_Angle = Angle.Value + Random.Range(-ShakeAngle.Value,ShakeAngle.Value);//随机角度变形
        SetDestination();
    }

    /// <summary>
    /// Returns null; the destination comes from the mushroom search in SetDestination instead.
    /// </summary>
    protected override LifeObject SelectLifeObject() {
        return null;
    }

    protected override void SetDestination() {
        float minValue = float.MaxValue;
        Mushroom nearestMushroom = null;
        Vector2 pos = Utility.Projection(m_pLifeObject.m_pTransform.position);
        var nearestObj = SingletonComponent<Match>.Instance.GetNearestLifeObject(m_pLifeObject, false);
        if (nearestObj == null)
        {
            m_eResult = TaskStatus.Failure;
            return;
        }
        Vector2 nearestObjPos = Utility.Projection(nearestObj.m_pTransform.position);
        foreach (var mushroom in SingletonComponent<Match>.Instance.m_pMushroomDict)
        {
            // Only mushrooms on this unit's team are candidates for cover.
            if (mushroom.Value.m_eTeam != m_pLifeObject.m_eTeam)
                continue;

            float dis1 = Vector2.SqrMagnitude(mushroom.Key - pos);
            // Both squared distances are floored at 0.001, so standing on the mushroom still gives
            // a small nonzero ratio and a mushroom under the enemy does not divide by zero.
            if (dis1 == 0) dis1 = 0.001f;
            float dis2 = Vector2.SqrMagnitude(mushroom.Key - nearestObjPos);
            if (dis2 == 0) dis2 = 0.001f;
            // A low ratio means near to us and far from the enemy; for example 4 / 16 = 0.25 beats
            // 9 / 9 = 1.
            float rate = dis1 / dis2;
            if (rate < minValue)
            {
                minValue = rate;
                nearestMushroom = mushroom.Value;
            }
        }
        if (nearestMushroom != null)
        {
            // The point lies 2 units past the mushroom along the line from the enemy through it,
            // turned by m_Angle degrees about the vertical axis.
            m_pLifeObject.m_vAIDestination = nearestMushroom.m_pTransform.position + Quaternion.Euler(0, m_Angle, 0) * (nearestMushroom.m_pTransform.position - nearestObj.m_pTransform.position).normalized * 2;
        }
        else
        {
            m_eResult = TaskStatus.Failure;
        }

    }
}
