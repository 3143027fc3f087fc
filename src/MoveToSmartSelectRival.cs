/*
 * Chooses its target through the match's GetSmartSelectRival for this unit.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class MoveToSmartSelectRival : MoveAction {
    protected override LifeObject SelectLifeObject() {
        return SingletonComponent<Match>.Instance.GetSmartSelectRival(m_pLifeObject);
    }
}
