using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The signed-in player's saved data. For now sign-in only checks that both fields are filled
/// and the data is kept in PlayerPrefs under the player's name; the account service comes later.
/// </summary>
public class PlayerData : Singleton<PlayerData>
{
    /// <summary>
    /// Read and reset to 0 by LoginPanel: 1 signed in, 2 signed in automatically, -1 sign-in
    /// failed, -2 automatic sign-in failed.
    /// </summary>
    public int m_iLoginState = 0;
    /// <summary>
    /// Version of the game data file GameConst.Init loads (gamedataversion_N).
    /// </summary>
    public int m_iNewVersion = 0;
    public string m_sPlayerName = string.Empty;
    /// <summary>
    /// Bought heroes by species name; the free hero is held from the start.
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

    public void OnLogin(string sPlayerName, string sPassword, bool bAuto)
    {
        if (string.IsNullOrEmpty(sPlayerName) || string.IsNullOrEmpty(sPassword))
        {
            m_iLoginState = bAuto ? -2 : -1;
            return;
        }
        m_sPlayerName = sPlayerName;
        m_iLoginState = bAuto ? 2 : 1;
    }

    /// <summary>
    /// Loads the player's saved values (a new player keeps the defaults) and the game data.
    /// </summary>
    public void InitData()
    {
        string sCoin = PlayerPrefs.GetString(Key(GameConst.Coin));
        if (!string.IsNullOrEmpty(sCoin))
        {
            m_iCoin = int.Parse(sCoin);
            m_iLadderIntegral = int.Parse(PlayerPrefs.GetString(Key(GameConst.LadderIntegral)));
            m_pHoldingHeroHashSet = new HashSet<string>(PlayerPrefs.GetString(Key(GameConst.Hero)).Split(','));
        }
        Singleton<GameConst>.Instance.Init();
    }

    public void SendPlayerData()
    {
        PlayerPrefs.SetString(Key(GameConst.Coin), m_iCoin.ToString());
        PlayerPrefs.SetString(Key(GameConst.LadderIntegral), m_iLadderIntegral.ToString());
        PlayerPrefs.SetString(Key(GameConst.Hero), string.Join(",", m_pHoldingHeroHashSet));
    }

    private string Key(string sField)
    {
        return m_sPlayerName + "." + sField;
    }
}
