/*
 * Fires skill A at an enemy that is in range and has no rock on the straight line to it. Among
 * usable objects within Lerp(5, 15, AILevel) units that AIIgnore accepts and that no rock blocks,
 * the smart-select rival is taken at once. Otherwise the last clear candidate wins. The shot
 * direction goes into m_vAxisA with a random spread that shrinks as AILevel rises. The result is
 * Success, or Failure when nothing qualifies.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SkillBlackBall : BaseAction {
    public override void OnStart()
    {
        base.OnStart();
        if (m_pLifeObject.m_pCurrentData.m_fSkillATimeCD > 0) return;
        m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
        SingletonComponent<Match>.Instance.RefreshUsableLifeObjectList(m_pLifeObject);
        Vector2 pos = Utility.Projection(m_pLifeObject.m_pTransform.position);
        LifeObject findObj = null;
        for(int i = 0; i < SingletonComponent<Match>.Instance.m_pUsableLifeObjectList.Count; i++ )
        {
            Vector2 objPos = Utility.Projection(SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i].m_pTransform.position);
            // The range grows with AI level; Lerp clamps its input to 0..1, so AILevel 0.5 gives
            // 10 units.
            if (Vector2.Distance(pos, objPos) > Mathf.Lerp(5, 15, m_pLifeObject.AILevel))
                continue;
            if (m_pLifeObject.AIIgnore(SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i]))
                continue;
            bool isFind = false;
            Vector2 disVector2 = objPos - pos;
            Vector2 normalized = disVector2.normalized;
            float lengthSQ = disVector2.sqrMagnitude;
            // A rock blocks the shot when it is ahead, no farther than the target, and lies within
            // 0.5 units of the line toward the target, compared as a squared distance of 0.25.
            foreach(var rockPos in RTManager.Instance.m_pRockHashSet)
            {
                Vector2 rockDisVector2 = rockPos - pos;
                // Rocks farther away than the target cannot block it.
                if(rockDisVector2.sqrMagnitude > lengthSQ)
                {
                    continue;
                }
                if(Vector2.Dot(normalized, rockDisVector2) > 0 && ((rockDisVector2 - normalized * Vector2.Dot(normalized, rockDisVector2)).sqrMagnitude <= 0.25f))
                {
                    isFind = true;
                    break;
                }
            }
            // An unblocked candidate replaces any earlier one, and the loop stops only when it is
            // the smart-select rival.
            if(!isFind)
            {
                findObj = SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i];
                if (findObj.m_iId == SingletonComponent<Match>.Instance.GetSmartSelectRival(m_pLifeObject).m_iId)
                {
                    break;
                }
            }

        }

        if (findObj != null)
        {
            int inverse = Random.Range(0, 2) == 0 ? -1 : 1;
            // The spread is up to 30 * (1 - AILevel) degrees, in a random direction: AILevel 1
            // aims exactly and 0.5 allows up to 15 degrees.
            float randomAngle = Random.Range(0f, 30 * (1 - m_pLifeObject.AILevel));
            m_pLifeObject.m_vAxisA = Quaternion.Euler(0, inverse * randomAngle, 0) * Utility.Projection(findObj.m_pTransform.position - m_pLifeObject.m_pTransform.position);
            m_pLifeObject.OnTouchUpA();
            m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
        }
        else
        {
            m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
        }
    }
}
