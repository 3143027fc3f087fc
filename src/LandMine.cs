/*
 * Counts down a fuse, then blasts the mine's own cell and walks four arms outward in a cross. Each
 * arm stops at the first out-of-bounds or rock cell, or at a mushroom of the owner's team. Every
 * blasted cell damages objects, shows an effect and triggers mines on that cell. Afterwards the
 * mine moves from the active list to the inactive pool and deactivates. A grenade or another mine
 * can set m_fExplodeTime to 0 to detonate it early.
 */
using UnityEngine;
using System.Collections.Generic;
using Msg;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class LandMine : BaseObject
{
    public LifeObject m_pHoldLifeObject;
    /// <summary>
    /// Seconds left on the fuse. At or below zero, the next Update explodes the mine.
    /// </summary>
    public float m_fExplodeTime = 0f;
    /// <summary>
    /// Cell being blasted. PlayEffect reads it, so it must be set before every call.
    /// </summary>
    private Vector2 m_vTempVector2;

    public override void Start()
    {
        base.Start();
    }

    private void Update()
    {
        if (m_fExplodeTime > 0f)
        {
            m_fExplodeTime -= Time.deltaTime;
        }
        else
        {
            Vector2 l_vPos = Utility.GetCellPostion(m_pTransform);
            m_vTempVector2 = l_vPos;
            PlayEffect();

            bool l_bTopHit = false;
            bool l_bBottomHit = false;
            bool l_bLeftHit = false;
            bool l_bRightHit = false;
            // Integer division with a floor of 1: Experience 5 gives power 2, and Experience 0 or
            // 1 gives power 1.
            int l_iPower = m_pHoldLifeObject.m_pCurrentData.Experience / 2;
            if (l_iPower < 1)
            {
                l_iPower = 1;
            }
            // The four arms are interleaved: i % 4 picks up, down, left or right, and i / 4 is the
            // distance, from 1 (the mine's own cell is blasted above). With range 3 and power 2,
            // there are 24 passes and each arm reaches distance 6.
            for (int i = 4; i < (GameConst.LandMineRange * l_iPower + 1) * 4; i++)
            {
                if (i % 4 == 0)
                {
                    m_vTempVector2.x = l_vPos.x;
                    m_vTempVector2.y = l_vPos.y + i / 4;
                    if (Utility.IsOutBoundsOrRock(m_vTempVector2))
                    {
                        // The flag never resets, so the blocked cell and every farther cell on
                        // this arm are skipped.
                        l_bTopHit = true;
                    }
                    Mushroom l_pMushroom = null;
                    // Only a mushroom of the owner's team blocks an arm; enemy mushrooms do not.
                    if (Match.Instance.m_pMushroomDict.TryGetValue(m_vTempVector2, out l_pMushroom) && l_pMushroom.m_eTeam == m_pHoldLifeObject.m_eTeam)
                    {
                        l_bTopHit = true;
                    }
                    if (!l_bTopHit)
                    {
                        PlayEffect();
                    }
                }
                else if (i % 4 == 1)
                {
                    m_vTempVector2.x = l_vPos.x;
                    // The down arm lowers y, with the same blocking rules as the up arm.
                    m_vTempVector2.y = l_vPos.y - i / 4;
                    if (Utility.IsOutBoundsOrRock(m_vTempVector2))
                    {
                        l_bBottomHit = true;
                    }
                    Mushroom l_pMushroom = null;
                    if (Match.Instance.m_pMushroomDict.TryGetValue(m_vTempVector2, out l_pMushroom) && l_pMushroom.m_eTeam == m_pHoldLifeObject.m_eTeam)
                    {
                        l_bBottomHit = true;
                    }
                    if (!l_bBottomHit)
                    {
                        PlayEffect();
                    }
                }
                else if (i % 4 == 2)
                {
                    // The left arm lowers x.
                    m_vTempVector2.x = l_vPos.x - i / 4;
                    m_vTempVector2.y = l_vPos.y;
                    if (Utility.IsOutBoundsOrRock(m_vTempVector2))
                    {
                        l_bLeftHit = true;
                    }
                    Mushroom l_pMushroom = null;
                    if (Match.Instance.m_pMushroomDict.TryGetValue(m_vTempVector2, out l_pMushroom) && l_pMushroom.m_eTeam == m_pHoldLifeObject.m_eTeam)
                    {
                        l_bLeftHit = true;
                    }
                    if (!l_bLeftHit)
                    {
                        PlayEffect();
                    }
                }
                else if (i % 4 == 3)
                {
                    // The right arm raises x.
                    m_vTempVector2.x = l_vPos.x + i / 4;
                    m_vTempVector2.y = l_vPos.y;
                    if (Utility.IsOutBoundsOrRock(m_vTempVector2))
                    {
                        l_bRightHit = true;
                    }
                    Mushroom l_pMushroom = null;
                    if (Match.Instance.m_pMushroomDict.TryGetValue(m_vTempVector2, out l_pMushroom) && l_pMushroom.m_eTeam == m_pHoldLifeObject.m_eTeam)
                    {
                        l_bRightHit = true;
                    }
                    if (!l_bRightHit)
                    {
                        PlayEffect();
                    }
                }
            }

            // Returning the mine to the inactive pool before deactivating makes it available for
            // reuse.
            Match.Instance.m_pAllLandMineList.Remove(this);
            Match.Instance.m_pLandMineInactiveList.Add(this);
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Damages valid objects on m_vTempVector2 by the owner's Attack, shows an Explode there, and
    /// zeroes the fuse of any active mine on that cell.
    /// </summary>
    private void PlayEffect()
    {
        for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject l_pAllLifeObject = Match.Instance.m_pAllLifeObjectList[i];
            if (!l_pAllLifeObject.CheckStateValid())
            {
                continue;
            }
            // Allies are skipped but the owner is not, so an owner standing in the blast is
            // damaged.
            if (l_pAllLifeObject.m_eTeam == m_pHoldLifeObject.m_eTeam && l_pAllLifeObject.m_iId != m_pHoldLifeObject.m_iId)
            {
                continue;
            }
            // Damage is applied only on the owner's local side, but effects and chaining run on
            // every client.
            if (m_vTempVector2 == Utility.GetCellPostion(l_pAllLifeObject.m_pTransform) && !m_pHoldLifeObject.m_bIsRemote)
            {
                l_pAllLifeObject.m_pCurrentData.SetHealth(l_pAllLifeObject.m_pCurrentData.Health - m_pHoldLifeObject.m_pCurrentData.Attack, true, m_pHoldLifeObject.m_iId);
            }
        }

        //explode
        Explode l_pExplode = null;
        if (Match.Instance.m_pExplodeInactiveList.Count != 0)
        {
            l_pExplode = Match.Instance.m_pExplodeInactiveList[0];
            l_pExplode.transform.position = Utility.Projection(m_vTempVector2);
            Match.Instance.m_pExplodeInactiveList.RemoveAt(0);
        }
        else
        {
            GameObject l_pGO = Instantiate(ResourcesManager.Load<GameObject>("Effect/Explode"), Utility.Projection(m_vTempVector2), Quaternion.identity, Match.Instance.m_pOthersParent);
            l_pExplode = l_pGO.GetComponent<Explode>();
        }
        l_pExplode.Play();

        for (int i = 0; i < Match.Instance.m_pAllLandMineList.Count; i++)
        {
            LandMine l_pLandMine = Match.Instance.m_pAllLandMineList[i];
            if (l_pLandMine.gameObject.activeSelf && Utility.Projection(m_vTempVector2) == l_pLandMine.transform.position)
            {
                l_pLandMine.m_fExplodeTime = 0;
            }
        }
    }
}
