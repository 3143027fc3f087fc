/*
 * Condition that fails on every update, whatever the agent's state.
 */
using BehaviorDesigner.Runtime.Tasks;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class IsBoltComing : BaseConditional
{
    public override TaskStatus OnUpdate()
    {
        return TaskStatus.Failure;
    }
}
