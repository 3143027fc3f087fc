/*
 * Fires skill C when the unit's current cell holds a mushroom of its own team and m_fSkillCTimeCD
 * is zero or below. A mushroom on an empty or enemy cell leaves the result unchanged.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SkillEatMushroom : BaseAction {
    public override void OnStart()
    {
        base.OnStart();
        if (m_pLifeObject.m_pCurrentData.m_fSkillCTimeCD > 0) return;
        Mushroom mr;
        if (SingletonComponent<Match>.Instance.m_pMushroomDict.TryGetValue(Utility.GetCellPostion(m_pLifeObject.m_pTransform), out mr))
        {
            if (mr.m_eTeam == m_pLifeObject.m_eTeam)
            {
                m_pLifeObject.OnTouchUpC();
                m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
            }
        }
    }
}
