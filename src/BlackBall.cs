/*
 * Moves a thrown ball forward each frame at its owner's throw speed. Only on the owner's local
 * side, it checks for a stop in a fixed order: an enemy object within hit tolerance, then a rock,
 * then leaving the floor plus a margin. Each stop calls RTManager.RestrictBlackBall locally and
 * sends the same request as an RPC to the other clients, so remote copies only move. The first
 * check that fires returns, so one frame raises at most one stop.
 */
using UnityEngine;
using Msg;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class BlackBall : BaseObject
{
    /// <summary>
    /// Supplies speed, team and id; while it is null, Update does nothing.
    /// </summary>
    public LifeObject m_pOwner;
    /// <summary>
    /// Ground-plane position from Utility.Projection, compared against object x/z positions and
    /// rock cells.
    /// </summary>
    public Vector2 m_vPos = Vector2.zero;
    public Vector2 m_vTempVector2 = Vector2.zero;
    public Vector3 m_vTempVector3 = Vector3.zero;

    public override void Start()
    {
        base.Start();
    }

    private void Update()
    {
        if (m_pOwner != null)
        {
            // Scaling by deltaTime makes m_fThrowSpeed a per-second speed, whatever the frame
            // rate.
            m_pTransform.position += m_pTransform.forward * Time.deltaTime * m_pOwner.m_pCurrentData.m_fThrowSpeed;
            m_vPos = Utility.Projection(m_pTransform.position);
            // Owner id, sent as the first argument of every RestrictBlackBall call.
            short l_iId = m_pOwner.m_iId;
            if (!m_pOwner.m_bIsRemote)
            {
                //hit LifeObject
                bool l_bIsContinue = false;
                LifeObject l_pLifeObject;
                for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; i++)
                {
                    l_pLifeObject = Match.Instance.m_pAllLifeObjectList[i];
                    // Same-team objects are skipped, so the ball never stops on its thrower or on
                    // allies.
                    if (l_pLifeObject.m_eTeam == m_pOwner.m_eTeam)
                    {
                        continue;
                    }
                    m_vTempVector2.x = l_pLifeObject.m_pTransform.position.x;
                    m_vTempVector2.y = l_pLifeObject.m_pTransform.position.z;
                    // Squared distances avoid a square root: if HitTolerance were 0.5, a target
                    // 0.4 away (0.16 < 0.25) would stop the ball.
                    if (Vector2.SqrMagnitude(m_vTempVector2 - m_vPos) < GameConst.HitTolerance * GameConst.HitTolerance)
                    {
                        // Only objects already within range get the state check, and dead ones are
                        // passed over.
                        if (l_pLifeObject.CurrentState() == EAnimatorState.Death.ToString())
                        {
                            continue;
                        }
                        RTManager.Instance.RestrictBlackBall(l_iId, l_pLifeObject.m_iId, m_iId);
                        // The local call plus an RPC to Others means the sender applies the stop
                        // once and does not receive its own message.
                        RTManager.Instance.m_pPhotonView.RPC(ERequestType.RestrictBlackBall.ToString(), PhotonTargets.Others, l_iId, l_pLifeObject.m_iId, m_iId);
                        l_bIsContinue = true;
                        // Stopping at the first match means list order decides between several
                        // enemies in range.
                        break;
                    }
                }
                if (l_bIsContinue)
                {
                    return;
                }
                //hit rock
                foreach (Vector2 l_vRock in RTManager.Instance.m_pRockHashSet)
                {
                    if (Vector2.SqrMagnitude(l_vRock - m_vPos) < GameConst.HitTolerance * GameConst.HitTolerance)
                    {
                        // GameConst.InvalidId as the target id marks a stop against a rock or the edge rather
                        // than an object.
                        RTManager.Instance.RestrictBlackBall(l_iId, GameConst.InvalidId, m_iId);
                        // GameConst.InvalidId is a short, so the RPC argument matches the enemy-hit call.
                        RTManager.Instance.m_pPhotonView.RPC(ERequestType.RestrictBlackBall.ToString(), PhotonTargets.Others, l_iId, GameConst.InvalidId, m_iId);
                        l_bIsContinue = true;
                        break;
                    }
                }
                if (l_bIsContinue)
                {
                    return;
                }
                //hit outbounds
                bool l_bHit = false;
                // The margin is 4 units past the half extents, and y holds world z. With a half
                // width of 10, the ball stops once x passes 14 or -14.
                if (m_vPos.x > GameConst.HalfFloorWidth + 4f || m_vPos.x < -(GameConst.HalfFloorWidth + 4f) || m_vPos.y > GameConst.HalfFloorHeight + 4f || m_vPos.y < -(GameConst.HalfFloorHeight + 4f))
                {
                    l_bHit = true;
                }
                if (l_bHit)
                {
                    RTManager.Instance.RestrictBlackBall(l_iId, GameConst.InvalidId, m_iId);
                    RTManager.Instance.m_pPhotonView.RPC(ERequestType.RestrictBlackBall.ToString(), PhotonTargets.Others, l_iId, GameConst.InvalidId, m_iId);
                }
            }
        }
    }
}
