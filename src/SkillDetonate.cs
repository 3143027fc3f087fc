/*
 * Detonates this unit's land mines with skill C when a mine sits in line with a rival. Each
 * candidate is checked against each mine the unit holds. A mine counts when it is on the same row
 * or column as the candidate's cell and within LandMineRange. The unit itself is checked first, so
 * a mine reaching the unit stops the search without firing.
 */
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SkillDetonate : BaseAction {
    public override void OnStart()
    {
        base.OnStart();
        if (m_pLifeObject.m_pCurrentData.m_fSkillCTimeCD > 0) return;
        SingletonComponent<Match>.Instance.RefreshUsableLifeObjectList(m_pLifeObject);
        // Putting the unit at index 0 makes the self check run before any rival is considered.
        SingletonComponent<Match>.Instance.m_pUsableLifeObjectList.Insert(0, m_pLifeObject);
        m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pUsableLifeObjectList.Count; i++)
        {
            LifeObject lifeObject = SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i];
            Vector2 pos = Utility.GetCellPostion(lifeObject.m_pTransform);
            bool isFind = false;
            for (int j = 0; j < SingletonComponent<Match>.Instance.m_pAllLandMineList.Count; j++)
            {
                LandMine lm = SingletonComponent<Match>.Instance.m_pAllLandMineList[j];
                // Only mines held by this unit are considered.
                if (lm.m_pHoldLifeObject.m_iId != m_pLifeObject.m_iId)
                    continue;

                // The unit itself is exempt from AIIgnore, so the self check always runs.
                if (lifeObject.m_iId != m_pLifeObject.m_iId && m_pLifeObject.AIIgnore(lifeObject))
                    continue;

                Vector2 lmPos = Utility.Projection(lm.m_pTransform.position);
                bool inRange = false;
                // The test is strict against range + 1, so with LandMineRange 2 a gap of 2.5
                // counts and a gap of 3 does not.
                if (lmPos.x == pos.x && Mathf.Abs(lmPos.y - pos.y) < GameConst.LandMineRange + 1)
                {
                    inRange = true;
                }
                else if (lmPos.y == pos.y && Mathf.Abs(lmPos.x - pos.x) < GameConst.LandMineRange + 1)
                {
                    inRange = true;
                }
                if (inRange)
                {
                    // A hit on the unit itself only sets isFind, which ends both loops while the
                    // result stays Failure.
                    if(lifeObject.m_iId != m_pLifeObject.m_iId)
                    {
                        m_pLifeObject.OnTouchUpC();
                        m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
                    }
                    isFind = true;
                    break;
                }
            }
            if (isFind)
            {
                break;
            }
        }
    }
}
