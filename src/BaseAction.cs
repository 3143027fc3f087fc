/*
 * Base for actions that decide their outcome in OnStart: it caches the LifeObject on awake,
 * defaults the result to Failure, and OnUpdate returns whatever result was stored.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using XLua;

[Hotfix(HotfixFlag.Stateless), XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class BaseAction : Action
{
    protected LifeObject m_pLifeObject;

    protected TaskStatus m_eResult;

    protected BehaviorTree m_pBehaviourTree
    {
        get
        {
            return m_pLifeObject.m_pBehaviourTree;
        }
    }

    public override void OnAwake()
    {
        m_pLifeObject = GetComponent<LifeObject>();
    }

    /// <summary>
    /// Subclasses call this first, so any path that stores no result of its own fails.
    /// </summary>
    public override void OnStart()
    {
        m_eResult = TaskStatus.Failure;
    }

    public override TaskStatus OnUpdate()
    {
        return m_eResult;
    }
}
