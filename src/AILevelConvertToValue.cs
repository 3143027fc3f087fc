/*
 * Maps the owning LifeObject's AILevel linearly into the shared AILevel variable when the task
 * starts, optionally using one minus it first, then reports success.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using XLua;

[Hotfix(HotfixFlag.Stateless), XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AILevelConvertToValue : BaseAction
{
    public SharedFloat ConvertRate = 1;
    public SharedFloat ConvertBase = 0;

    public SharedFloat AILevel;

    public SharedBool Inverter;

    public override void OnStart()
    {
        base.OnStart();

        if(Inverter.Value)
        {
            // Example: AILevel 0.3, rate 2 and base 1 give (1 - 0.3) * 2 + 1 = 2.4 here, or 0.3 *
            // 2 + 1 = 1.6 in the plain branch.
            AILevel.Value = (1 - m_pLifeObject.AILevel) * ConvertRate.Value + ConvertBase.Value;
        }
        else
        {
            AILevel.Value = m_pLifeObject.AILevel * ConvertRate.Value + ConvertBase.Value;
        }

        m_eResult = TaskStatus.Success;
    }
}
