/*
 * Chooses a spore producer as the AI's destination. It recomputes at most once every Duration
 * seconds and otherwise re-aims at the cached producer's current position. A new choice sorts
 * Match's shared producer list in place, first by distance and then, when a rival exists, by a
 * ratio of distances, and takes the head of the list.
 */
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;
using UnityEngine;
using System;
using XLua;
namespace BehaviorDesigner.Runtime.Tasks
{
    [Serializable]
    [LuaCallCSharp]
    [Hotfix]
    public class MathFood : BaseAction
    {
        private SporeProducer m_pDestinationFood;

        public SharedFloat Duration;
        protected float m_fThinkTime;
        public MathFood()
            : base()
        {
        }
        public override void OnStart()
        {
            base.OnStart();
            if (Time.time - m_fThinkTime < Duration.Value)
            {
                if(m_pDestinationFood != null)
                {
                    m_pLifeObject.m_vAIDestination = m_pDestinationFood.m_pTransform.position;
                }
                return;
            }
            m_fThinkTime = Time.time;
            Vector3 vSelfPos = Utility.GetXZPostion(m_pLifeObject.m_pTransform);
            // Distances are squared and measured on the XZ plane only, so height does not affect
            // the order.
            Match.Instance.m_pAllSporeProducerList.Sort(delegate (SporeProducer x, SporeProducer y)
            {
                if (x == y)
                {
                    return 0;
                }
                float fSqrDistanceX = Vector3.SqrMagnitude(Utility.GetXZPostion(x.m_pTransform) - vSelfPos);
                float fSqrDistanceY = Vector3.SqrMagnitude(Utility.GetXZPostion(y.m_pTransform) - vSelfPos);
                return fSqrDistanceX.CompareTo(fSqrDistanceY);
            }
            );
            LifeObject pNearestLifeObject = Match.Instance.GetNearestLifeObject(m_pLifeObject, false);
            if(pNearestLifeObject != null)
            {
                Vector3 vWalkerPos = Utility.GetXZPostion(Match.Instance.GetNearestLifeObject(m_pLifeObject, false).m_pTransform);
                // Scores each producer as its squared distance to self over its squared distance
                // to the rival. A producer 4 from self and 16 from the rival scores 0.25 and comes
                // before one at 9 and 9, which scores 1, so producers near self and far from the
                // rival come first.
                Match.Instance.m_pAllSporeProducerList.Sort(delegate (SporeProducer x, SporeProducer y)
                {
                    if (x == y)
                    {
                        return 0;
                    }
                    float fWeightX = Vector3.SqrMagnitude(Utility.GetXZPostion(x.m_pTransform) - vSelfPos) / Vector3.SqrMagnitude(Utility.GetXZPostion(x.m_pTransform) - vWalkerPos);
                    float fWeightY = Vector3.SqrMagnitude(Utility.GetXZPostion(y.m_pTransform) - vSelfPos) / Vector3.SqrMagnitude(Utility.GetXZPostion(y.m_pTransform) - vWalkerPos);
                    return fWeightX.CompareTo(fWeightY);
                }
                );
            }
            // When there is no rival, the nearest producer is chosen.
            m_pDestinationFood = Match.Instance.m_pAllSporeProducerList[0];
            // Index 0 requires a non-empty producer list. The chosen producer is cached for reuse
            // within the next Duration seconds.
            m_pLifeObject.m_vAIDestination = Match.Instance.m_pAllSporeProducerList[0].m_pTransform.position;
        }

    }
}
