/*
 * Returns success on every update, with no other effect.
 */
using XLua;
using TaskStatus = BehaviorDesigner.Runtime.Tasks.TaskStatus;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class Success : BehaviorDesigner.Runtime.Tasks.Action
{
    public override TaskStatus OnUpdate()
    {
        return TaskStatus.Success;
    }
}
