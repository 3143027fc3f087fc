/*
 * Targets the usable life object whose id equals this unit's m_iExecutorId. It skips objects that
 * AIIgnore rejects and returns null when none match.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MoveToHostileRival : MoveAction {
    protected override LifeObject SelectLifeObject() {
        // The usable list is rebuilt before it is read, so the search sees current match state.
        SingletonComponent<Match>.Instance.RefreshUsableLifeObjectList(m_pLifeObject, false);
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pUsableLifeObjectList.Count; i++)
        {
            if (m_pLifeObject.AIIgnore(SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i]))
                continue;

            if (SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i].m_iId == m_pLifeObject.m_iExecutorId)
                return SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i];
        }


        return null;
    }
}
