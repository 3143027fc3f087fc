/*
 * Models a tree that a life object can occupy and that can carry a house. Start registers it in
 * Match's tree list. While health is above zero, Update keeps the host's house parented to the
 * tree; once health runs out it drops the house into a fallen pose a single time. IsOccupied scans
 * Match's life objects for some other occupant.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class CTree : BaseObject
{
    public int m_iTreeId;

    public ETeam m_eTeam;

    [HideInInspector]
    public MeshRenderer m_pMeshRenderer;

    public string m_sSubType;

    [HideInInspector]
    public LifeObject m_pHouseHost;

    public bool m_bIsDeath;

    public float m_fHealth;

    [HideInInspector]
    public Material m_pMaterial;

    private Vector3 vHousePos = new Vector3(0f, 1.8f, -0.5f);

    private Vector3 vDeathTreeHousePos = new Vector3(0f, 0.2f, 0f);

    private Quaternion vDeathHouseRot = Quaternion.Euler(-58.57f, -32.9f, 37.0f);

    public CTree()
    {
        m_iTreeId = -1;
        m_sSubType = string.Empty;
        m_fHealth = 6666f;
    }

    public override void Start()
    {
        base.Start();
        // Registration happens in Start, so the tree is absent from Match.m_pTreeList until its
        // first frame begins.
        Match.Instance.m_pTreeList.Add(this);
        m_pMaterial = GetComponent<MeshRenderer>().material;
    }

    public void SetCamp()
    {
    }

    public void SetTeam(ETeam eTeam)
    {
        if (m_eTeam != eTeam)
        {
            return;
        }
    }

    private void Update()
    {
        // At zero health or below, the house gets the fallen position and rotation, and
        // m_pHouseHost is cleared. Clearing it means this runs once per host and the parenting
        // below stops.
        if (m_fHealth <= 0f)
        {
            if (m_pHouseHost)
            {
                m_pHouseHost.m_pHouse.transform.localPosition = vDeathTreeHousePos;
                m_pHouseHost.m_pHouse.transform.rotation = vDeathHouseRot;
            }
            m_pHouseHost = null;
            return;
        }


        if (m_pHouseHost)
        {
            m_pHouseHost.m_pHouse.transform.parent = m_pTransform;
            // The Villa check reads the local player's skill list, not the host's.
            if (Match.Instance.m_pPlayer.m_pSkillList.Contains(ESkill.Villa))
            {
                m_pHouseHost.m_pHouse.transform.localPosition = vHousePos;
            }
        }
    }

    /// <summary>
    /// Returns true when a life object whose m_iId differs from iPlayerid has an m_pOccupiedTree
    /// with this tree's m_iTreeId. Objects with no occupied tree are skipped.
    /// </summary>
    public bool IsOccupied(int iPlayerid)
    {
        for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; i++)
        {
            if (Match.Instance.m_pAllLifeObjectList[i].m_iId == iPlayerid)
            {
                continue;
            }
            if (Match.Instance.m_pAllLifeObjectList[i].m_pOccupiedTree == null)
            {
                continue;
            }
            if (Match.Instance.m_pAllLifeObjectList[i].m_pOccupiedTree.m_iTreeId == m_iTreeId)
            {
                return true;
            }
        }
        return false;
    }
}
