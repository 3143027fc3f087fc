/*
 * Conditional that succeeds when the agent's grid cell holds no enemy mushroom and none of the
 * four orthogonally adjacent cells holds a mushroom of its own team. It turns the transform into a
 * cell key, looks that key up in the match's mushroom dictionary, then probes the neighbours the
 * same way.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Tutorial;
using XLua;

[Hotfix(HotfixFlag.Stateless), XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class IsUselessMushroom : BaseConditional
{
    /// <summary>
    /// Scratch key that is overwritten for each neighbour probe.
    /// </summary>
    private Vector2 m_vTempVector2 = Vector2.zero;

    public override TaskStatus OnUpdate()
    {
        Vector2 vPos;
        Mushroom mHere;

        bool noMyMushroomNearby = true;
        Mushroom nearbyMushroom = null;

        base.OnStart();

        vPos = Utility.GetCellPostion(m_pLifeObject.m_pTransform);
        mHere = null;

        //检查当前位置是否有对方的蘑菇
        if (Match.Instance.m_pMushroomDict.TryGetValue(vPos, out mHere) && mHere.m_eTeam != m_pLifeObject.m_eTeam)
        {
            // Reached only when an enemy mushroom occupies the cell; an empty cell or an own-team
            // one falls through to the neighbour check.
            return TaskStatus.Failure;
        }

        //检查四周的位置是否有我的蘑菇
        for (int i = 0; i < 4; i++)
        {
            // The index selects y+1, y-1, x-1 and x+1 in turn, each one cell away along a single
            // axis.
            if (i == 0)
            {
                m_vTempVector2.x = vPos.x;
                m_vTempVector2.y = vPos.y + 1;
            }
            else if (i == 1)
            {
                m_vTempVector2.x = vPos.x;
                m_vTempVector2.y = vPos.y - 1;
            }
            else if (i == 2)
            {
                m_vTempVector2.x = vPos.x - 1;
                m_vTempVector2.y = vPos.y;
            }
            else if (i == 3)
            {
                m_vTempVector2.x = vPos.x + 1;
                m_vTempVector2.y = vPos.y;
            }

            nearbyMushroom = null;
            Match.Instance.m_pMushroomDict.TryGetValue(m_vTempVector2, out nearbyMushroom);
            // Enemy neighbours are ignored; a single own-team neighbour is enough to make the
            // result Failure, though the loop still checks the remaining cells.
            if (nearbyMushroom != null && nearbyMushroom.m_eTeam == m_pLifeObject.m_eTeam)
            {
                noMyMushroomNearby = false;
            }
        }

        //无作用的蘑菇
        if (noMyMushroomNearby)
        {
            return TaskStatus.Success;
        }
        else
        {
            return TaskStatus.Failure;
        }        
    }
}
