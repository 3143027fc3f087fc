/*
 * Boots the game on fresh data, registers "ann", starts a match and checks it at two moments.
 * Right after the match lines, the map's houses, spore producers, rocks, bushes, trees and
 * mushrooms are spawned, but no units exist yet. One second after the start countdown, six units
 * stand on the floor in two teams of three. The checks cover the player's own unit, the bots' ids
 * and names, the HUD's three skill thumbnails and its two empty score bars.
 */
using System;
using System.Collections.Generic;
using Start;
using UnityEngine;
using Xunit;

/// <summary>
/// A quick match as a user starts it: boot (which connects), register, press the lobby's match
/// button once, then wait through the countdown with the start's commands.
/// </summary>
public class MatchStartTests : GameRun
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from its own boot and
    /// registration.
    /// </summary>
    public MatchStartTests() : base("match")
    {
        Boot(m_sData, true);
        Run(RegisterLines("ann"));
    }

    /// <summary>
    /// Counts only the direct children of the object at sParent whose name equals sName exactly.
    /// </summary>
    private static int Count(string sParent, string sName)
    {
        int iCount = 0;
        foreach (Transform pChild in EngineHost.Find(sParent).transform)
        {
            iCount += pChild.name == sName ? 1 : 0;
        }
        return iCount;
    }

    [Fact]
    public void MatchButtonBuildsTheMapAndAfterTheCountdownSixUnitsStandInTwoTeams()
    {
        // The room server is the loopback address, and Photon's settings carry that same address.
        Assert.Equal("127.0.0.1", RTManager.Instance.ServerAddress);
        Assert.Equal(RTManager.Instance.ServerAddress, PhotonNetwork.PhotonServerSettings.ServerAddress);
        Run(MatchLines(2));

        Assert.Equal(Scenes.MatchScene, EngineHost.ActiveScene);
        // One house or spore producer is expected for every two entries of its position array.
        Assert.Equal(GameConst.m_pHousePosArray.Length / 2, Count("Others", "House(Clone)"));
        Assert.Equal(GameConst.m_pSporeProducerPosArray.Length / 2, Count("Others", "SporeProducer(Clone)"));
        Assert.Equal(GameConst.MaxRockCount, Count("Others", "Rock(Clone)"));
        Assert.Equal(GameConst.MaxBushCount, Count("Others", "Bush(Clone)"));
        Assert.Equal(GameConst.MaxTreeCount, Count("Trees", "Tree0(Clone)"));
        Assert.Equal(GameConst.MaxMushroomCount, Count("Mushrooms", "Mushroom0(Clone)"));
        // Units appear only once the countdown ends.
        Assert.Empty(Match.Instance.m_pAllLifeObjectList);

        // Waiting one second past GameStartCountdown lets the countdown finish before the HUD is
        // read.
        string sShown = Run("wait " + (GameConst.GameStartCountdown + 1), "show UIRoot/InGamePanel");

        List<LifeObject> pUnits = Match.Instance.m_pAllLifeObjectList;
        Assert.Equal((int)GameConst.MaxRoomPlayer, pUnits.Count);
        Assert.Equal(3, Match.Instance.m_pTeamAList.Count);
        Assert.Equal(3, Match.Instance.m_pTeamBList.Count);
        LifeObject pPlayer = Match.Instance.m_pPlayer;
        Assert.Equal(PhotonNetwork.player.ID, pPlayer.m_iId);
        Assert.Equal(Singleton<PlayerData>.Instance.InUseSpeciesType, pPlayer.m_eSpeciesType);
        Assert.Equal("ann", pPlayer.m_pMatchPlayerData.m_sName);
        foreach (LifeObject pUnit in pUnits)
        {
            // Each unit stands strictly inside half the floor's width on x and half its height on
            // z.
            Assert.True(Mathf.Abs(pUnit.transform.position.x) < GameConst.HalfFloorWidth && Mathf.Abs(pUnit.transform.position.z) < GameConst.HalfFloorHeight);
            if (pUnit != pPlayer)
            {
                // Bots have ids above GameConst.AiId and names from PlayerName.AIName().
                Assert.True(pUnit.m_iId > GameConst.AiId);
                Assert.Contains(pUnit.m_pMatchPlayerData.m_sName, PlayerName.AIName());
            }
        }

        InitialData pData = Singleton<GameConst>.Instance.GetInitialData(pPlayer.m_eSpeciesType);
        // The first skill's thumbnail must sit directly under SkillA; the second and third are
        // only checked for presence.
        Assert.Contains("SkillA" + Environment.NewLine + "    Thumb [image \"" + pData.m_eFirstSkill + "\"]", sShown);
        Assert.Contains("Thumb [image \"" + pData.m_eSecondSkill + "\"]", sShown);
        Assert.Contains("Thumb [image \"" + pData.m_eThirdSkill + "\"]", sShown);
        Assert.Contains("MateScoreBar [fill 0]", sShown);
        Assert.Contains("RivalScoreBar [fill 0]", sShown);
        Assert.DoesNotContain("Mask", sShown);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }
}
