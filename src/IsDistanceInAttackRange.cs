/*
 * Condition that succeeds when the nearest life object is inside a randomly jittered attack
 * distance and view angle.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class IsDistanceInAttackRange : BaseConditional
{
    public override TaskStatus OnUpdate()
    {
        // Jitter of up to ±2 at AILevel 0, shrinking to ±0.3 at AILevel 1, is added to the attack
        // distance; Lerp clamps the level to 0..1.
        float _distance = (Random.Range(0, 2) == 0 ? 1 : -1) * Random.Range(0.0f, Mathf.Lerp(2.0f, 0.3f, m_pLifeObject.AILevel)) + m_pLifeObject.m_pCurrentData.m_fAttackDistance;
        // Angle jitter shrinks from ±50 to ±10 degrees as AILevel rises.
        float _angle = (Random.Range(0, 2) == 0 ? 1 : -1) * Random.Range(0.0f, Mathf.Lerp(50.0f, 10.0f, m_pLifeObject.AILevel)) + m_pLifeObject.m_pCurrentData.m_fAttackAngle;

        LifeObject _lifeObject = Match.Instance.GetNearestLifeObject(m_pLifeObject, false);

        if (_lifeObject != null)
        {
            Vector3 _direction = _lifeObject.m_pTransform.position - m_pLifeObject.m_pTransform.position;

            // Squared distance is compared with the squared threshold, and the angle is measured
            // from the agent's forward direction.
            if ((Vector3.SqrMagnitude(_direction) < _distance * _distance && Vector3.Angle(m_pLifeObject.m_pTransform.forward, _direction) < _angle))
            {
                return TaskStatus.Success;
            }
        }

        return TaskStatus.Failure;
    }
}
