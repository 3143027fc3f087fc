/// <summary>
/// Fires skill B through OnTouchUpB once m_fSkillBTimeCD is zero or below, and rebuilds the usable
/// list first.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SkillBurrow : BaseAction {
    public override void OnStart()
    {
        base.OnStart();
        if (m_pLifeObject.m_pCurrentData.m_fSkillBTimeCD > 0) return;
        SingletonComponent<Match>.Instance.RefreshUsableLifeObjectList(m_pLifeObject);
        m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
        m_pLifeObject.OnTouchUpB();
    }
}
