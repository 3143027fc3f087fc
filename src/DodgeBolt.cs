/*
 * Action that only marks itself successful, replacing the Failure default set by
 * BaseAction.OnStart.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using XLua;

[Hotfix(HotfixFlag.Stateless), XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class DodgeBolt : BaseAction
{
    public override void OnStart()
    {
        base.OnStart();
        m_eResult = TaskStatus.Success;
    }
}
