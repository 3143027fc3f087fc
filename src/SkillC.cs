/// <summary>
/// Fires skill C through OnTouchUpC and sets Success only when m_fSkillCTimeCD is zero or below.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SkillC : BaseAction {
    public override void OnStart()
    {
        base.OnStart();
        if (m_pLifeObject.m_pCurrentData.m_fSkillCTimeCD > 0) return;
        m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
        m_pLifeObject.OnTouchUpC();
    }
}
