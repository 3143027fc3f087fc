/*
 * Chooses its target through the match's GetWeakestLifeObject for this unit, with false as the
 * second argument.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class MoveToWeakestLifeObject : MoveAction {
    protected override LifeObject SelectLifeObject() {
        return SingletonComponent<Match>.Instance.GetWeakestLifeObject(m_pLifeObject, false);
    }
}
