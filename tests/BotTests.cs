using System;
using System.Collections.Generic;
using System.IO;
using BehaviorDesigner.Runtime;
using UnityEngine;
using Xunit;

/// <summary>
/// The bots: every species' behaviour tree (Resources/BehaviorTree) loads and builds, and in quick
/// matches started as a user starts them, with the player standing still, the five bots of each
/// match move, plant mushrooms and cast skills on their own, and the teams score.
/// </summary>
public class BotTests : GameRun
{
    private static readonly string[] s_pSpecies = { "Witch", "Fanner", "SneakerDinosaurs", "ToyBricks", "CrabMan", "BrownBear" };

    public BotTests() : base("bot")
    {
        UseData(m_sData);
    }

    [Fact]
    public void EverySpeciesTreeLoadsAndBuildsItsTasks()
    {
        EngineHost.Reset();
        List<string> pErrors = new List<string>();
        Action<LogType, string> pLog = (eType, sText) =>
        {
            if (eType == LogType.Error || eType == LogType.Exception)
            {
                pErrors.Add(sText);
            }
        };
        EngineHost.LogMessage += pLog;
        try
        {
            foreach (string sSpecies in s_pSpecies)
            {
                ExternalBehaviorTree pTree = Resources.Load<ExternalBehaviorTree>("BehaviorTree/BehaviorTree" + sSpecies);
                Assert.True(pTree != null, "no tree for " + sSpecies);
                Assert.Equal("BehaviorTree" + sSpecies, pTree.name);
                // Building it for a unit creates every task by class name and fills its fields.
                BehaviorTree pBehavior = new GameObject("Bot" + sSpecies).AddComponent<BehaviorTree>();
                pBehavior.ExternalBehavior = pTree;
                pBehavior.EnableBehavior();
            }
            Assert.Empty(pErrors);
        }
        finally
        {
            EngineHost.LogMessage -= pLog;
        }
    }

    [Fact]
    public void BotsOfEverySpeciesMovePlantAndCastWhileThePlayerStandsStill()
    {
        HashSet<ESpeciesType> pSeen = new HashSet<ESpeciesType>();
        HashSet<ESpeciesType> pPlanted = new HashSet<ESpeciesType>();
        HashSet<ESpeciesType> pCast = new HashSet<ESpeciesType>();
        // The bots' species are drawn at random when the match starts; these two draws give all six.
        foreach (int iSeed in new int[] { 2, 10 })
        {
            List<LifeObject> pBots = StartMatch(iSeed);
            Dictionary<LifeObject, Vector3> pStart = new Dictionary<LifeObject, Vector3>();
            Dictionary<LifeObject, bool> pHeld = new Dictionary<LifeObject, bool>();
            Dictionary<LifeObject, float[]> pCooldown = new Dictionary<LifeObject, float[]>();
            HashSet<LifeObject> pMoved = new HashSet<LifeObject>();
            foreach (LifeObject pBot in pBots)
            {
                Assert.Equal("BehaviorTree" + pBot.m_eSpeciesType, pBot.m_pBehaviourTree.ExternalBehavior.name);
                pSeen.Add(pBot.m_eSpeciesType);
                pStart[pBot] = pBot.transform.position;
                pHeld[pBot] = pBot.m_bCanDrop;
                pCooldown[pBot] = Cooldowns(pBot);
            }

            // Two minutes with the player idle; the pot hands every unit a mushroom now and then.
            for (int i = 0; i < 1200; i++)
            {
                Act("wait 0.1");
                foreach (LifeObject pBot in pBots)
                {
                    if (Vector3.Distance(pStart[pBot], pBot.transform.position) > 1f)
                    {
                        pMoved.Add(pBot);
                    }
                    // A unit plants by growing the mushroom it holds: it lets go of it in the Grow state.
                    if (pHeld[pBot] && !pBot.m_bCanDrop && pBot.m_sCurrentState == EAnimatorState.Grow.ToString())
                    {
                        pPlanted.Add(pBot.m_eSpeciesType);
                    }
                    pHeld[pBot] = pBot.m_bCanDrop;
                    // Only a cast raises a skill's cooldown.
                    float[] pNow = Cooldowns(pBot);
                    for (int j = 0; j < 3; j++)
                    {
                        if (pNow[j] > pCooldown[pBot][j])
                        {
                            pCast.Add(pBot.m_eSpeciesType);
                        }
                    }
                    pCooldown[pBot] = pNow;
                }
            }

            Assert.Equal(pBots.Count, pMoved.Count);
            Assert.True(InGamePanel.Instance.m_fMateScore + InGamePanel.Instance.m_fRivalScore > 0f, "no team scored (seed " + iSeed + ")");
            Assert.Equal(0, EngineHost.ExceptionCount);
        }
        Assert.Equal(6, pSeen.Count);
        pSeen.ExceptWith(pPlanted);
        Assert.True(pSeen.Count == 0, "never planted: " + string.Join(", ", pSeen));
        pSeen.UnionWith(pPlanted);
        pSeen.ExceptWith(pCast);
        Assert.True(pSeen.Count == 0, "never cast a skill: " + string.Join(", ", pSeen));
    }

    /// <summary>Boot, register, press the lobby's match button and wait for the start; returns the five bots.</summary>
    private List<LifeObject> StartMatch(int iSeed)
    {
        // A first start each time: nothing saved, nobody signed in.
        string sData = Path.Combine(m_sData, "match" + iSeed);
        Directory.CreateDirectory(sData);
        Boot(sData, true);
        Act(RegisterLines("watcher" + iSeed));
        UnityEngine.Random.InitState(iSeed);
        Act(MatchLines(GameConst.GameStartCountdown + 3));
        Assert.Equal(EMatchState.Start, RTManager.Instance.m_eMatchState);
        List<LifeObject> pBots = Match.Instance.m_pAllLifeObjectList.FindAll(p => p.m_iId > GameConst.AiId);
        Assert.Equal(5, pBots.Count);
        return pBots;
    }

    private static float[] Cooldowns(LifeObject pBot)
    {
        return new float[] { pBot.m_pCurrentData.m_fSkillATimeCD, pBot.m_pCurrentData.m_fSkillBTimeCD, pBot.m_pCurrentData.m_fSkillCTimeCD };
    }
}
