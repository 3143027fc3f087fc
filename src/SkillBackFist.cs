/*
 * Fires skill A when an enemy stands just behind a mushroom or rock in the direction the unit
 * faces. OnStart steps up to 10 cells from the unit's cell. The scratch field m_vTempVector2 first
 * holds the facing cell and then the walking cursor that PlayBackFistEffect reads. Skill A fires
 * at the first valid cell past an obstacle.
 */
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SkillBackFist : BaseAction
{
    private Vector2 m_vTempVector2;

    public SkillBackFist()
    {
        m_vTempVector2 = Vector2.zero;
    }

    public override void OnStart()
    {
        base.OnStart();
        if (m_pLifeObject.m_pCurrentData.m_fSkillATimeCD > 0) return;
        SingletonComponent<Match>.Instance.RefreshUsableLifeObjectList(m_pLifeObject);
        Vector2 pos = Utility.GetCellPostion(m_pLifeObject.m_pTransform);
        Utility.GetCellDirection(m_pLifeObject.m_pTransform, ref m_vTempVector2);
        // The facing cell minus the unit's own cell is a one-cell step, for example (1, 0) when
        // facing +x.
        Vector2 direction = m_vTempVector2 - pos;
        m_vTempVector2 = pos;
        bool passedObstacle = false;
        for (int i = 0; i < 10; i++)
        {
            m_vTempVector2.x += direction.x;
            m_vTempVector2.y += direction.y;

            if (SingletonComponent<Match>.Instance.m_pMushroomDict.ContainsKey(m_vTempVector2))
            {
                // Mushrooms count as an obstacle to fire past but never end the walk.
                passedObstacle = true;
            }
            else if (RTManager.Instance.m_pRockHashSet.Contains(m_vTempVector2))
            {
                // A second rock ends the search, so the shot cannot pass through two rocks.
                if (passedObstacle)
                {
                    break;
                }
                passedObstacle = true;
            }
            else
            {
                // Empty cells before the first obstacle are skipped, because the fist needs
                // something to hit around.
                if (!passedObstacle)
                    continue;

                if (!Utility.IsOutBoundsOrRock(m_vTempVector2) && PlayBackFistEffect())
                {
                    m_eResult = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
                    m_pLifeObject.OnTouchUpA();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns true when any enemy life object that passes CheckStateValid stands on the cell under
    /// the current cursor.
    /// </summary>
    private bool PlayBackFistEffect()
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject lifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (!lifeObject.CheckStateValid())
                continue;
            if (lifeObject.m_eTeam == m_pLifeObject.m_eTeam)
                continue;
            if (m_vTempVector2 == Utility.GetCellPostion(lifeObject.m_pTransform))
                return true;
        }

        return false;
    }
}
