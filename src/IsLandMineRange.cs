/*
 * Condition that looks for land mines lined up with this unit's cell on the grid and takes the one
 * with the smallest m_fExplodeTime. If that time is within DodgeTime, it writes a side-step point
 * into AvoidLandMinePos and succeeds. Mines held by teammates are skipped, while this unit's own
 * mines and rivals' mines count.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;
using Random = System.Random;
/// <summary>
/// 是否在地雷范围内
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class IsLandMineRange : BaseConditional
{
    /// <summary>
    /// 躲避地雷点
    /// </summary>
    public SharedVector3 AvoidLandMinePos;

    private float m_fAngle;

    /// <summary>
    /// 躲避的时间
    /// </summary>
    public SharedFloat DodgeTime = 0f;

    public IsLandMineRange()
    {

    }

    public override void OnAwake()
    {
        base.OnAwake();
        // The dodge side, +90 or -90 degrees, is drawn once per task, so the unit keeps stepping
        // to the same side.
        this.m_fAngle = UnityEngine.Random.Range(0, 2) == 0 ? 90 : -90;
    }

    public override TaskStatus OnUpdate()
    {
        float minExplodeTime = float.MaxValue;
        LandMine pNearestLandMine = null;
        // Zero marks DodgeTime as unset. The first update picks a value from a range chosen by
        // AILevel and stores it in the shared variable, so later updates keep it.
        if (this.DodgeTime.Value == 0)
        {
            if (m_pLifeObject.AILevel > 0.9f)
                this.DodgeTime.Value = UnityEngine.Random.Range(2f, 2.5f);
            else if (m_pLifeObject.AILevel > 0.5f)
                this.DodgeTime.Value = UnityEngine.Random.Range(1.9f, 3f);
            else
                this.DodgeTime.Value = UnityEngine.Random.Range(1.5f, 2.5f);
        }
        Vector2 pPos = Utility.GetCellPostion(m_pLifeObject.m_pTransform);
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLandMineList.Count; i++)
        {
            LandMine pLandMine = SingletonComponent<Match>.Instance.m_pAllLandMineList[i];
            if (pLandMine.m_pHoldLifeObject.m_eTeam == m_pLifeObject.m_eTeam &&pLandMine.m_pHoldLifeObject.m_iId != m_pLifeObject.m_iId)
            continue;
            Vector2 pEndPos = Utility.Projection(pLandMine.m_pTransform.position);
            bool bRange = false;
            // A mine counts only on the same column or row of cells, at a distance strictly under
            // LandMineRange + 1.
            if (pEndPos.x == pPos.x && Mathf.Abs(pEndPos.y - pPos.y) < GameConst.LandMineRange + 1)
            {
                //横着看
                bRange = true;
            }
            else if (pEndPos.y == pPos.y && Mathf.Abs(pEndPos.x - pPos.x) < GameConst.LandMineRange + 1)
            {
                //竖的看
                bRange = true;
            }
            //其他的地雷
            if (bRange && pLandMine.m_fExplodeTime < minExplodeTime)
            {
                minExplodeTime = pLandMine.m_fExplodeTime;
                pNearestLandMine = pLandMine;
            }
        }
        
        if (pNearestLandMine==null)
        {
            return TaskStatus.Failure;
        }
        

        if (pNearestLandMine.m_fExplodeTime > DodgeTime.Value)
        {
            return TaskStatus.Failure;
        }

        Vector3 away = m_pLifeObject.m_pTransform.position - pNearestLandMine.m_pTransform.position;
        Vector3 dir = away.normalized;

        // Rotating about the Y axis turns the away direction sideways. For example, a mine at
        // (0,0,-2) with self at the origin gives dir (0,0,1); +90 turns it to (1,0,0), so the
        // point is (1.5,0,0).
        Vector3 direction = Quaternion.Euler(0, m_fAngle, 0) * dir; //offset
        AvoidLandMinePos.Value = direction * 1.5f + m_pLifeObject.m_pTransform.position;
        if (Utility.IsOutBoundsOrRock(Utility.GetCellPostion(AvoidLandMinePos.Value)))
        {
            direction = Quaternion.Euler(0, -m_fAngle, 0) * dir; //offset
            AvoidLandMinePos.Value = direction * 1.5f + m_pLifeObject.m_pTransform.position;
        }
        return TaskStatus.Success;
    }
}
