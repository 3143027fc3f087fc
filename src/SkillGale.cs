/*
 * Fires skill B when any usable life object lies within m_fAttackAngle degrees of the unit's
 * forward direction. Vector3.Angle gives 0 to 180 degrees. There is no distance check, and the
 * first match returns Success.
 */
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SkillGale : BaseAction {
    public override void OnStart()
    {
        base.OnStart();
        if (m_pLifeObject.m_pCurrentData.m_fSkillBTimeCD > 0) return;
        SingletonComponent<Match>.Instance.RefreshUsableLifeObjectList(m_pLifeObject);
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pUsableLifeObjectList.Count; i++)
        {
            LifeObject lifeObject = SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i];
            Vector3 direction = lifeObject.m_pTransform.position - m_pLifeObject.m_pTransform.position;
            if (Vector3.Angle(m_pLifeObject.m_pTransform.forward, direction) < m_pLifeObject.m_pCurrentData.m_fAttackAngle)
            {
                m_pLifeObject.OnTouchUpB();
                m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
                return;
            }
        }
    }
}
