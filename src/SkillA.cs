/// <summary>
/// Fires skill A through OnTouchUpA and sets Success only when m_fSkillATimeCD is zero or below.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SkillA : BaseAction {
    public override void OnStart () {
        base.OnStart();
        if(m_pLifeObject.m_pCurrentData.m_fSkillATimeCD > 0) return;
        m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
        m_pLifeObject.OnTouchUpA();
    }
}
