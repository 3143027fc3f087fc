using System;
using System.IO;
using Start;
using UnityEngine;
using Xunit;

/// <summary>
/// A match played to its end (a team's WinScoreCount or the time-out) with the start's commands:
/// the player walks and grows mushrooms, the bots play on their own, and the scores decide. Then the result panel, the
/// settlement (six rows, an MVP, coins and ladder score), the lobby and the next match. A play
/// gives one outcome for a random seed; as the bots and skills change, the outcome of a seed
/// may change, so each test tries the seeds 1, 2, ... until its outcome comes.
/// </summary>
public class MatchEndTests : GameRun
{
    private const string Moves = "LLLLLLLL";

    private string m_sSeedData;
    private int m_iSeed = 1;

    public MatchEndTests() : base("match-end")
    {
    }

    /// <summary>
    /// For the seeds 1, 2, ...: a new account on new data, a match played to its end. Stops at
    /// the first match whose result panel shows sOutcome ("Victory" or "Defeat").
    /// </summary>
    private string PlayUntil(string sOutcome)
    {
        for (m_iSeed = 1; m_iSeed <= 10; m_iSeed++)
        {
            m_sSeedData = Path.Combine(m_sData, m_iSeed.ToString());
            Directory.CreateDirectory(m_sSeedData);
            Boot(m_sSeedData, true, m_iSeed);
            Run(RegisterLines("ann"));
            string sResult = PlayToTheEnd(Moves);
            if (sResult.Contains("  " + sOutcome + Environment.NewLine))
            {
                return sResult;
            }
        }
        Assert.Fail("no seed from 1 to 10 gives " + sOutcome + " with the play " + Moves);
        return null;
    }

    /// <summary>
    /// Starts a match and plays it: for each letter (L R U D) a one-second walk, then Grow; then
    /// waits until the match is over and returns what the result panel shows.
    /// </summary>
    private static string PlayToTheEnd(string sMoves)
    {
        Run(MatchLines(13));
        foreach (char c in sMoves)
        {
            string sAxis = c == 'L' ? "-1 0" : c == 'R' ? "1 0" : c == 'U' ? "0 1" : "0 -1";
            Run("joystick UIRoot/InGamePanel/Joystick " + sAxis, "wait 1", "release UIRoot/InGamePanel/Joystick",
                "press UIRoot/InGamePanel/Grow", "wait 1");
        }
        for (int i = 0; i < 600 && RTManager.Instance.m_eMatchState != EMatchState.End; i++)
        {
            Run("wait 1");
        }
        return Run("show UIRoot/MatchResultPanel(Clone)");
    }

    /// <summary>
    /// Closes the result and the settlement and checks them: six rows with names and scores, the
    /// player's row first with its MVP mark as the best score gives it, coins and ladder score as
    /// the settlement gives them, and the lobby showing them. Returns the expected coins and ladder score.
    /// </summary>
    private static int[] SettleAndBackToTheLobby(bool bVictory)
    {
        LifeObject pPlayer = Match.Instance.m_pPlayer;
        int iBest = 0;
        foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
        {
            iBest = Math.Max(iBest, pUnit.m_pCurrentData.Score);
        }
        bool bMVP = pPlayer.m_pCurrentData.Score == iBest;
        int iCoin = Math.Min(60, pPlayer.m_pCurrentData.Score * (bMVP ? 2 : 1));
        int iLadder = bVictory ? (bMVP ? 30 : 10) : -10;

        string sSettle = Run("click UIRoot/MatchResultPanel(Clone)/Close", "wait 1", "show UIRoot/MatchSettlePanel(Clone)");
        foreach (string sRow in new string[] { "Mate0", "Mate1", "Mate2", "Rival0", "Rival1", "Rival2" })
        {
            Assert.Contains("  " + sRow + Environment.NewLine, sSettle);
        }
        Assert.Contains("PlayerNameText \"ann\"", sSettle);
        Assert.Contains("    MVP" + Environment.NewLine, sSettle);
        Assert.Contains("Mate0" + Environment.NewLine + (bMVP ? "    MVP" + Environment.NewLine : string.Empty)
            + "    PlayerNameText \"ann\"" + Environment.NewLine + "    PlayerScoreText \"" + pPlayer.m_pCurrentData.Score + "\"", sSettle);
        Assert.Contains("RewardCoin \"Coin  + " + iCoin + "\"", sSettle);
        Assert.Contains("LadderIntegral \"Ladder integral  " + (iLadder > 0 ? "+" : string.Empty) + iLadder + "\"", sSettle);

        string sLobby = Run("click UIRoot/MatchSettlePanel(Clone)/Close", "wait 2", "show UIRoot");
        Assert.Equal(Scenes.LobbyScene, EngineHost.ActiveScene);
        Assert.False(PhotonNetwork.inRoom);
        Assert.True(PhotonNetwork.insideLobby);
        Assert.Contains("Coin \"" + iCoin + "\"", sLobby);
        Assert.Contains("LadderIntegral \"Ladder integral  " + iLadder + "\"", sLobby);
        Assert.DoesNotContain("MatchSettlePanel", sLobby);
        Assert.Equal(0, EngineHost.ExceptionCount);
        return new int[] { iCoin, iLadder };
    }

    [Fact]
    public void AWonMatchShowsVictoryThenTheSettlementAndTheRewardIsKeptAfterANewLogin()
    {
        string sResult = PlayUntil("Victory");

        Assert.True(InGamePanel.Instance.m_fMateScore > InGamePanel.Instance.m_fRivalScore);
        Assert.Contains("  Victory" + Environment.NewLine, sResult);
        Assert.DoesNotContain("Defeat", sResult);
        int[] pExpected = SettleAndBackToTheLobby(true);

        Boot(m_sSeedData, true, m_iSeed);
        string sLobby = Run("wait 2", "show UIRoot/LobbyPanel");
        Assert.Contains("Coin \"" + pExpected[0] + "\"", sLobby);
        Assert.Contains("LadderIntegral \"Ladder integral  " + pExpected[1] + "\"", sLobby);
        Run(MatchLines(13));
        Assert.Equal(Scenes.MatchScene, EngineHost.ActiveScene);
        Assert.Equal((int)GameConst.MaxRoomPlayer, Match.Instance.m_pAllLifeObjectList.Count);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void ALostMatchShowsDefeatThenTheSettlementAndANewMatchStartsFromTheLobby()
    {
        string sResult = PlayUntil("Defeat");

        Assert.True(InGamePanel.Instance.m_fMateScore <= InGamePanel.Instance.m_fRivalScore);
        Assert.Contains("  Defeat" + Environment.NewLine, sResult);
        Assert.DoesNotContain("Victory", sResult);
        SettleAndBackToTheLobby(false);

        Run("click UIRoot/LobbyPanel/Match", "wait 13");
        Assert.Equal(Scenes.MatchScene, EngineHost.ActiveScene);
        Assert.Equal(EMatchState.Start, RTManager.Instance.m_eMatchState);
        Assert.Equal((int)GameConst.MaxRoomPlayer, Match.Instance.m_pAllLifeObjectList.Count);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }
}
