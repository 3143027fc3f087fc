using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Playing a quick match as a user plays it: boot, register, start the match with the lobby's
/// button, then move with the HUD's joystick and use its Grow button, with the start's commands.
/// The five bots play too; the tests read the state (positions, scores, health) and choose where
/// to walk from it, but write nothing.
/// </summary>
public class PlayTests : GameRun
{
    private const string Joystick = "UIRoot/InGamePanel/Joystick";

    public PlayTests() : base("play")
    {
        Boot(m_sData, true);
        Run(RegisterLines("ann"));
        Run(MatchLines(2));
        Run("wait " + (GameConst.GameStartCountdown + 1));
        Assert.Equal(EMatchState.Start, RTManager.Instance.m_eMatchState);
    }

    private static LifeObject Me
    {
        get { return Match.Instance.m_pPlayer; }
    }

    private static void Stick(string sPath, float fX, float fY)
    {
        Run(string.Format(CultureInfo.InvariantCulture, "joystick {0} {1} {2}", sPath, fX, fY));
    }

    private static Vector3 Flat(Vector3 v)
    {
        v.y = 0f;
        return v;
    }

    /// <summary>
    /// Walks the player to vTarget with the joystick, waiting out a death on the way. False if it
    /// is not there within fSeconds.
    /// </summary>
    private static bool WalkTo(Vector3 vTarget, float fTolerance, float fSeconds = 30f)
    {
        float fEnd = Time.time + fSeconds;
        while (Time.time < fEnd)
        {
            Vector3 vTo = Flat(vTarget - Me.transform.position);
            if (vTo.magnitude < fTolerance)
            {
                Run("release " + Joystick);
                return true;
            }
            vTo = vTo.normalized * Mathf.Clamp(vTo.magnitude, 0.2f, 1f);
            Stick(Joystick, vTo.x, vTo.z);
        }
        Run("release " + Joystick);
        return false;
    }

    private static LifeObject NearestRival()
    {
        LifeObject pNearest = null;
        foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
        {
            if (pUnit.m_eTeam != Me.m_eTeam && pUnit.CheckStateValid() && pUnit.CurrentState() != "InTree"
                && (pNearest == null || Flat(pUnit.transform.position - Me.transform.position).sqrMagnitude < Flat(pNearest.transform.position - Me.transform.position).sqrMagnitude))
            {
                pNearest = pUnit;
            }
        }
        return pNearest;
    }

    [Fact]
    public void TheJoystickMovesThePlayersUnitAlongItsAxisAndReleasingItStops()
    {
        LifeObject p = Me;
        Vector3 vStart = p.transform.position;
        float fDirection = vStart.x > 0f ? -1f : 1f;
        Stick(Joystick, fDirection, 0f);
        Run("wait 1");
        Vector3 vMoved = p.transform.position;
        Assert.True((vMoved.x - vStart.x) * fDirection > 0.2f, "moved from " + vStart + " to " + vMoved);
        Assert.True(Mathf.Abs(vMoved.z - vStart.z) < 0.1f);
        Assert.True(Vector3.Angle(p.transform.forward, new Vector3(fDirection, 0f, 0f)) < 1f);
        Assert.Equal("Move", p.CurrentState());

        float fUp = vMoved.z > 0f ? -1f : 1f;
        Stick(Joystick, 0f, fUp);
        Run("wait 1");
        Assert.True((p.transform.position.z - vMoved.z) * fUp > 0.2f);

        Run("release " + Joystick);
        Vector3 vStopped = p.transform.position;
        Run("wait 1");
        Assert.True(Flat(p.transform.position - vStopped).magnitude < 0.01f);

        // The keys the panel reads: J taps skill A (its cooldown starts), K is the Grow button.
        Assert.True(p.m_pCurrentData.m_fSkillATimeCD <= 0f);
        Run("key J");
        Assert.Equal(p.m_pInitialData.m_fSkillATimeCD, p.m_pCurrentData.m_fSkillATimeCD, 0.5f);
        Assert.True(p.m_fGrowTimeCD <= 0f);
        Run("key K");
        Assert.True(p.m_fGrowTimeCD > 0f);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    /// <summary>
    /// Where to plant next to enclose a rival mushroom: an unused cell next to the rival mushroom
    /// with the fewest open sides, all of which can be planted. Walls are what the match counts as
    /// walls: the board's edge, rocks, trees, eggs and the team's own placed mushrooms.
    /// </summary>
    private static bool NextPlant(out Vector2 vRival, out Vector2 vPlant)
    {
        vRival = Vector2.zero;
        vPlant = Vector2.zero;
        int iBest = int.MaxValue;
        Vector2[] pSides = { new Vector2(0, 1), new Vector2(0, -1), new Vector2(-1, 0), new Vector2(1, 0) };
        foreach (KeyValuePair<Vector2, Mushroom> pRival in Match.Instance.m_pMushroomDict)
        {
            if (pRival.Value.m_eTeam == Me.m_eTeam || pRival.Value.m_pOwner != null)
            {
                continue;
            }
            List<Vector2> pOpen = new List<Vector2>();
            bool bPlantable = true;
            foreach (Vector2 vSide in pSides)
            {
                Vector2 vCell = pRival.Key + vSide;
                Mushroom pMushroom;
                bool bWall = Utility.IsOutBoundsOrRock(vCell)
                    || (Match.Instance.m_pMushroomDict.TryGetValue(vCell, out pMushroom) && pMushroom.m_eTeam == Me.m_eTeam && pMushroom.m_pOwner == null)
                    || Match.Instance.m_pTreeList.Exists(t => Utility.GetCellPostion(t.transform) == vCell)
                    || Match.Instance.m_pEggList.Exists(e => e != null && Utility.GetCellPostion(e.transform) == vCell);
                if (!bWall)
                {
                    pOpen.Add(vCell);
                    bPlantable &= RTManager.Instance.m_pUnusedPosList.Contains(vCell) && !Match.Instance.m_pActiveTrackDict.ContainsKey(vCell);
                }
            }
            if (bPlantable && pOpen.Count > 0 && pOpen.Count < iBest)
            {
                iBest = pOpen.Count;
                vRival = pRival.Key;
                vPlant = pOpen[0];
            }
        }
        return iBest != int.MaxValue;
    }

    private static HashSet<Vector2> RivalMushrooms()
    {
        HashSet<Vector2> pCells = new HashSet<Vector2>();
        foreach (KeyValuePair<Vector2, Mushroom> pMushroom in Match.Instance.m_pMushroomDict)
        {
            if (pMushroom.Value.m_eTeam != Me.m_eTeam)
            {
                pCells.Add(pMushroom.Key);
            }
        }
        return pCells;
    }

    private static HashSet<Vector2> Fires()
    {
        HashSet<Vector2> pCells = new HashSet<Vector2>();
        foreach (Fire pFire in Match.Instance.m_pFireEffectList)
        {
            if (pFire.gameObject.activeSelf)
            {
                pCells.Add(Utility.GetCellPostion(pFire.transform));
            }
        }
        return pCells;
    }

    [Fact]
    public void PlantingMushroomsAroundARivalOneExplodesItAndTheTeamScoreRises()
    {
        InGamePanel pPanel = InGamePanel.Instance;
        bool bEliminated = false;
        float fEnd = Time.time + 300f;
        while (!bEliminated && Time.time < fEnd)
        {
            // A mushroom to plant comes with the soup pot's reset (and with a kill).
            Vector2 vRival;
            Vector2 vPlant;
            if (!Me.m_bCanDrop || Me.CurrentState() == "Death" || !NextPlant(out vRival, out vPlant))
            {
                Run("wait 0.5");
                continue;
            }
            if (!WalkTo(vPlant.Projection(), 0.15f, 20f) || Utility.GetCellPostion(Me.transform) != vPlant || !RTManager.Instance.m_pUnusedPosList.Contains(vPlant))
            {
                Run("wait 0.1");
                continue;
            }
            HashSet<Vector2> pRivals = RivalMushrooms();
            HashSet<Vector2> pBurning = Fires();
            float fScore = pPanel.m_fMateScore;
            float fRivalScore = pPanel.m_fRivalScore;
            float fSpores = Match.Instance.m_pAllSporeProducerList.Sum(pProducer => pProducer.m_fProduceTime);
            Run("press UIRoot/InGamePanel/Grow");
            if (Me.CurrentState() != "Grow")
            {
                // Knocked down or stunned as it pressed.
                continue;
            }
            Run("wait 0.5");
            if (Match.Instance.m_pMushroomDict.ContainsKey(vRival) && Match.Instance.m_pMushroomDict[vRival].m_eTeam != Me.m_eTeam)
            {
                // Not closed yet: another side is still open.
                continue;
            }
            // Enclosed: fire burns on the cleared cells around the planted one.
            HashSet<Vector2> pFires = Fires();
            pFires.ExceptWith(pBurning);
            HashSet<Vector2> pBlast = new HashSet<Vector2>();
            Queue<Vector2> pNext = new Queue<Vector2>();
            pNext.Enqueue(vPlant);
            while (pNext.Count > 0)
            {
                Vector2 vCell = pNext.Dequeue();
                if (pFires.Contains(vCell) && pBlast.Add(vCell))
                {
                    pNext.Enqueue(vCell + new Vector2(0f, 1f));
                    pNext.Enqueue(vCell + new Vector2(0f, -1f));
                    pNext.Enqueue(vCell + new Vector2(-1f, 0f));
                    pNext.Enqueue(vCell + new Vector2(1f, 0f));
                }
            }
            if (!pBlast.Contains(vRival) || pBlast.Count != pFires.Count || pPanel.m_fRivalScore != fRivalScore
                || Match.Instance.m_pAllSporeProducerList.Sum(pProducer => pProducer.m_fProduceTime) > fSpores)
            {
                // Gone otherwise, or another explosion or a spore producer's score at the same
                // moment: not the player's doing alone.
                continue;
            }
            // Each rival mushroom it cleared adds EliminateMushroomScore to the team.
            bEliminated = true;
            pRivals.ExceptWith(RivalMushrooms());
            Assert.Subset(pBlast, pRivals);
            Assert.Equal(fScore + pRivals.Count * GameConst.EliminateMushroomScore, pPanel.m_fMateScore);
            string sBar = (pPanel.m_fMateScore / GameConst.WinScoreCount).ToString("0.##", CultureInfo.InvariantCulture);
            Assert.Contains("MateScoreBar [fill " + sBar + "]", Run("show UIRoot/InGamePanel/Score"));
            // A rival unit standing in the blast dies, killed by the planter.
            foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
            {
                if (pUnit.m_eTeam != Me.m_eTeam && pUnit.m_pCurrentData.Health <= 0f && pUnit.m_iExecutorId == Me.m_iId)
                {
                    Assert.Equal("Death", pUnit.CurrentState());
                }
            }
        }
        Assert.True(bEliminated, "no rival mushroom enclosed");
        // A message about a mushroom no longer on the board changes nothing.
        int iMushrooms = Match.Instance.m_pMushroomDict.Count;
        RTManager.Instance.m_pPhotonView.RPC(ERequestType.OnReceivedMessage.ToString(), PhotonTargets.All, SerializeTool.Serialize(new RestrictMushroom() { m_iHitPlayerId = GameConst.InvalidId, m_iMushroomId = -1 }), (byte)ERequestType.RestrictMushroom);
        Assert.Equal(iMushrooms, Match.Instance.m_pMushroomDict.Count);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void AnEggPickedUpAndThrownStunsTheUnitItHits()
    {
        bool bHit = false;
        float fEnd = Time.time + 200f;
        while (!bHit && Time.time < fEnd)
        {
            // Pick up: walk onto a lying egg and press Grow.
            Egg pEgg = Match.Instance.m_pEggList.Find(e => e != null && e.m_pHoldLifeObject == null && !e.m_bThrow);
            if (Me.m_pEgg == null)
            {
                if (pEgg == null || Me.CurrentState() == "Death" || !WalkTo(pEgg.transform.position, 0.5f, 20f) || pEgg == null || pEgg.m_pHoldLifeObject != null)
                {
                    Run("wait 0.5");
                    continue;
                }
                Run("wait 0.5", "press UIRoot/InGamePanel/Grow");
                if (Me.m_pEgg != pEgg)
                {
                    continue;
                }
                Assert.Same(Me.m_pHandPos, pEgg.transform.parent);
                Assert.DoesNotContain(pEgg, Match.Instance.m_pEggList);
                if (Me.CurrentState() == "Grow")
                {
                    // Holding a mushroom too: this Grow plants it and throws the egg at once.
                    Run("wait 1");
                    continue;
                }
            }
            // Throw: close in on a rival and press Grow; the egg flies at the rival most in front.
            pEgg = Me.m_pEgg;
            LifeObject pRival = NearestRival();
            if (pRival == null || Me.CurrentState() != "Move" || !WalkTo(pRival.transform.position, 2.5f, 5f))
            {
                Run("wait 0.5");
                continue;
            }
            Dictionary<LifeObject, string> pStates = new Dictionary<LifeObject, string>();
            foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
            {
                pStates[pUnit] = pUnit.CurrentState();
            }
            Run("press UIRoot/InGamePanel/Grow", "wait 0.3");
            if (!pEgg.m_bThrow)
            {
                // Knocked down or stunned before the throw.
                continue;
            }
            for (int i = 0; i < 150 && pEgg != null; i++)
            {
                EngineHost.RunFrames(1);
                if (pEgg == null)
                {
                    break;
                }
                foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
                {
                    pStates[pUnit] = pUnit.CurrentState();
                }
            }
            Assert.Null(Me.m_pEgg);
            Assert.True(pEgg == null, "a thrown egg flies on until it hits or leaves the board");
            // The egg is gone: it hit a unit, which is now stunned, or it left the board.
            foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
            {
                if (pUnit != Me && pUnit.CurrentState() == "Stun" && pStates[pUnit] != "Stun")
                {
                    bHit = true;
                    Vector3 vStunned = pUnit.transform.position;
                    Run("wait " + (GameConst.StunTime / 2f));
                    if (pUnit.CurrentState() == "Death")
                    {
                        // Killed while it could not move.
                        break;
                    }
                    Assert.Equal("Stun", pUnit.CurrentState());
                    Assert.True(Flat(pUnit.transform.position - vStunned).magnitude < 0.01f, "a stunned unit stands still");
                    Run("wait " + (GameConst.StunTime / 2f + 0.5f));
                    Assert.NotEqual("Stun", pUnit.CurrentState());
                    break;
                }
            }
        }
        Assert.True(bHit, "no egg hit a unit");
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void AUnitWhoseHealthReachesZeroDiesRespawnsAfterTheDeathTimeAndItsKillerGainsExperience()
    {
        // The player goes at the nearest rival and punches (skill A) when in reach; the bots fight
        // back. The first death the player is part of, as victim or killer, is followed.
        LifeObject pVictim = null;
        Dictionary<LifeObject, int> pExperience = new Dictionary<LifeObject, int>();
        float fEnd = Time.time + 300f;
        while (pVictim == null && Time.time < fEnd)
        {
            LifeObject pRival = NearestRival();
            Vector3 vTo = pRival == null ? Vector3.zero : Flat(pRival.transform.position - Me.transform.position).normalized;
            string[] pLines = { "wait 0.1" };
            if (Me.CurrentState() != "Death" && pRival != null && Flat(pRival.transform.position - Me.transform.position).magnitude > 1f)
            {
                pLines = new string[] { string.Format(CultureInfo.InvariantCulture, "joystick {0} {1} {2}", Joystick, vTo.x, vTo.z) };
            }
            else if (Me.CurrentState() != "Death" && pRival != null)
            {
                pLines = new string[] { string.Format(CultureInfo.InvariantCulture, "joystick {0} {1} {2}", Joystick, vTo.x * 0.05f, vTo.z * 0.05f),
                    "release " + Joystick, "joystick UIRoot/InGamePanel/SkillA 0 0", "release UIRoot/InGamePanel/SkillA" };
            }
            foreach (string sLine in pLines)
            {
                Dictionary<LifeObject, string> pStates = new Dictionary<LifeObject, string>();
                foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
                {
                    pStates[pUnit] = pUnit.CurrentState();
                    pExperience[pUnit] = pUnit.m_pCurrentData.Experience;
                }
                Run(sLine);
                pVictim = Match.Instance.m_pAllLifeObjectList.Find(u => u.CurrentState() == "Death" && pStates[u] != "Death" && (u == Me || u.m_iExecutorId == Me.m_iId));
                if (pVictim != null)
                {
                    break;
                }
            }
        }
        Run("release " + Joystick);
        Assert.True(pVictim != null, "nobody died");
        Assert.Equal(0f, pVictim.m_pCurrentData.Health);
        LifeObject pKiller = Match.Instance.m_pAllLifeObjectList.Find(u => u.m_iId == pVictim.m_iExecutorId);
        Assert.NotNull(pKiller);
        Assert.True(pKiller.m_pCurrentData.Experience > pExperience[pKiller], "experience for the killer");
        Assert.True(pKiller.m_bCanDrop, "a mushroom for the killer");

        // Down for GameConst.DeathTime, standing where it fell; then up again at full health on a spawn cell.
        Vector3 vFell = pVictim.transform.position;
        float fDied = Time.time;
        Run("wait " + (GameConst.DeathTime - 1f));
        Assert.Equal("Death", pVictim.CurrentState());
        Assert.True(Flat(pVictim.transform.position - vFell).magnitude < 0.01f);
        while (pVictim.CurrentState() == "Death" && Time.time < fDied + GameConst.DeathTime + 1f)
        {
            EngineHost.RunFrames(1);
        }
        Assert.Equal("Move", pVictim.CurrentState());
        Assert.InRange(Time.time - fDied, GameConst.DeathTime - 0.3f, GameConst.DeathTime + 0.3f);
        Assert.Equal(pVictim.m_pInitialData.m_fHealth, pVictim.m_pCurrentData.Health);
        Assert.Contains(Match.Instance.m_pRandomPlayerPosList, v => Flat(v.Projection() - pVictim.transform.position).magnitude < 0.3f);

        // Another player's unit is respawned by that player's client, not by a copy here.
        LifeObject pRemote = Match.Instance.m_pAllLifeObjectList.Find(u => u != Me && u.CurrentState() == "Move");
        pRemote.m_pCurrentData.SetHealth(0f, true, Me.m_iId);
        Run("wait 0.5");
        Assert.Equal("Death", pRemote.CurrentState());
        pRemote.m_bIsRemote = true;
        Run("wait " + (GameConst.DeathTime + 1f));
        Assert.Equal("Death", pRemote.CurrentState());
        Assert.Equal(0, EngineHost.ExceptionCount);
    }
}
