/*
 * Chooses a tree as the AI's destination, recomputing only after a think interval that depends on
 * AI level and otherwise re-aiming at the cached tree. A new choice sorts Match's shared tree list
 * in place so that live, unoccupied trees come first, ordered by squared distance to self over
 * squared distance to the nearest rival. It then takes the head of the list. If the head is dead
 * or occupied, the cache is cleared and the destination is left as it was.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using System;
using BehaviorDesigner.Runtime;
using XLua;

namespace BehaviorDesigner.Runtime.Tasks
{
    [Serializable]
    [LuaCallCSharp]
    [Hotfix]
    public class MathTree : BaseAction
    {
        private CTree m_pDestinationTree;
        protected float m_fThinkTime;
        public MathTree()
            : base()
        {
        }
        public override void OnStart()
        {
            base.OnStart();
            // At AILevel 1 the interval is 0, so every start recomputes. Within the interval the
            // cached tree, if there is one, is reused.
            if (Time.time - m_fThinkTime < Mathf.Lerp(GameConst.WeakestAIThinkTime, 0, m_pLifeObject.AILevel))
            {
                if(m_pDestinationTree != null)
                {
                    m_pLifeObject.m_vAIDestination = m_pDestinationTree.m_pTransform.position;
                }
                return;
            }
            m_fThinkTime = Time.time;
            Vector3 vSelfPos = Utility.GetXZPostion(m_pLifeObject.m_pTransform);
            // This uses the rival's full position instead of its XZ projection. Without a rival,
            // every tree's squared distance to it counts as 1, so the nearest tree comes first.
            LifeObject pNearestLifeObject = Match.Instance.GetNearestLifeObject(m_pLifeObject, false);
            Vector3 vWalkerPos = pNearestLifeObject == null ? Vector3.zero : pNearestLifeObject.m_pTransform.position;
            Match.Instance.m_pTreeList.Sort(delegate (CTree x, CTree y)
            {
                if (x == y)
                {
                    return 0;
                }
                // Dead and occupied trees sort after the live ones, and two such trees tie.
                if(x.m_fHealth <= 0)
                {
                    return y.m_fHealth <= 0 ? 0 : 1;
                }
                if(y.m_fHealth <= 0)
                {
                    return -1;
                }
                // Occupancy is checked against this AI's id, and occupied trees sort after free
                // ones.
                if (x.IsOccupied(m_pLifeObject.m_iId))
                {
                    return y.IsOccupied(m_pLifeObject.m_iId) ? 0 : 1;
                }
                if (y.IsOccupied(m_pLifeObject.m_iId))
                {
                    return -1;
                }
                if (x.IsOccupied(m_pLifeObject.m_iId))
                {
                    return 1;
                }
                if (y.IsOccupied(m_pLifeObject.m_iId))
                {
                    return -1;
                }
                // A tree 4 from self and 16 from the rival scores 0.25 and sorts before a tree
                // scoring 1.
                float fWeightX = Vector3.SqrMagnitude(Utility.GetXZPostion(x.m_pTransform) - vSelfPos) / (pNearestLifeObject == null ? 1 : Vector3.SqrMagnitude(Utility.GetXZPostion(x.m_pTransform) - vWalkerPos));
                float fWeightY = Vector3.SqrMagnitude(Utility.GetXZPostion(y.m_pTransform) - vSelfPos) / (pNearestLifeObject == null ? 1 : Vector3.SqrMagnitude(Utility.GetXZPostion(y.m_pTransform) - vWalkerPos));
                return fWeightX.CompareTo(fWeightY);
            }
            );
            // Index 0 is dead or occupied only when every tree is; then no tree is taken.
            if (Match.Instance.m_pTreeList[0].m_fHealth <= 0 || Match.Instance.m_pTreeList[0].IsOccupied(m_pLifeObject.m_iId))
            {
                m_pDestinationTree = null;
                return;
            }
            // Cached so that starts within the think interval re-aim at this tree.
            m_pDestinationTree = Match.Instance.m_pTreeList[0];
            m_pLifeObject.m_vAIDestination = Match.Instance.m_pTreeList[0].m_pTransform.position;
        }
    }
}
