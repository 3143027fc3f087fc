/*
 * Aims skill C at the object GetNearestLifeObject returns, with a random angular spread. It fails
 * when the cooldown is still running or no object is found.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SkillGoBallistic : BaseAction {
    public override void OnStart()
    {
        base.OnStart();
        if(m_pLifeObject.m_pCurrentData.m_fSkillCTimeCD > 0)
        {
            m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
            return;
        }
        LifeObject lifeObject = SingletonComponent<Match>.Instance.GetNearestLifeObject(m_pLifeObject);
        if (lifeObject == null)
        {
            m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
            return;
        }
        int inverse = Random.Range(0, 2) == 0 ? -1 : 1;
        // The spread is up to 50 * (1 - AILevel) + 20 degrees, so AILevel 1 allows 20 degrees and
        // AILevel 0 allows 70, turned either way.
        float randomAngle = Random.Range(0f, 50 * (1 - m_pLifeObject.AILevel) + 20);
        m_pLifeObject.m_vAxisC = Quaternion.Euler(0, inverse * randomAngle, 0) * Utility.Projection(lifeObject.m_pTransform.position - m_pLifeObject.m_pTransform.position);
        m_pLifeObject.OnTouchUpC();
        m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
    }
}
