/*
 * A floor tile that a team can claim for a limited time, keyed by its x,z position in three Match
 * dictionaries. Start hides and registers it, and SetTeam claims and shows it. Update, which Unity
 * calls only while the object is active, counts the lifetime down and frees the tile when it ends.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class Track : BaseObject
{
  ETeam m_eTeam = ETeam.None;
  Vector2 m_vPos = Vector2.zero;
  float m_fLifeTime = 0.0f;

  public void SetTeam(ETeam eTeam, bool bIsRemote)
  {
    if(eTeam !=  ETeam.None && eTeam != m_eTeam)
    {
      m_fLifeTime = GameConst.TrackLifeTime;
    }

    // Local claims on a free tile are recorded for sync with the claiming team.
    if (!bIsRemote && m_eTeam == ETeam.None)
    {
      if (Match.Instance.m_pTrackSynDict.ContainsKey (m_vPos))
      {
        Match.Instance.m_pTrackSynDict [m_vPos] = eTeam;
      }
      else
      {
        Match.Instance.m_pTrackSynDict.Add (m_vPos, eTeam);
      }
    }

    // Remote calls always overwrite the team; local calls only claim a free tile.
    if (bIsRemote || m_eTeam == ETeam.None)
    {
      m_eTeam = eTeam;
      if (!Match.Instance.m_pActiveTrackDict.ContainsKey (m_vPos))
      {
        Match.Instance.m_pActiveTrackDict.Add (m_vPos, this);
      }

      gameObject.SetActive(true);
    }
  }

  public ETeam GetTeam()
  {
    return m_eTeam;
  }

  public override void Start()
  {
    base.Start ();

    gameObject.SetActive (false);
    m_vPos.x = m_pTransform.position.x;
    m_vPos.y = m_pTransform.position.z;
    Match.Instance.m_pTrackDict.Add (m_vPos, this);
  }

  void Update()
  {
    // Setting ETeam.None never refreshes the lifetime, so a tile shown that way with no time left
    // is freed on its next Update.
    if (m_fLifeTime > 0.0f)
    {
      m_fLifeTime -= Time.deltaTime;
    }
    else
    {
      m_eTeam = ETeam.None;
      Match.Instance.m_pActiveTrackDict.Remove (m_vPos);
      gameObject.SetActive (false);
    }
  }

  void OnEnable()
  {
  }

  void OnDisable()
  {
  }
}
