/*
 * Releases skill A with a press time blended by AILevel between now and the previous release.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class SkillStorageFist : BaseAction
{
    private float m_fPressTime = 0.0f;
    public override void OnStart()
    {
        base.OnStart();

        if (m_pLifeObject.m_pCurrentData.m_fSkillATimeCD > 0.0f)
        {
            return;
        }

        m_eResult = TaskStatus.Success;

        // AILevel 0 gives a zero-length hold. At level 1 the hold reaches back to the last
        // release, or to time 0 on first use.
        m_pLifeObject.m_fSkillAPressTime = Mathf.Lerp(Time.time, m_fPressTime, m_pLifeObject.AILevel);
        m_pLifeObject.OnTouchUpA();
        m_fPressTime = Time.time;
    }
}
