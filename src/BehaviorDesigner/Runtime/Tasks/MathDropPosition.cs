/*
 * Picks a cell for this AI to drop on. It writes the cell, projected to a 3D position, into both
 * the life object and the shared AIDropPosition variable. OnStart first rebuilds the set of
 * occupied cells, which every later pass reads so it can skip those cells. Then either SmartDrop
 * picks a cell directly from the enemy-to-own mushroom ratio of candidate drops, or the weight
 * passes add into Match's shared drop-weight dictionary, which is cubed and then sampled by
 * RandomResult. Every pass overwrites the scratch vector m_vTempVector2, so no pass may rely on
 * its value after another call.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;
using UnityEngine;
using System;
using System.Linq;
using XLua;
namespace BehaviorDesigner.Runtime.Tasks
{
    [Serializable]
    [LuaCallCSharp]
    [Hotfix]
    public class MathDropPosition : BaseAction
    {
        /// <summary>
        /// Scratch cell reused by every loop so no new vectors are made. Because Vector2 is a
        /// struct, adding it to a set or dictionary stores a copy, so later overwrites do not
        /// change keys already stored.
        /// </summary>
        private Vector2 m_vTempVector2;

        private HashSet<Vector2> m_pSameGroupdHashSet;

        protected float m_fThinkTime;

        public SharedVector3 AIDropPosition;

        private List<Vector2> m_pEliminateCellVectorList;

        private List<Vector2> m_pEliminateMushroomVectorList;

        /// <summary>
        /// Cells taken by houses, spore producers, trees, mushrooms and rocks. CalculateUsedHasSet
        /// rebuilds it on each think, and SmartDrop and every weighting pass skip these cells.
        /// </summary>
        private HashSet<Vector2> m_pUsedPosHasSet;

        /// <summary>
        /// Maps each candidate cell to its ratio for SmartDrop. The ratio list below gets sorted,
        /// and this dictionary maps a chosen ratio back to its cell.
        /// </summary>
        private Dictionary<Vector2, float> m_pEliminateMushroomRateDict;

        private List<float> m_pEliminateMushroomRateList;

        public MathDropPosition()
            : base()
        {
            m_vTempVector2 = Vector2.zero;
            m_pSameGroupdHashSet = new HashSet<Vector2>();
            m_pEliminateCellVectorList = new List<Vector2>();
            m_pEliminateMushroomVectorList = new List<Vector2>();
            m_pUsedPosHasSet = new HashSet<Vector2>();
            m_pEliminateMushroomRateDict = new Dictionary<Vector2, float>();
            m_pEliminateMushroomRateList = new List<float>();
        }
        public override void OnStart()
        {
            base.OnStart();
            // Mathf.Lerp clamps AILevel to 0..1, so the think interval shrinks from
            // WeakestAIThinkTime at level 0 to 0 at level 1. Within the interval the last drop
            // position is kept, but only while its cell is still in RTManager's unused list.
            if (Time.time - m_fThinkTime < Mathf.Lerp(GameConst.WeakestAIThinkTime, 0, m_pLifeObject.AILevel) && RTManager.Instance.m_pUnusedPosList.Contains(Utility.Projection(m_pLifeObject.m_vAIDropPosition)))
            {
                return;
            }
            m_fThinkTime = Time.time;
            // Every weight starts from zero on each think, so the passes below add to a clean
            // table rather than to the previous think's values.
            for (int i = 0; i < Match.Instance.m_pDropWeightDataList.Count; i++)
            {
                Match.Instance.m_pDropWeightDict[Match.Instance.m_pDropWeightDataList[i]] = 0;
            }
            // Must run before SmartDrop and the weight passes, because they all read the
            // occupied-cell set.
            CalculateUsedHasSet();
            // When SmartDrop picks a cell, no weight pass runs. The cells reset above then stay at
            // zero and add nothing to the draw in RandomResult.
            if (!SmartDrop())
            {
                MushroomWeight();
                RockWeight();
                ProduceWeight();
                ReduceThreatPosWeight();
            }
            // Cubing widens the gap between weights before the draw. Weights 2 and 3 become 8 and
            // 27, so the odds move from 2:3 to 8:27.
            for (int i = 0; i < Match.Instance.m_pDropWeightDataList.Count; i++)
            {
                float fWeight = Match.Instance.m_pDropWeightDict[Match.Instance.m_pDropWeightDataList[i]];
                Match.Instance.m_pDropWeightDict[Match.Instance.m_pDropWeightDataList[i]] = fWeight * fWeight * fWeight;
            }
            RandomResult();
            m_eResult = TaskStatus.Success;
        }
        public bool SmartDrop()
        {
            // At AILevel 0 this is Random.Range(0, 0), which returns 0, so smart drops never
            // happen. At AILevel 1 with a rate of 4 the draw is 0..3, so one think in four falls
            // back to weighting.
            if (UnityEngine.Random.Range(0, (int)Mathf.Lerp(0, GameConst.AISmartDropRate, m_pLifeObject.AILevel)) == 0)
            {
                return false;
            }
            m_pEliminateMushroomRateDict.Clear();
            m_pEliminateMushroomRateList.Clear();
            // With no threat positions, the eliminate check runs in peace mode.
            bool bIsPeace = Match.Instance.m_pThreatPosDict.Count == 0;
            // Visits every cell center of the floor. With HalfFloorWidth 3, x runs from -3 to 2
            // and the centers run from -2.5 to 2.5.
            for (int x = -(int)GameConst.HalfFloorWidth; x < GameConst.HalfFloorWidth; ++x)
            {
                for (int z = -(int)GameConst.HalfFloorHeight; z < GameConst.HalfFloorHeight; ++z)
                {
                    m_vTempVector2.x = x + 0.5f;
                    m_vTempVector2.y = z + 0.5f;
                    if (m_pUsedPosHasSet.Contains(m_vTempVector2))
                    {
                        continue;
                    }
                    m_pEliminateCellVectorList.Clear();
                    m_pEliminateMushroomVectorList.Clear();
                    Match.Instance.CalculateMushroomEliminate(m_vTempVector2, m_pLifeObject.m_eTeam, ref m_pEliminateCellVectorList, ref m_pEliminateMushroomVectorList, bIsPeace);
                    if (m_pEliminateCellVectorList.Count == 0 && m_pEliminateMushroomVectorList.Count == 0)
                    {
                        continue;
                    }
                    // Only drops that involve more than one mushroom are scored.
                    if (m_pEliminateMushroomVectorList.Count > 1)
                    {
                        // The own count starts at 1, so the ratio never divides by zero. For
                        // example, 2 enemy and 1 own mushroom give 2 / 2 = 1.
                        float fSelfMushroomCount = 1;
                        float fEnemyMushroomCount = 0;
                        for (int i = 0; i < m_pEliminateMushroomVectorList.Count; i++)
                        {
                            if (Match.Instance.m_pMushroomDict[m_pEliminateMushroomVectorList[i]].m_eTeam == m_pLifeObject.m_eTeam)
                            {
                                ++fSelfMushroomCount;
                            }
                            else
                            {
                                ++fEnemyMushroomCount;
                            }
                        }
                        // A cell that removes no enemy mushroom is not a candidate.
                        if (fEnemyMushroomCount == 0)
                        {
                            continue;
                        }
                        float result = fEnemyMushroomCount / (fSelfMushroomCount);
                        m_pEliminateMushroomRateDict.Add(m_vTempVector2, result);
                        m_pEliminateMushroomRateList.Add(result);
                    }
                }
            }
            if (m_pEliminateMushroomRateList.Count != 0)
            {
                // The list is sorted descending. The random index is drawn from the first Count -
                // Lerp(0, Count, AILevel) entries. At AILevel 0 any entry can be picked. At higher
                // levels only higher-ratio entries remain. When the cut is the whole Count,
                // Random.Range(0, 0) returns index 0.
                m_pEliminateMushroomRateList.Sort((x, y) => y.CompareTo(x));
                float result = m_pEliminateMushroomRateList[UnityEngine.Random.Range(0, m_pEliminateMushroomRateList.Count - (int)Mathf.Lerp(0, m_pEliminateMushroomRateList.Count, m_pLifeObject.AILevel))];
                Vector2 vDropPos = Vector2.zero;
                // Ratios are looked up by value. When several cells share the chosen ratio, the
                // first one met in dictionary enumeration is used.
                foreach (KeyValuePair<Vector2, float> pKeyValue in m_pEliminateMushroomRateDict)
                {
                    if (pKeyValue.Value == result)
                    {
                        vDropPos = pKeyValue.Key;
                        break;
                    }
                }
                m_pLifeObject.m_vAIDropPosition = Utility.Projection(vDropPos);
                AIDropPosition.Value = m_pLifeObject.m_vAIDropPosition;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Raises the weight of free cells near each enemy mushroom and near this AI. Around each
        /// mushroom a 5x5 square is scanned: its outer ring gets +1 and the inner 3x3 gets +2. Then
        /// each free, in-bounds, non-rock cell in a 13x13 square around this AI's own cell gets +1.
        /// </summary>
        public void MushroomWeight()
        {
            foreach (KeyValuePair<Vector2, Mushroom> pKeyValue in Match.Instance.m_pMushroomDict)
            {
                Vector2 vMushroomCell = pKeyValue.Key;
                for (float z = vMushroomCell.y - 2; z < vMushroomCell.y + 3; ++z)
                {
                    for (float x = vMushroomCell.x - 2; x < vMushroomCell.x + 3; ++x)
                    {
                        m_vTempVector2.x = x;
                        m_vTempVector2.y = z;
                        if (m_pUsedPosHasSet.Contains(m_vTempVector2))
                        {
                            continue;
                        }
                        if (Utility.IsOutBoundsOrRock(m_vTempVector2))
                        {
                            continue;
                        }
                        // Own-team mushrooms add nothing. This check sits inside the loop, so
                        // their squares are still scanned.
                        if (pKeyValue.Value.m_eTeam == m_pLifeObject.m_eTeam)
                        {
                            continue;
                        }
                        if (x == vMushroomCell.x - 2 || x == vMushroomCell.x + 2 || z == vMushroomCell.y - 2 || z == vMushroomCell.y + 2)
                        {
                            Match.Instance.m_pDropWeightDict[m_vTempVector2] += 1;
                        }
                        else
                        {
                            Match.Instance.m_pDropWeightDict[m_vTempVector2] += 2;
                        }
                    }
                }
            }
            Vector2 vSelfCell = Utility.GetCellPostion(m_pLifeObject.m_pTransform);
            for (float z = vSelfCell.y - 6; z < vSelfCell.y + 7; ++z)
            {
                for (float x = vSelfCell.x - 6; x < vSelfCell.x + 7; ++x)
                {
                    m_vTempVector2.x = x;
                    m_vTempVector2.y = z;
                    if (m_pUsedPosHasSet.Contains(m_vTempVector2))
                    {
                        continue;
                    }
                    if (Utility.IsOutBoundsOrRock(m_vTempVector2))
                    {
                        continue;
                    }
                    Match.Instance.m_pDropWeightDict[m_vTempVector2] += 1;
                }
            }
        }
        /// <summary>
        /// Each spore producer is stored as an x,z pair in the flat array, so the loop steps by 2.
        /// Each of the producer's four orthogonal neighbours gets +8 unless it is occupied.
        /// </summary>
        public void ProduceWeight()
        {
            for (int i = 0; i < GameConst.m_pSporeProducerPosArray.Length; i += 2)
            {
                float fX = GameConst.m_pSporeProducerPosArray[i];
                float fZ = GameConst.m_pSporeProducerPosArray[i + 1];
                m_vTempVector2.x = fX;
                m_vTempVector2.y = fZ + 1;
                if (!m_pUsedPosHasSet.Contains(m_vTempVector2))
                {
                    Match.Instance.m_pDropWeightDict[m_vTempVector2] += 8;
                }
                m_vTempVector2.x = fX;
                m_vTempVector2.y = fZ - 1;
                if (!m_pUsedPosHasSet.Contains(m_vTempVector2))
                {
                    Match.Instance.m_pDropWeightDict[m_vTempVector2] += 8;
                }
                m_vTempVector2.x = fX + 1;
                m_vTempVector2.y = fZ;
                if (!m_pUsedPosHasSet.Contains(m_vTempVector2))
                {
                    Match.Instance.m_pDropWeightDict[m_vTempVector2] += 8;
                }
                m_vTempVector2.x = fX - 1;
                m_vTempVector2.y = fZ;
                if (!m_pUsedPosHasSet.Contains(m_vTempVector2))
                {
                    Match.Instance.m_pDropWeightDict[m_vTempVector2] += 8;
                }
            }
        }
        /// <summary>
        /// Adds each cell's rock weight from Match unless the cell is occupied.
        /// </summary>
        public void RockWeight()
        {
            foreach (KeyValuePair<Vector2, float> pKeyValue in Match.Instance.m_pRockWeightDict)
            {
                if (m_pUsedPosHasSet.Contains(pKeyValue.Key))
                {
                    continue;
                }
                Match.Instance.m_pDropWeightDict[pKeyValue.Key] += pKeyValue.Value;
            }
        }

        /// <summary>
        /// Lowers weights at threatened cells and at cells with an elimination history. A threat
        /// value above 1 divides the weight by its cube, otherwise by 3: weight 16 with threat 2
        /// becomes 2, and with threat 0.5 it becomes about 5.33. A history value above 1 divides
        /// the weight by that value, otherwise by 2.
        /// </summary>
        public void ReduceThreatPosWeight()
        {
            foreach (KeyValuePair<Vector2, float> pKeyValue in Match.Instance.m_pThreatPosDict)
            {
                float fWeight = Match.Instance.m_pDropWeightDict[pKeyValue.Key];
                if (pKeyValue.Value > 1)
                {
                    fWeight /= (pKeyValue.Value * pKeyValue.Value * pKeyValue.Value);
                }
                else
                {
                    fWeight /= 3;
                }
                // The floor of 1 keeps threatened cells in the draw. A cell with weight 0 here
                // becomes 1 and so becomes eligible.
                if (fWeight < 1)
                {
                    fWeight = 1;
                }
                Match.Instance.m_pDropWeightDict[pKeyValue.Key] = fWeight;
            }
            foreach (KeyValuePair<Vector2, float> pKeyValue in Match.Instance.m_pHistoryEliminatePosDict)
            {
                float fWeight = Match.Instance.m_pDropWeightDict[pKeyValue.Key];
                if (pKeyValue.Value > 1)
                {
                    fWeight /=(pKeyValue.Value);
                }
                else
                {
                    fWeight /= 2;
                }
                if (fWeight < 1)
                {
                    fWeight = 1;
                }
                Match.Instance.m_pDropWeightDict[pKeyValue.Key] = fWeight;
            }
        }

        /// <summary>
        /// Rebuilds the occupied set from scratch on each think. House and tree positions are
        /// converted to cells, producers come from their x,z pairs, and mushroom and rock cells are
        /// copied as they are. Duplicates collapse in the set.
        /// </summary>
        public void CalculateUsedHasSet()
        {
            m_pUsedPosHasSet.Clear();
            for (int i = 0; i < Match.Instance.m_pHouseList.Count; ++i)
            {
                m_pUsedPosHasSet.Add(Utility.GetCellPostion(Match.Instance.m_pHouseList[i].m_pTransform));
            }
            for (int i = 0; i < GameConst.m_pSporeProducerPosArray.Length; i += 2)
            {
                m_vTempVector2.x = GameConst.m_pSporeProducerPosArray[i];
                m_vTempVector2.y = GameConst.m_pSporeProducerPosArray[i + 1];
                m_pUsedPosHasSet.Add(m_vTempVector2);
            }
            for (int i = 0; i < Match.Instance.m_pTreeList.Count; ++i)
            {
                m_pUsedPosHasSet.Add(Utility.GetCellPostion(Match.Instance.m_pTreeList[i].m_pTransform));
            }
            foreach (Vector2 pKey in Match.Instance.m_pMushroomDict.Keys)
            {
                m_pUsedPosHasSet.Add(pKey);
            }
            foreach (Vector2 pKey in RTManager.Instance.m_pRockHashSet)
            {
                m_pUsedPosHasSet.Add(pKey);
            }
        }

        /// <summary>
        /// Samples one cell in proportion to its weight. Each cell with positive weight gets an
        /// interval stored as a Vector2 key (start, end), laid end to end in dictionary order.
        /// Weights 8 and 27 give (0, 8) and (8, 35), and a draw of 10 picks the second cell. Cells
        /// at zero or below get no interval and can never be picked.
        /// </summary>
        public void RandomResult()
        {
            float fTotalWeight = 0;
            foreach (KeyValuePair<Vector2, float> pKeyValue in Match.Instance.m_pDropWeightDict)
            {
                if (pKeyValue.Value > 0)
                {
                    fTotalWeight += pKeyValue.Value;
                }
            }
            Dictionary<Vector2, Vector2> pPositionSectionDict = new Dictionary<Vector2, Vector2>();
            float fTempWeight = 0f;
            foreach (KeyValuePair<Vector2, float> pKeyValue in Match.Instance.m_pDropWeightDict)
            {
                if (pKeyValue.Value > 0)
                {
                    m_vTempVector2.x = fTempWeight;
                    fTempWeight = Match.Instance.m_pDropWeightDict[pKeyValue.Key] + fTempWeight;
                    m_vTempVector2.y = fTempWeight;
                    pPositionSectionDict.Add(m_vTempVector2, pKeyValue.Key);
                }
            }
            // If the draw falls in no interval, the drop position set earlier is left unchanged.
            float fTargetWeight = UnityEngine.Random.Range(0, fTotalWeight);
            foreach (KeyValuePair<Vector2, Vector2> pKeyValue in pPositionSectionDict)
            {
                Vector2 vSection = pKeyValue.Key;
                if (vSection.x < fTargetWeight && vSection.y > fTargetWeight)
                {
                    m_pLifeObject.m_vAIDropPosition = Utility.Projection(pKeyValue.Value);
                    AIDropPosition.Value = m_pLifeObject.m_vAIDropPosition;
                    break;
                }
            }
        }
    }
}
