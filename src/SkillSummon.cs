/*
 * Uses skill A when it is off cooldown, unless the agent's toy-dog count blocks it or either of
 * the two cells ahead is out of bounds or rock.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class SkillSummon : BaseAction
{
    public override void OnStart()
    {
        base.OnStart();

        if (m_pLifeObject.m_pCurrentData.m_fSkillATimeCD > 0.0f)
        {
            return;
        }

        // Success is preset here and replaced by Failure on each blocking check.
        m_eResult = TaskStatus.Success;

        // Counting starts at -4, so owning 6 dogs gives 2.
        int _count = -4;

        for (int i = 0; i < Match.Instance.m_pAllToyDogList.Count; ++i)
        {
            ToyDog _toydog = Match.Instance.m_pAllToyDogList[i];

            if (_toydog.m_pOwner != null && _toydog.m_pOwner.m_iId == m_pLifeObject.m_iId)
            {
                ++_count;
            }
        }

        // Fails when Experience is at most the offset count and that count is below
        // GameConst.MaxToyDog.
        if (m_pLifeObject.m_pCurrentData.Experience <= _count && _count < GameConst.MaxToyDog)
        {
            m_eResult = TaskStatus.Failure;
            return;
        }

        // The cell one step ahead along the agent's forward direction.
        Vector2 _pos = Utility.GetCellPostion(m_pLifeObject.m_pTransform.position) + Utility.GetCellPostion(m_pLifeObject.m_pTransform.forward);

        if (Utility.IsOutBoundsOrRock(_pos))
        {
            m_eResult = TaskStatus.Failure;
            return;
        }

        // The cell two steps ahead, which must also be free.
        _pos = Utility.GetCellPostion(m_pLifeObject.m_pTransform.position) + Utility.GetCellPostion(m_pLifeObject.m_pTransform.forward) * 2;

        if (Utility.IsOutBoundsOrRock(_pos))
        {
            m_eResult = TaskStatus.Failure;
            return;
        }

        m_pLifeObject.OnTouchUpA();
    }
}
