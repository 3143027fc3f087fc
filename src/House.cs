/*
 * Represents a team's house, whose team is decided by which side of the z axis it stands on. Start
 * registers it and caches both renderer materials. Init needs those materials and tints them blue
 * for the local player's team and red otherwise. HouseDestroy handles its loss: if it was the
 * team's last house it triggers an elimination over all free and mushroom cells. It then shows a
 * flow message, frees its cell and removes itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class House : BaseObject
{
    private Material m_pMaterial1;

    private Material m_pMaterial2;

    public MeshRenderer m_pMeshRenderer1;

    public MeshRenderer m_pMeshRenderer2;

    public ETeam Team
    {
        get
        {
            Vector3 position = m_pTransform.position;
            // Strictly positive z is TeamA; a z of zero or below is TeamB.
            if (position.z > 0f)
            {
                return ETeam.TeamA;
            }
            return ETeam.TeamB;
        }
    }

    public override void Start()
    {
        base.Start();
        Match.Instance.m_pHouseList.Add(this);
        m_pMaterial1 = m_pMeshRenderer1.material;
        m_pMaterial1 = m_pMeshRenderer1.material;
        m_pMaterial2 = m_pMeshRenderer2.material;
    }

    public void Init()
    {
        if (Team == Match.Instance.m_pPlayer.m_eTeam)
        {
            m_pMaterial1.color = GameConst.Blue;
            m_pMaterial2.color = GameConst.Blue;
        }
        else
        {
            m_pMaterial1.color = GameConst.Red;
            m_pMaterial2.color = GameConst.Red;
        }
    }

    public void HouseDestroy(Vector2 vMushroomPos, LifeObject pLifeObject)
    {
        bool bOtherHouseLeft = false;
        for (int i = 0; i < Match.Instance.m_pHouseList.Count; i++)
        {
            House house = Match.Instance.m_pHouseList[i];
            // This loop runs before this house leaves m_pHouseList, so the house must be excluded
            // explicitly.
            if (house.Team == Team && house != this)
            {
                bOtherHouseLeft = true;
                break;
            }
        }
        if (!bOtherHouseLeft)
        {
            List<short> cellIdList = new List<short>();
            List<short> mushroomIdList = new List<short>();
            // Free cells and every mushroom cell go into cellIdList; mushroom cells also go into
            // mushroomIdList.
            for (int j = 0; j < RTManager.Instance.m_pUnusedPosList.Count; j++)
            {
                Vector2 vPosition = RTManager.Instance.m_pUnusedPosList[j];
                cellIdList.Add(Utility.CellConvertToId(vPosition));
            }
            foreach (KeyValuePair<Vector2, Mushroom> item in Match.Instance.m_pMushroomDict)
            {
                cellIdList.Add(Utility.CellConvertToId(item.Key));
                mushroomIdList.Add(Utility.CellConvertToId(item.Key));
            }
            Match.Instance.EliminateDamage(vMushroomPos, cellIdList, mushroomIdList, pLifeObject.m_eTeam, pLifeObject.m_iId, true);
        }
        // The message depends on whether the destroyer is on the local player's team.
        if (pLifeObject.m_eTeam == Match.Instance.m_pPlayer.m_eTeam)
        {
            SingletonComponent<UISceneManager>.Instance.ShowFlowText(Translation.WeDestroyedHouse, false);
        }
        else
        {
            SingletonComponent<UISceneManager>.Instance.ShowFlowText(Translation.WeLostHouse, false);
        }
        // This house's cell joins the unused positions only after the elimination call, so it is
        // not in that call's cell list.
        RTManager.Instance.m_pUnusedPosList.Add(Utility.GetCellPostion(m_pTransform));
        Match.Instance.m_pHouseList.Remove(this);
        UnityEngine.Object.Destroy(base.gameObject);
    }
}
