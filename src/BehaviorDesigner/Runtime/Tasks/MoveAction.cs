/*
 * Base behaviour-tree action that steers toward a life object chosen by a subclass through
 * SelectLifeObject. OnStart keeps the current target while the think interval has not passed and
 * the target is still usable. Otherwise it selects anew and fails if nothing is found.
 * SetDestination aims at the target with an angular offset, and OnUpdate reports Running for a
 * random duration before returning the result OnStart set.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using BehaviorDesigner.Runtime;
using System;
using XLua;
namespace BehaviorDesigner.Runtime.Tasks
{
    [Serializable]
    [LuaCallCSharp]
    [Hotfix]
    public abstract class MoveAction : BaseAction
    {
        protected LifeObject m_pDestinationLifeObject;

        public SharedBool Mate;

        public SharedFloat MaxRandomDurationTime = 1;
        public SharedFloat MinRandomDurationTime = 0.5f;

        protected float m_fThinkTime;

        protected float m_fDurationTime;

        protected float m_fRandomDurationTime;

        public SharedFloat Angle = 0;

        protected float m_Angle;
        public SharedFloat ShakeAngle = 10;

        protected MoveAction()
            : base()
        {
        }
        public override void OnStart()
        {
            base.OnStart();
            // Each start rolls a fresh run time between the min and max, even when the target is
            // kept.
            m_fDurationTime = Time.time;
            m_fRandomDurationTime = UnityEngine.Random.Range(MinRandomDurationTime.Value, MaxRandomDurationTime.Value);
            // A kept target reuses the previous m_Angle, so its offset does not jitter between
            // thinks.
            if (m_pDestinationLifeObject != null
               && Time.time - m_fThinkTime < Mathf.Lerp(GameConst.WeakestAIThinkTime, 0, m_pLifeObject.AILevel)
               && Match.Instance.IsLifeObjectUsable(m_pDestinationLifeObject, m_pLifeObject))
            {
                SetDestination();
                m_eResult = TaskStatus.Success;
                return;
            }
            m_fThinkTime = Time.time;
            m_pDestinationLifeObject = SelectLifeObject();

            // Written even when null, so the life object's target is cleared when selection fails.
            m_pLifeObject.m_pAIDestinationLifeObject = m_pDestinationLifeObject;

            if (m_pDestinationLifeObject == null)
            {
                m_eResult = TaskStatus.Failure;
                return;
            }
            // The angle is rolled before SetDestination, so the new target gets the new offset.
            m_Angle = Angle.Value + UnityEngine.Random.Range(-ShakeAngle.Value, ShakeAngle.Value);
            SetDestination();
            m_eResult = TaskStatus.Success;
        }

        protected virtual void SetDestination()
        {
            // Rotates the vector from self to target by m_Angle about the up axis. The destination
            // is as far away as the target but off to one side. With Angle 0 and ShakeAngle 10,
            // the offset lies within plus or minus 10 degrees.
            m_pLifeObject.m_vAIDestination = m_pLifeObject.m_pTransform.position + Quaternion.Euler(0, m_Angle, 0) * (m_pDestinationLifeObject.m_pTransform.position - m_pLifeObject.m_pTransform.position);
        }
        public override TaskStatus OnUpdate()
        {
            if (Time.time - m_fDurationTime < m_fRandomDurationTime)
            {
                return TaskStatus.Running;
            }
            return m_eResult;
        }

        protected abstract LifeObject SelectLifeObject();
    }
}
