/*
 * Sends the unit toward DestinationPos, with the heading turned by a random shake around Angle.
 * OnStart rolls the duration and angle, writes m_vAIDestination and then always reports Success.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class MoveToDestPos : MoveAction {
    public SharedVector3 DestinationPos;

    public override void OnStart()
    {
        m_fDurationTime = Time.time;
        m_fRandomDurationTime = Random.Range(MinRandomDurationTime.Value, MaxRandomDurationTime.Value);
        m_Angle = Angle.Value + Random.Range(-ShakeAngle.Value,ShakeAngle.Value);//随机角度变形
        SetDestination();
        m_eResult = TaskStatus.Success;
    }

    protected override LifeObject SelectLifeObject() {
        return null;
    }

    protected override void SetDestination() {
        // The offset to the target keeps its length and is rotated about the unit's own position,
        // so with m_Angle 0 the destination is exactly DestinationPos.
        m_pLifeObject.m_vAIDestination = m_pLifeObject.m_pTransform.position + Quaternion.Euler(0, m_Angle, 0) * (DestinationPos.Value - m_pLifeObject.m_pTransform.position);
    }
}
