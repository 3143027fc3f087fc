/*
 * Computes a point one unit from this AI toward which a toy dog it owns should be steered, and
 * writes it to ToyDogPosition. A dog that cannot move takes priority, and the point then lies to
 * one side of that dog's facing. Otherwise the AI finds the eligible life object closest to any of
 * its dogs and aims along the direction from that dog to it. If no such object exists, the task
 * fails.
 */
using BehaviorDesigner.Runtime.Tasks;
using System;
using UnityEngine;
using BehaviorDesigner.Runtime;
using XLua;

namespace BehaviorDesigner.Runtime.Tasks
{
    [Serializable]
    [LuaCallCSharp]
    [Hotfix]
    public class MathToyDogPosition : BaseAction
    {
        private Vector2 m_vTempVector2;

        protected float m_fThinkTime;

        public SharedVector3 ToyDogPosition;
        public MathToyDogPosition()
            : base()
        {
            m_vTempVector2 = Vector2.zero;
        }
        public override void OnStart()
        {
            base.OnStart();
            bool bFind = false;
            // Only dogs whose owner id matches this AI are considered, and the first one that
            // cannot move ends the search.
            for (int i = 0; i < Match.Instance.m_pAllToyDogList.Count; ++i)
            {
                ToyDog pToyDog = Match.Instance.m_pAllToyDogList[i];
                if (pToyDog.m_pOwner.m_iId != m_pLifeObject.m_iId)
                {
                    continue;
                }
                if (!pToyDog.m_bCanMove)
                {
                    // Rotating the dog's forward vector by 90 degrees about the up axis gives a
                    // unit sideways vector, which is then placed at the AI's own position.
                    ToyDogPosition.Value = Quaternion.Euler(0, 90, 0) * pToyDog.m_pTransform.forward + m_pLifeObject.m_pTransform.position;
                    bool bAheadBlocked = Utility.IsOutBoundsOrRock(Utility.GetCellPostion(m_pLifeObject.m_pTransform.position) + Utility.GetCellPostion(m_pLifeObject.m_pTransform.forward));
                    // The other side is used when the first side's cell, or the cell directly
                    // ahead of the AI, is out of bounds or rock.
                    if (Utility.IsOutBoundsOrRock(Utility.GetCellPostion(ToyDogPosition.Value)) || bAheadBlocked)
                    {
                        ToyDogPosition.Value = Quaternion.Euler(0, -90, 0) * pToyDog.m_pTransform.forward + m_pLifeObject.m_pTransform.position;
                    }
                    m_eResult = TaskStatus.Success;
                    bFind = true;
                    break;
                }
            }
            if (!bFind)
            {
                float fMinSqrDistance = float.MaxValue;
                LifeObject pNearestLifeObject = null;
                ToyDog pNearestToyDog = null;
                for (int i = 0; i < Match.Instance.m_pAllToyDogList.Count; ++i)
                {
                    ToyDog pToyDog = Match.Instance.m_pAllToyDogList[i];
                    if (pToyDog.m_pOwner.m_iId != m_pLifeObject.m_iId)
                    {
                        continue;
                    }
                    // The usable list is refreshed for each owned dog before it is scanned.
                    Match.Instance.RefreshUsableLifeObjectList(m_pLifeObject, false);
                    for (int j = 0; j < Match.Instance.m_pUsableLifeObjectList.Count; ++j)
                    {
                        LifeObject pLifeObject = Match.Instance.m_pUsableLifeObjectList[j];
                        // Only life objects with id 1 that the AI does not ignore are candidates.
                        if (pLifeObject.m_iId != 1)
                        {
                            continue;
                        }
                        if (m_pLifeObject.AIIgnore(pLifeObject))
                        {
                            continue;
                        }
                        float fSqrDis = Vector3.SqrMagnitude(pLifeObject.m_pTransform.position - pToyDog.m_pTransform.position);
                        if (fSqrDis < fMinSqrDistance)
                        {
                            fMinSqrDistance = fSqrDis;
                            pNearestLifeObject = pLifeObject;
                            pNearestToyDog = pToyDog;
                        }
                    }
                }
                if (pNearestLifeObject != null)
                {
                    Vector3 vCurVector = pNearestLifeObject.m_pTransform.position - pNearestToyDog.m_pTransform.position;
                    Vector3 vForwardVector = pNearestToyDog.m_pTransform.forward;
                    // FromToRotation turns the dog's unit forward vector onto the dog-to-target
                    // direction. The result is therefore the AI's position plus one unit along
                    // that direction.
                    ToyDogPosition.Value = Quaternion.FromToRotation(vForwardVector, vCurVector) * vForwardVector + m_pLifeObject.m_pTransform.position;
                    m_eResult = TaskStatus.Success;
                }
                else
                {
                    m_eResult = TaskStatus.Failure;
                }
            }
        }
    }
}
