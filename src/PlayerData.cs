using System.Collections.Generic;
using UnityEngine;
using LeanCloud;

/// <summary>
/// The signed-in player's data, kept on the LeanCloud user under GameConst's table names
/// (Coin, LadderIntegral, Hero) and InUseHero. The name and session token for the next automatic
/// sign-in are kept in PlayerPrefs by LoginPanel.
/// </summary>
public class PlayerData : Singleton<PlayerData>
{
    /// <summary>
    /// The saved field of the hero in use (GameConst's table has no name for it).
    /// </summary>
    private const string InUseHero = "InUseHero";

    /// <summary>
    /// Set when a sign-in finishes, read and reset to 0 by LoginPanel.Update: 1 signed in, 2 signed
    /// in automatically, -1 sign-in failed, -2 automatic sign-in failed (the form is shown).
    /// </summary>
    public int m_iLoginState = 0;
    /// <summary>
    /// Version of the game data file GameConst.Init loads (gamedataversion_N).
    /// </summary>
    public int m_iNewVersion = 0;
    public string m_sPlayerName = string.Empty;
    /// <summary>
    /// Held heroes by species name; a new player holds the free hero it uses.
    /// </summary>
    public HashSet<string> m_pHoldingHeroHashSet = new HashSet<string>() { ESpeciesType.BrownBear.ToString() };

    private int m_iCoin = 0;
    public int Coin
    {
        get
        {
            return m_iCoin;
        }
        set
        {
            m_iCoin = value;
        }
    }
    private int m_iLadderIntegral = 0;
    public int LadderIntegral
    {
        get
        {
            return m_iLadderIntegral;
        }
        set
        {
            m_iLadderIntegral = value;
        }
    }
    private ESpeciesType m_eInUseSpeciesType = ESpeciesType.BrownBear;
    public ESpeciesType InUseSpeciesType
    {
        get
        {
            return m_eInUseSpeciesType;
        }
        set
        {
            m_eInUseSpeciesType = value;
            // HeroItem selects a hero without sending the data; the choice is kept on the account.
            if (AVUser.CurrentUser != null)
            {
                SendPlayerData();
            }
        }
    }
    private List<ERune> m_pRuneList = new List<ERune>();
    public List<ERune> RuneList
    {
        get
        {
            return m_pRuneList;
        }
    }

    /// <summary>
    /// Signs in through LeanCloud with the name and password, or automatically with the session
    /// token of the last sign-in; the outcome arrives in m_iLoginState when the Task finishes.
    /// </summary>
    public void OnLogin(string sPlayerName, string sPasswordOrSessionToken, bool bAuto)
    {
        (bAuto ? AVUser.BecomeAsync(sPasswordOrSessionToken) : AVUser.LogInAsync(sPlayerName, sPasswordOrSessionToken)).ContinueWith(t =>
        {
            if (t.IsFaulted || t.IsCanceled)
            {
                Debug.LogError(t.Exception?.InnerException?.Message);
                m_iLoginState = bAuto ? -2 : -1;
            }
            else
            {
                m_iLoginState = bAuto ? 2 : 1;
            }
        });
    }

    /// <summary>
    /// Loads the signed-in user's saved fields; a field not saved yet takes a new player's value.
    /// </summary>
    public void InitData()
    {
        AVUser pUser = AVUser.CurrentUser;
        m_sPlayerName = pUser.Username;
        m_iCoin = pUser.ContainsKey(GameConst.Coin) ? pUser.Get<int>(GameConst.Coin) : 0;
        m_iLadderIntegral = pUser.ContainsKey(GameConst.LadderIntegral) ? pUser.Get<int>(GameConst.LadderIntegral) : 0;
        m_pHoldingHeroHashSet = pUser.ContainsKey(GameConst.Hero) ? new HashSet<string>(pUser.Get<List<string>>(GameConst.Hero)) : new HashSet<string>() { ESpeciesType.BrownBear.ToString() };
        m_eInUseSpeciesType = pUser.ContainsKey(InUseHero) ? (ESpeciesType)System.Enum.Parse(typeof(ESpeciesType), pUser.Get<string>(InUseHero)) : ESpeciesType.BrownBear;
    }

    /// <summary>
    /// Saves coins, ladder score, held heroes and the hero in use on the signed-in user.
    /// </summary>
    public void SendPlayerData()
    {
        AVUser pUser = AVUser.CurrentUser;
        pUser[GameConst.Coin] = m_iCoin;
        pUser[GameConst.LadderIntegral] = m_iLadderIntegral;
        pUser[GameConst.Hero] = new List<string>(m_pHoldingHeroHashSet);
        pUser[InUseHero] = m_eInUseSpeciesType.ToString();
        pUser.SaveAsync().ContinueWith(t =>
        {
            if (t.IsFaulted || t.IsCanceled)
            {
                Debug.LogError(t.Exception?.InnerException?.Message);
            }
        });
    }
}
