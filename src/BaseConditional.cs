/*
 * Base for behavior-tree conditions: caches the agent's LifeObject on awake for subclasses to
 * read.
 */
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class BaseConditional : BehaviorDesigner.Runtime.Tasks.Conditional
{
    protected LifeObject m_pLifeObject;

    public override void OnAwake()
    {
        m_pLifeObject = GetComponent<LifeObject>();
    }
}
