/*
 * Launches skill B diagonally toward a quadrant with no rivals, with a random turn and a press
 * time that depends on AI level. m_fPressTime keeps the time of the previous launch between calls.
 * The result is Success whenever the cooldown allows.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SkillFly : BaseAction {
    private float m_fPressTime;

    public override void OnStart()
    {
        base.OnStart();
        if (m_pLifeObject.m_pCurrentData.m_fSkillBTimeCD > 0) return;
        SingletonComponent<Match>.Instance.RefreshUsableLifeObjectList(m_pLifeObject);
        m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
        Vector2 normalized = Vector2.zero;
        bool rivalAtXPlusYPlus = false;
        bool rivalAtXPlusYMinus = false;
        bool rivalAtXMinusYPlus = false;
        bool rivalAtXMinusYMinus = false;
        for(int i = 0; i < SingletonComponent<Match>.Instance.m_pUsableLifeObjectList.Count; i++)
        {
            LifeObject lifeObject = SingletonComponent<Match>.Instance.m_pUsableLifeObjectList[i];
            if (m_pLifeObject.AIIgnore(lifeObject))
                continue;
            Vector2 cellPos = Utility.GetCellPostion(lifeObject.m_pTransform);
            // Quadrants are taken from the sign of each rival's absolute cell coordinates, not
            // their position relative to this unit. A rival on an axis, where x or y is 0, marks
            // no quadrant.
            if (cellPos.x > 0 && cellPos.y > 0)
                rivalAtXPlusYPlus = true;
            else if (cellPos.x > 0 && cellPos.y < 0)
                rivalAtXPlusYMinus = true;
            else if (cellPos.x < 0 && cellPos.y > 0)
                rivalAtXMinusYPlus = true;
            else if (cellPos.x < 0 && cellPos.y < 0)
                rivalAtXMinusYMinus = true;
        }
        // The first free quadrant is chosen in the order (+,+), (+,-), (-,+), (-,-). When all four
        // hold rivals the direction stays zero.
        if (!rivalAtXPlusYPlus)
        {
            normalized.x = 1;
            normalized.y = 1;
        }
        else if (!rivalAtXPlusYMinus)
        {
            normalized.x = 1;
            normalized.y = -1;
        }
        else if (!rivalAtXMinusYPlus)
        {
            normalized.x = -1;
            normalized.y = 1;
        }
        else if (!rivalAtXMinusYMinus)
        {
            normalized.x = -1;
            normalized.y = -1;
        }
        normalized.Normalize();
        // This blends the current time toward the previous launch time. For example, with now 10,
        // the last launch at 6 and AILevel 1, it gives 8; on the first call m_fPressTime is 0.
        m_pLifeObject.m_fSkillBPressTime = Mathf.Lerp(Time.time, m_fPressTime, m_pLifeObject.AILevel * 0.5f);
        int inverse = Random.Range(0, 2) == 0 ? -1 : 1;
        // The integer overload yields whole degrees 0 to 44.
        float randomAngle = Random.Range(0, 45);
        m_pLifeObject.m_vAxisB = Utility.Projection(Quaternion.Euler(0, inverse * randomAngle, 0) * Utility.Projection(normalized));
        m_pLifeObject.OnTouchUpB();
        // Saved so that the next call can blend against this launch time.
        m_fPressTime = Time.time;
    }
}
