/// <summary>
/// Fires skill B through OnTouchUpB and sets Success only when m_fSkillBTimeCD is zero or below.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SkillB : BaseAction {
    public override void OnStart()
    {
        base.OnStart();
        if (m_pLifeObject.m_pCurrentData.m_fSkillBTimeCD > 0) return;
        m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
        m_pLifeObject.OnTouchUpB();
    }
}
