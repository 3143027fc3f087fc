/*
 * Handles a mushroom that either sits on the floor or, while it has an owner, flies forward as a
 * thrown object. Awake caches its renderer, material and starting scale. The Team setter picks the
 * texture offset, while SetTeamInvisible and IsInvisible track per-team flags and toggle the
 * renderer for the local player's team. Update grows the mushroom, ages it into Maturation and
 * moves a thrown one. On the owner's local client only, Update also reports the first collision to
 * RTManager.RestrictMushroom. ResetMushroomState returns a reused instance to the Spore state.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Mushroom : BaseObject
{
    public ETeam m_eTeam;

    public LifeObject m_pOwner;

    /// <summary>
    /// Set per team by SetTeamInvisible and returned by IsInvisible.
    /// </summary>
    private bool m_bTeamAInvisible;

    private bool m_bTeamBInvisible;

    public EMushroomState m_eMushroomState;

    public Vector2 m_vPos = Vector2.zero;

    /// <summary>
    /// Scratch vector shared by the Team setter, the distance checks in Update and the
    /// GetCellDirection call; its value is overwritten at each use.
    /// </summary>
    public Vector2 m_vTempVector2 = Vector2.zero;

    public Vector3 m_vTempVector3 = Vector3.zero;

    private Material m_pMaterial;

    private MeshRenderer m_pMeshRenderer;

    /// <summary>
    /// Captured in Awake and restored by ResetMushroomState; Update grows the scale toward 100
    /// times this value.
    /// </summary>
    public Vector3 m_vInitScale = Vector3.zero;

    private float m_fLifeTime;

    private float m_fAnimationTime;

    /// <summary>
    /// Three cases set eTeam's flag. Being in the team's bush group, or eTeam being the mushroom's
    /// own team, sets it true. Being in a bush otherwise sets it false and hides the renderer.
    /// Anywhere else sets it true. The renderer and alpha change only when eTeam is the local
    /// player's team.
    /// </summary>
    public void SetTeamInvisible(bool bInTeamBushGroup, bool bInBush, ETeam eTeam)
    {
        if (bInTeamBushGroup || eTeam == m_eTeam)
        {
            if (eTeam == ETeam.TeamA)
            {
                m_bTeamAInvisible = true;
            }
            else
            {
                m_bTeamBInvisible = true;
            }
            if (Match.Instance.m_pPlayer.m_eTeam == eTeam)
            {
                m_pMeshRenderer.enabled = true;
                // Inside a bush, a shown mushroom is drawn at 0.3 through the _AlphaScale shader
                // property; otherwise it uses 1.
                if (bInBush)
                {
                    if (m_pMaterial != null)
                    {
                        m_pMaterial.SetFloat("_AlphaScale", 0.3f);
                    }
                }
                else if (m_pMaterial != null)
                {
                    m_pMaterial.SetFloat("_AlphaScale", 1f);
                }
            }
        }
        else if (bInBush)
        {
            if (eTeam == ETeam.TeamA)
            {
                m_bTeamAInvisible = false;
            }
            else
            {
                m_bTeamBInvisible = false;
            }
            if (Match.Instance.m_pPlayer.m_eTeam == eTeam)
            {
                m_pMeshRenderer.enabled = false;
            }
        }
        else
        {
            if (eTeam == ETeam.TeamA)
            {
                m_bTeamAInvisible = true;
            }
            else
            {
                m_bTeamBInvisible = true;
            }
            if (Match.Instance.m_pPlayer.m_eTeam == eTeam)
            {
                m_pMeshRenderer.enabled = true;
                if (m_pMaterial != null)
                {
                    m_pMaterial.SetFloat("_AlphaScale", 1f);
                }
            }
        }
    }

    public bool IsInvisible(ETeam eTeam)
    {
        // With no local player yet, true is returned for every team.
        if (Match.Instance.m_pPlayer != null)
        {
            if (eTeam == ETeam.TeamA)
            {
                return m_bTeamAInvisible;
            }
            return m_bTeamBInvisible;
        }
        return true;
    }

    public ETeam Team
    {
        get
        {
            return m_eTeam;
        }
        set
        {
            m_eTeam = value;
            if (Match.Instance.m_pPlayer != null)
            {
                // The local player's team gets texture offset (0, 0) and the other team gets (0.5,
                // 0); both branches do nothing while m_pMaterial is null.
                if (m_eTeam == Match.Instance.m_pPlayer.m_eTeam)
                {
                    if (m_pMaterial != null)
                    {
                        m_vTempVector2.x = 0f;
                        m_vTempVector2.y = 0f;
                        m_pMaterial.mainTextureOffset = m_vTempVector2;
                    }
                }
                else if (m_pMaterial != null)
                {
                    m_vTempVector2.x = 0.5f;
                    m_vTempVector2.y = 0f;
                    m_pMaterial.mainTextureOffset = m_vTempVector2;
                }
            }
        }
    }

    private void Awake()
    {
        m_pMeshRenderer = GetComponent<MeshRenderer>();
        m_pMaterial = m_pMeshRenderer.material;
        // This scale is the base for growth in Update and for ResetMushroomState.
        m_vInitScale = transform.localScale;
    }

    public void ResetMushroomState()
    {
        m_fLifeTime = 0f;
        m_fAnimationTime = 0f;
        // Reactivates the object and restarts both timers, so a reused mushroom grows and ages
        // again from zero.
        gameObject.SetActive(true);
        transform.localScale = m_vInitScale;
        m_eMushroomState = EMushroomState.Spore;
    }

    private void Update()
    {
        m_fAnimationTime += Time.deltaTime;
        // For the first 3 seconds, the scale slerps toward 100 times the initial scale with t =
        // elapsed / 3; e.g. at 1.5 s, t is 0.5. After 3 s the scale is left as it is.
        if (m_fAnimationTime < 3f)
        {
            m_pTransform.localScale = Vector3.Slerp(m_pTransform.localScale, m_vInitScale * 100f, m_fAnimationTime / 3f);
        }
        // Lifetime advances only while the match is in the Start state; past 10 seconds the state
        // becomes Maturation.
        if (RTManager.Instance.m_eMatchState == EMatchState.Start)
        {
            m_fLifeTime += Time.deltaTime;
        }
        if (m_fLifeTime > 10f)
        {
            m_eMushroomState = EMushroomState.Maturation;
        }
        // An ownerless mushroom stops here: it neither moves nor checks hits.
        if (m_pOwner == null)
        {
            return;
        }
        m_vPos = Utility.GetCellPostion(m_pTransform);
        // vPos is the current cell shifted along the facing on the XZ plane, so hits are tested
        // one step ahead; e.g. at cell (2, 3) facing +z, vPos is (2, 4).
        Vector2 vPos = m_vPos;
        vPos.x += m_pTransform.forward.x;
        vPos.y += m_pTransform.forward.z;
        m_pTransform.position += m_pTransform.forward * Time.deltaTime * m_pOwner.m_pCurrentData.ThrowSpeed;
        // Remote copies only move. Collisions are detected on the owner's own client, which calls
        // RestrictMushroom with false as the second argument.
        if (m_pOwner.m_bIsRemote)
        {
            return;
        }
        bool bHit = false;
        for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject lifeObject = Match.Instance.m_pAllLifeObjectList[i];
            // Same-team life objects are ignored. Others count as hit when the squared distance to
            // vPos is under 0.25 (closer than 0.5 units) and they are not dead.
            if (lifeObject.m_eTeam == m_pOwner.m_eTeam)
            {
                continue;
            }
            m_vTempVector2.x = lifeObject.m_pTransform.position.x;
            m_vTempVector2.y = lifeObject.m_pTransform.position.z;
            if (Vector2.SqrMagnitude(m_vTempVector2 - vPos) < 0.25f)
            {
                if (lifeObject.CurrentState() != EAnimatorState.Death.ToString())
                {
                    // Sends the current cell m_vPos, not the look-ahead vPos, together with the
                    // thrower, the hit player and this mushroom's id.
                    RestrictMushroom vData = new RestrictMushroom
                    {
                        m_iExecutorId = m_pOwner.m_iId,
                        m_iHitPlayerId = lifeObject.m_iId,
                        m_iMushroomId = m_iId,
                        m_fX = m_vPos.x,
                        m_fZ = m_vPos.y
                    };
                    RTManager.Instance.RestrictMushroom(vData, false);
                    bHit = true;
                    break;
                }
            }
        }
        if (bHit)
        {
            return;
        }
        // Checks run in the order players, rocks, placed mushrooms, arena edge, and the first hit
        // returns. GameConst.InvalidId marks a hit with no player.
        foreach (Vector2 pRock in RTManager.Instance.m_pRockHashSet)
        {
            if (Vector2.SqrMagnitude(pRock - vPos) < 0.25f)
            {
                RestrictMushroom vData2 = new RestrictMushroom
                {
                    m_iExecutorId = m_pOwner.m_iId,
                    m_iHitPlayerId = GameConst.InvalidId,
                    m_iMushroomId = m_iId,
                    m_fX = m_vPos.x,
                    m_fZ = m_vPos.y
                };
                RTManager.Instance.RestrictMushroom(vData2, false);
                bHit = true;
                break;
            }
        }
        if (bHit)
        {
            return;
        }
        foreach (KeyValuePair<Vector2, Mushroom> item in Match.Instance.m_pMushroomDict)
        {
            Mushroom value = item.Value;
            // Only ownerless mushrooms other than this one stop it; another mushroom that has an
            // owner does not.
            if (value.m_iId == m_iId || !(Vector2.SqrMagnitude(item.Key - vPos) < 0.25f))
            {
                continue;
            }
            if (value.m_pOwner != null)
            {
                continue;
            }
            RestrictMushroom vData3 = new RestrictMushroom
            {
                m_iExecutorId = m_pOwner.m_iId,
                m_iHitPlayerId = GameConst.InvalidId,
                m_iMushroomId = m_iId,
                m_fX = m_vPos.x,
                m_fZ = m_vPos.y
            };
            RTManager.Instance.RestrictMushroom(vData3, false);
            bHit = true;
            break;
        }
        if (bHit)
        {
            return;
        }
        bool bAtEdge = false;
        // Within 1 unit of the x edge, it counts as at the edge only when the cell direction is 90
        // or 270. Within 1 unit of the y edge, it counts only at 0 or 180.
        if (m_vPos.x > GameConst.HalfFloorWidth - 1f || m_vPos.x < 0f - (GameConst.HalfFloorWidth - 1f))
        {
            float cellDirection = Utility.GetCellDirection(m_pTransform, ref m_vTempVector2);
            if (cellDirection == 90f || cellDirection == 270f)
            {
                bAtEdge = true;
            }
        }
        if (m_vPos.y > GameConst.HalfFloorHeight - 1f || m_vPos.y < 0f - (GameConst.HalfFloorHeight - 1f))
        {
            float cellDirection2 = Utility.GetCellDirection(m_pTransform, ref m_vTempVector2);
            if (cellDirection2 == 180f || cellDirection2 == 0f)
            {
                bAtEdge = true;
            }
        }
        if (bAtEdge)
        {
            RestrictMushroom vData4 = new RestrictMushroom
            {
                m_iExecutorId = m_pOwner.m_iId,
                m_iHitPlayerId = GameConst.InvalidId,
                m_iMushroomId = m_iId,
                m_fX = m_vPos.x,
                m_fZ = m_vPos.y
            };
            RTManager.Instance.RestrictMushroom(vData4, false);
        }
    }
}
