/*
 * Walks a toy forward at the owner's throw speed, blocked by rocks within 0.9 and by the floor
 * bounds. Its scale pulses with the owner's boost time, and a team indicator follows it on screen
 * 2 units above. On the owner's local side, with a 2-second cooldown, it damages the first valid
 * enemy within 0.9 of its next position. Damage grows toward double Attack with the boost factor.
 */
using UnityEngine;
using Msg;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class ToyDog : BaseObject
{
    public LifeObject m_pOwner;
    /// <summary>
    /// Seconds until the next bite; 0 allows one immediately.
    /// </summary>
    private float m_fAttackCDTime = 0f;
    public Image m_pTeamImage;
    public Transform m_pTeamImageBG;
    public Vector2 m_vTempVector2 = Vector2.zero;
    public Vector3 m_vTempVector3 = Vector3.zero;
    public Vector3 m_vBoostScale = Vector3.one;
    public Vector3 m_vNormalScale = new Vector3(0.5f, 0.5f, 0.5f);
    public bool m_bCanMove = true;
    public override void Start()
    {
        base.Start();
        m_pTeamImage.fillAmount = 1f;
        m_pTeamImageBG.localScale = m_vNormalScale;
    }

    private void Update()
    {
        if (m_pOwner != null)
        {
            Vector3 l_vScreenPos = m_pTransform.position;
            l_vScreenPos.y += 2f;
            // Projects a point 2 units above the toy to screen coordinates for the team image.
            m_pTeamImageBG.position = Camera.main.WorldToScreenPoint(l_vScreenPos);
            Vector2 l_vDesirePos = Utility.Projection(m_pTransform.position + m_pTransform.forward * Time.deltaTime * m_pOwner.m_pCurrentData.m_fThrowSpeed);
            float l_fT = 0;
            // As m_fBoostTime goes from BoostTime to 0, l_fT rises 0→1 then falls back to 0. With
            // BoostTime 10, a boost time of 8 gives 0.4 and 3 gives 0.6.
            if (m_pOwner.m_fBoostTime > GameConst.BoostTime * 0.5f)
            {
                l_fT = (GameConst.BoostTime - m_pOwner.m_fBoostTime) / (GameConst.BoostTime * 0.5f);
            }
            else
            {
                l_fT = m_pOwner.m_fBoostTime / (GameConst.BoostTime * 0.5f);
            }
            m_pTransform.localScale = Vector3.Lerp(m_vNormalScale, m_vBoostScale, l_fT);
            // Any rock within 0.9 blocks movement. If the rock set is empty, m_bCanMove keeps its
            // previous value before the bounds check.
            foreach (Vector2 l_vRock in RTManager.Instance.m_pRockHashSet)
            {
                if (Vector2.SqrMagnitude(l_vRock - l_vDesirePos) < 0.9f * 0.9f)
                {
                    m_bCanMove = false;
                    break;
                }
                m_bCanMove = true;
            }
            if (m_bCanMove)
            {
                m_bCanMove = !Utility.IsOutBounds(l_vDesirePos);
            }
            if (m_bCanMove)
            {
                // Utility.Projection decides the height of the new world position.
                m_pTransform.position = Utility.Projection(l_vDesirePos);
            }

            if (m_fAttackCDTime > 0)
            {
                m_fAttackCDTime -= Time.deltaTime;
            }
            short l_iId = m_pOwner.m_iId;
            if (!m_pOwner.m_bIsRemote && m_fAttackCDTime <= 0f)
            {
                //hit Active LifeObject
                LifeObject l_pLifeObject;
                for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; i++)
                {
                    l_pLifeObject = Match.Instance.m_pAllLifeObjectList[i];
                    if (l_pLifeObject.m_eTeam == m_pOwner.m_eTeam)
                    {
                        continue;
                    }
                    if (!l_pLifeObject.CheckStateValid())
                    {
                        continue;
                    }
                    m_vTempVector2.x = l_pLifeObject.m_pTransform.position.x;
                    m_vTempVector2.y = l_pLifeObject.m_pTransform.position.z;
                    if (Vector2.SqrMagnitude(m_vTempVector2 - l_vDesirePos) < 0.9f * 0.9f)
                    {
                        m_fAttackCDTime = 2f;
                        // Damage is Lerp(Attack, 2*Attack, l_fT): Attack 10 at l_fT 0.5 deals 15.
                        // The break limits each bite to one enemy.
                        l_pLifeObject.m_pCurrentData.SetHealth(l_pLifeObject.m_pCurrentData.Health - Mathf.Lerp(m_pOwner.m_pCurrentData.Attack, m_pOwner.m_pCurrentData.Attack * 2f, l_fT), true, m_pOwner.m_iId);
                        break;
                    }
                }
            }
        }
    }
}
