/*
 * Stops the agent on start and then reports success.
 */
using BehaviorDesigner.Runtime.Tasks;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class Stop : BaseAction
{
    public override void OnStart()
    {
        base.OnStart();
        m_pLifeObject.Stop();
        m_eResult = TaskStatus.Success;
    }
}
