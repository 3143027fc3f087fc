/*
 * Chooses its target through the match's GetNearestLifeObject, passing the Mate flag through
 * unchanged.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class MoveToNearestLifeObject : MoveAction {
    protected override LifeObject SelectLifeObject() {
        return SingletonComponent<Match>.Instance.GetNearestLifeObject(m_pLifeObject, Mate.Value);
    }
}
