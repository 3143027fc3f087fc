/*
 * Action that calls OnGrow on the owning LifeObject once when started and then reports success.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using XLua;

[Hotfix(HotfixFlag.Stateless), XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class Grow : BaseAction
{
    public override void OnStart()
    {
        base.OnStart();

        m_pLifeObject.OnGrow();

        m_eResult = TaskStatus.Success;
    }
}
