/*
 * Fires skill B at the AI destination, or at the weakest life object when none is set. It does
 * this by backdating the press time and then releasing. While skill B is on cooldown, it leaves
 * the result as base.OnStart set it.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class SkillGrenade : BaseAction
{
    public override void OnStart()
    {
        base.OnStart();

        if (m_pLifeObject.m_pCurrentData.m_fSkillBTimeCD > 0.0f)
        {
            return;
        }

        LifeObject destinationLifeObject = m_pLifeObject.m_pAIDestinationLifeObject;

        if (destinationLifeObject == null)
        {
            destinationLifeObject = Match.Instance.GetWeakestLifeObject(m_pLifeObject, false);
        }

        // Takes the cell distance, adds -1, 0 or +1, and truncates, with a floor of 1; for
        // example, 3.6 cells plus 1 gives 4.
        int _distance = (int)(Vector3.Distance(Utility.GetCellPostion(m_pLifeObject.m_pTransform), Utility.GetCellPostion(destinationLifeObject.m_pTransform)) + Random.Range(-1, 2));

        if (_distance < 1)
        {
            _distance = 1;
        }

        // Backdates the press by 0.2 s per cell, so 4 cells reads as a 0.8 s hold.
        m_pLifeObject.m_fSkillBPressTime = Time.time - 0.2f * _distance;

        float _angle_sign = Random.Range(0, 2) == 0 ? -1.0f : 1.0f;
        // The aim error range is 0 to 140 degrees at AILevel 0 and 0 to 40 at AILevel 1.
        float _angle = Random.Range(0.0f, 100.0f * (1.0f - m_pLifeObject.AILevel) + 40.0f);
        m_pLifeObject.m_vAxisB = Quaternion.Euler(0.0f, _angle_sign * _angle, 0.0f) * Utility.Projection(destinationLifeObject.m_pTransform.position - m_pLifeObject.m_pTransform.position);
        // Released only after the press time and axis have been set.
        m_pLifeObject.OnTouchUpB();
        m_eResult = TaskStatus.Success;
    }

    public override TaskStatus OnUpdate()
    {
        return m_eResult;
    }
}
