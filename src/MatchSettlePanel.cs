/*
 * Builds the end-of-match scoreboard from every LifeObject in the match, split into teammate and
 * rival rows, and flags the top scorers as MVP. It rewards the local player with coins and ladder
 * points, then saves player data. Closing it leaves the Photon room and returns to the lobby via
 * InGamePanel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MatchSettlePanel : UIBase
{
    public Text m_pCoinCountText;
    public List<Transform> m_pMateRewardList = new List<Transform>();
    public List<Transform> m_pRivalRewardList = new List<Transform>();
    public Text m_pRewardCoin;
    public Text m_pLadderIntegralText;

    public override void InitArgs(params object[]args)
    {
        base.InitArgs(args);

        int iRivalIndex = 0;
        int iMateIndex = 0;
        // Starts at 0, so when every score is zero or negative, only players with exactly 0 are
        // marked MVP.
        int MaxScore = 0;

        for (int i=0;i<SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count;i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_pCurrentData.Score>MaxScore)
            {
                MaxScore = pLifeObject.m_pCurrentData.Score;
            }
        }

        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];

            // Tied players share MVP; with scores 5, 3 and 5, both players on 5 get the badge.
            bool bIsMVP = (MaxScore == pLifeObject.m_pCurrentData.Score);
            // Rows fill in list order for each team, so a team's player count must not exceed its
            // row list.
            if (pLifeObject.m_eTeam== SingletonComponent<Match>.Instance.m_pPlayer.m_eTeam)
            {
                m_pMateRewardList[iMateIndex].Find("MVP").gameObject.SetActive(bIsMVP);
                m_pMateRewardList[iMateIndex].Find("PlayerNameText").GetComponent<Text>().text = pLifeObject.m_pMatchPlayerData.m_sName;
                m_pMateRewardList[iMateIndex].Find("PlayerScoreText").GetComponent<Text>().text = pLifeObject.m_pCurrentData.Score + string.Empty;
                iMateIndex++;
            }
            else
            {
                m_pRivalRewardList[iRivalIndex].Find("MVP").gameObject.SetActive(bIsMVP);
                m_pRivalRewardList[iRivalIndex].Find("PlayerNameText").GetComponent<Text>().text = pLifeObject.m_pMatchPlayerData.m_sName;
                m_pRivalRewardList[iRivalIndex].Find("PlayerScoreText").GetComponent<Text>().text = pLifeObject.m_pCurrentData.Score + string.Empty;
                iRivalIndex++;
            }
        
            // The row above already shows the raw score. The clamp only affects the coin reward
            // and later reads of Score.
            if (pLifeObject.m_pCurrentData.Score<0)
            {
                pLifeObject.m_pCurrentData.Score = 0;
            }

            if (pLifeObject.m_iId==SingletonComponent<Match>.Instance.m_pPlayer.m_iId)
            {
                int TotalCoin;
                // MVP doubles the coins, capped at 60. A score of 25 gives 50 as MVP, while a
                // score of 40 gives 80, which is cut to 60.
                if (bIsMVP)
                {
                    TotalCoin = pLifeObject.m_pCurrentData.Score*2;
                }
                else
                {
                    TotalCoin = pLifeObject.m_pCurrentData.Score;
                }
                if (TotalCoin>60)
                {
                    TotalCoin = 60;
                }

                m_pRewardCoin.text = string.Format(Translation.RewardCoin, TotalCoin);
                Singleton<PlayerData>.Instance.Coin += TotalCoin;
                bool bIsVictory = false;
                // A tied team score counts as a loss and costs 10 ladder points. A win earns 30 as
                // MVP or 10 otherwise.
                if (SingletonComponent<InGamePanel>.Instance.m_fMateScore>SingletonComponent<InGamePanel>.Instance.m_fRivalScore)
                {
                    bIsVictory = true;
                }
                if (bIsVictory)
                {
                    //胜利
                    m_pLadderIntegralText.text = Translation.LadderIntegral + "  +" + (bIsMVP?30:10);
                    Singleton<PlayerData>.Instance.LadderIntegral += bIsMVP ? 30 : 10;
                }
                else
                {
                    m_pLadderIntegralText.text = Translation.LadderIntegral + "  -" + 10;
                    Singleton<PlayerData>.Instance.LadderIntegral -= 10;
                }
                
                Singleton<PlayerData>.Instance.SendPlayerData();
            }
        }

        //重置倒计时
        RTManager.Instance.m_fGameStartCoundown = GameConst.GameStartCountdown;
    }

    public override void DisablePanel()
    {
        base.DisablePanel();
        PhotonNetwork.LeaveRoom();
        SingletonComponent<InGamePanel>.Instance.BackToLobbyForSeconds();
    }
}
