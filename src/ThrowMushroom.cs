/*
 * Drives a thrown mushroom while m_bThrow is set. Each frame it hands itself to the first live
 * teammate of its holder within GameConst.HitTolerance and hides outside the floor bounds. The
 * holder's local copy damages one enemy at a time on a cooldown, and the mushroom then moves
 * forward at the holder's ThrowSpeed. The Team setter picks the texture offset by comparing the
 * team with the local player's.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class ThrowMushroom : CanPickUpObject
{
  public bool m_bThrow = false;
  MeshRenderer m_pMeshRenderer = null;
  Material m_pMaterial = null;
  public Vector2 m_vTempVector2 = Vector2.zero;

  float m_fAttackCDTime = 0.0f;

  void Awake()
  {
    m_pMeshRenderer = GetComponent<MeshRenderer>();
    m_pMaterial = m_pMeshRenderer.material;
  }

  ETeam m_eTeam = ETeam.None;
  public ETeam Team
  {
    set
    {
      m_eTeam = value;
      // With no local player yet, the team is stored but the texture keeps its current offset.
      if (Match.Instance.m_pPlayer != null)
      {
        if (m_eTeam == Match.Instance.m_pPlayer.m_eTeam)
        {
          if (m_pMaterial != null)
          {
            m_vTempVector2.x = 0.0f;
            m_vTempVector2.y = 0.0f;
            m_pMaterial.mainTextureOffset = m_vTempVector2;
          }
        }
        else
        {
          if (m_pMaterial != null)
          {
            m_vTempVector2.x = 0.5f;
            m_vTempVector2.y = 0.0f;
            m_pMaterial.mainTextureOffset = m_vTempVector2;
          }
        }
      }
    }
  }

  void Update()
  {
    if (m_bThrow)
    {
      if (m_fAttackCDTime > 0.0f)
      {
        m_fAttackCDTime -= Time.deltaTime;
      }

      // Teammates are tested on the XZ plane by squared distance, which avoids a square root; the
      // holder itself never catches the mushroom.
      Vector3 vCellPosition = Utility.GetXZPostion(m_pTransform);
      for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; ++i)
      {
        LifeObject pLifeObject = Match.Instance.m_pAllLifeObjectList[i];
        if (pLifeObject.m_eTeam != m_pHoldLifeObject.m_eTeam)
          continue;
        if (pLifeObject == m_pHoldLifeObject)
          continue;

        float tolerance = GameConst.HitTolerance;
        if (Vector3.SqrMagnitude(Utility.GetXZPostion(pLifeObject.m_pTransform) - vCellPosition) < tolerance * tolerance)
        {
          if (pLifeObject.CurrentState() == EAnimatorState.Death.ToString())
            continue;

          pLifeObject.SynchronizeTriggerToOthers(EAnimatorState.Recieve.ToString());
          // The first teammate in range takes the mushroom; it hits no one else this frame.
          gameObject.SetActive(false);
          return;
        }
      }


      if (vCellPosition.x < -GameConst.HalfFloorWidth || vCellPosition.x > GameConst.HalfFloorWidth ||
      vCellPosition.y < -GameConst.HalfFloorHeight || vCellPosition.y > GameConst.HalfFloorHeight)
      {
          gameObject.SetActive(false);
      }


      // Damage is applied only where the holder is not remote, and only after the two-second
      // cooldown set below has run out.
      if (!m_pHoldLifeObject.m_bIsRemote && m_fAttackCDTime <= 0.0f)
      {
        Vector2 vProjectPos = Utility.Projection (m_pTransform.position);

        for(int j = 0;j < Match.Instance.m_pAllLifeObjectList.Count; ++j)
        {
          LifeObject pLifeObject = Match.Instance.m_pAllLifeObjectList[j];
          if (pLifeObject.m_eTeam == m_pHoldLifeObject.m_eTeam)
            continue;
          if (!pLifeObject.CheckStateValid())
            continue;

          m_vTempVector2.x = pLifeObject.m_pTransform.position.x;
          m_vTempVector2.y = pLifeObject.m_pTransform.position.z;
          // Distances are compared squared: an enemy 0.8 units from the projected point gives
          // 0.64, which is under 0.81, so it is hit.
          if(Vector2.SqrMagnitude(m_vTempVector2 - vProjectPos) < 0.9f * 0.9f)
          {
            m_fAttackCDTime = 2.0f;
            // Damage is twice the holder's Attack, so Attack 10 removes 20 health; the break
            // limits damage to one enemy per pass.
            pLifeObject.m_pCurrentData.SetHealth (pLifeObject.m_pCurrentData.Health 
              - m_pHoldLifeObject.m_pCurrentData.Attack * 2.0f, true, m_pHoldLifeObject.m_iId);
            break;
          }
        }
      }

      // Movement comes last, so the checks above use this frame's starting position; ThrowSpeed 10
      // at 0.02 s moves 0.2 units.
      m_pTransform.position += m_pTransform.forward * Time.deltaTime * m_pHoldLifeObject.m_pCurrentData.ThrowSpeed;
    }
  }
}
