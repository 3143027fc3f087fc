/*
 * Flies a grenade in an arc from m_vPreVector3 to m_vDesirePos over two seconds, spinning the
 * model. On landing it takes an Explode effect from the pool or instantiates one, and damages
 * enemies standing on the landing cell. It also sets any active land mine at that exact position
 * to explode, then deactivates itself. Setting m_vDesirePos apart from m_vPreVector3 starts a
 * throw, and landing makes them equal again.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Grenade : BaseObject
{
    /// <summary>
    /// Seconds since the throw began; reset to zero on landing.
    /// </summary>
    private float m_fThrowTime = 0f;
    public Vector3 m_vDesirePos = Vector3.zero;
    private Vector3 m_vTempVector3 = Vector3.zero;
    public Vector3 m_vPreVector3 = Vector3.zero;
    /// <summary>
    /// The thrower: its team excludes allies from damage, its Attack scales the damage, and its id
    /// is credited.
    /// </summary>
    public LifeObject m_pHoldLifeObject;
    public Transform m_pGo;
    public override void Start()
    {
        base.Start();
    }

    private void Update()
    {
        if (m_vPreVector3 != m_vDesirePos)
        {
            m_pGo.Rotate(Vector3.right, 6);
            m_fThrowTime += Time.deltaTime;
            // 4.9*(t-1)^2 is 4.9 at t=0 and t=2 and 0 at t=1. Lerping 5 to 0 by that over 5 gives
            // a height of 0.1 at the ends and 5 at the peak.
            float l_fCurrentTanHeight = 4.9f * (m_fThrowTime - 1) * (m_fThrowTime - 1);
            // The factor t/2 reaches 1 at t=2, and Mathf.Lerp clamps past that.
            m_vTempVector3.x = Mathf.Lerp(m_vPreVector3.x, m_vDesirePos.x, m_fThrowTime / 2f);
            m_vTempVector3.y = Mathf.Lerp(5f, 0, l_fCurrentTanHeight / 5f);
            m_vTempVector3.z = Mathf.Lerp(m_vPreVector3.z, m_vDesirePos.z, m_fThrowTime / 2f);
            m_pTransform.position = m_vTempVector3;
            if (m_fThrowTime > 2f)
            {
                m_vPreVector3 = m_vDesirePos;
                m_fThrowTime = 0f;

                //explode
                Explode l_pExplode = null;
                // Reuses the first pooled Explode; otherwise instantiates one from Resources under
                // m_pOthersParent.
                if (Match.Instance.m_pExplodeInactiveList.Count != 0)
                {
                    l_pExplode = Match.Instance.m_pExplodeInactiveList[0];
                    l_pExplode.transform.position = m_vDesirePos;
                    Match.Instance.m_pExplodeInactiveList.RemoveAt(0);
                }
                else
                {
                    GameObject l_pGO = Instantiate(ResourcesManager.Load<GameObject>("Effect/Explode"), m_vDesirePos, Quaternion.identity, Match.Instance.m_pOthersParent);
                    l_pExplode = l_pGO.GetComponent<Explode>();
                }
                l_pExplode.Play();

                //各种死亡
                for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; i++)
                {
                    LifeObject l_pAllLifeObject = Match.Instance.m_pAllLifeObjectList[i];
                    if (!l_pAllLifeObject.CheckStateValid())
                    {
                        continue;
                    }
                    if (l_pAllLifeObject.m_eTeam == m_pHoldLifeObject.m_eTeam)
                    {
                        continue;
                    }
                    // Only the landing cell is hit. Damage is Attack * 20, so Attack 3 deals 60.
                    if (Utility.Projection(m_vDesirePos) == Utility.GetCellPostion(l_pAllLifeObject.m_pTransform))
                    {
                        l_pAllLifeObject.m_pCurrentData.SetHealth(l_pAllLifeObject.m_pCurrentData.Health - m_pHoldLifeObject.m_pCurrentData.Attack * 20f, true, m_pHoldLifeObject.m_iId);
                    }
                }
                for (int i = 0; i < Match.Instance.m_pAllLandMineList.Count; i++)
                {
                    LandMine l_pLandMine = Match.Instance.m_pAllLandMineList[i];
                    // Exact Vector3 equality is required. Zeroing the fuse makes that mine explode
                    // in its next Update.
                    if (l_pLandMine.gameObject.activeSelf && m_vDesirePos == l_pLandMine.transform.position)
                    {
                        l_pLandMine.m_fExplodeTime = 0;
                    }
                }
                gameObject.SetActive(false);
            }
        }
    }
}
