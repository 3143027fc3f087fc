/*
 * Stays running for WaitTime seconds, shortened by AILevel when AffectedByAILevel is set, and then
 * returns the inherited result.
 */
using BehaviorDesigner.Runtime;
using UnityEngine;
using XLua;
using TaskStatus = BehaviorDesigner.Runtime.Tasks.TaskStatus;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class WaitByAILevel : BaseAction
{
    private float m_fDurationTime = 0.0f;

    public SharedFloat WaitTime;
    public SharedBool AffectedByAILevel = true;

    public override void OnStart()
    {
        // Marks the start of this run, and OnUpdate measures elapsed time from it.
        m_fDurationTime = Time.time;
    }

    public override TaskStatus OnUpdate()
    {
        if (AffectedByAILevel.Value)
        {
            // The wait scales from the full WaitTime at AILevel 0 down to none at 1; WaitTime 2 at
            // level 0.5 waits 1 second.
            if (Time.time - m_fDurationTime < Mathf.Lerp(WaitTime.Value, 0.0f, m_pLifeObject.AILevel))
            {
                return TaskStatus.Running;
            }
        }
        else
        {
            if (Time.time - m_fDurationTime < WaitTime.Value)
            {
                return TaskStatus.Running;
            }
        }
        return m_eResult;
    }
}
