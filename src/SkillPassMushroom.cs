/*
 * Fires skill B toward the highest-scoring usable life object that cannot drop, with the list
 * refreshed with the flag true. It fails if no such object exists and does nothing while skill B
 * is on cooldown.
 */
using BehaviorDesigner.Runtime.Tasks;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class SkillPassMushroom : BaseAction
{
    public override void OnStart()
    {
        base.OnStart();

        if (m_pLifeObject.m_pCurrentData.m_fSkillBTimeCD > 0.0f)
        {
            return;
        }

        Match.Instance.RefreshUsableLifeObjectList(m_pLifeObject, true);

        // Starting at zero means only scores above zero qualify, and a tie keeps the earlier
        // object.
        int _score_max = 0;
        LifeObject _lifeObject_find = null;

        for (int i = 0; i < Match.Instance.m_pUsableLifeObjectList.Count; ++i)
        {
            LifeObject _lifeObject = Match.Instance.m_pUsableLifeObjectList[i];

            if (_lifeObject.m_bCanDrop)
            {
                continue;
            }

            if (_lifeObject.m_pCurrentData.Score > _score_max)
            {
                _score_max = _lifeObject.m_pCurrentData.Score;
                _lifeObject_find = _lifeObject;
            }
        }

        if (_lifeObject_find == null)
        {
            m_eResult = TaskStatus.Failure;
            return;
        }

        // The aim is the normalized direction to the target, projected before it is stored as the
        // skill B axis.
        m_pLifeObject.m_vAxisB = Utility.Projection((_lifeObject_find.m_pTransform.position - m_pLifeObject.m_pTransform.position).normalized);
        m_pLifeObject.OnTouchUpB();
        m_eResult = TaskStatus.Success;
    }
}
