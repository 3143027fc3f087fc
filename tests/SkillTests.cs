using System;
using System.Globalization;
using System.Reflection;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject;
using UnityEngine;
using Xunit;

/// <summary>
/// The hero skills as a user casts them: boot, register, buy and select the hero in the hero panel,
/// start a match, then use the HUD's skill joysticks (SkillA/B/C) with the start's commands. Skills
/// B and C unlock with experience, which the player earns by kills. The bots' trees are taken out
/// so that they stand where the test puts them and do not fight back.
/// </summary>
public class SkillTests : GameRun
{
    private const string Cells = "UIRoot/HeroPanel(Clone)/ScrollView/Container/HeroItem(Clone)/";

    public SkillTests() : base("skill")
    {
        Boot(m_sData, true);
        Run(RegisterLines("ann"));
    }

    /// <summary>Buys and selects the hero in the hero panel, starts a match, quiets the bots.</summary>
    private static LifeObject Play(ESpeciesType eHero)
    {
        if (eHero != Singleton<PlayerData>.Instance.InUseSpeciesType)
        {
            Singleton<PlayerData>.Instance.Coin = Singleton<GameConst>.Instance.GetInitialData(eHero).m_iPrice;
            Run("click UIRoot/LobbyPanel/Hero", "wait 1", "click " + Cells + eHero, "click UIRoot/Dialog(Clone)/Yes", "wait 1",
                "click " + Cells + eHero, "wait 1", "click UIRoot/HeroPanel(Clone)/Close", "wait 1");
        }
        Run(MatchLines(GameConst.GameStartCountdown));
        while (Match.Instance.m_pAllLifeObjectList.Count < GameConst.MaxRoomPlayer)
        {
            Run("wait 0.1");
        }
        LifeObject p = Match.Instance.m_pPlayer;
        Assert.Equal(eHero, p.m_eSpeciesType);
        foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
        {
            if (pUnit != p)
            {
                pUnit.m_pBehaviourTree.ExternalBehavior = null;
            }
        }
        Aside(p);
        while (RTManager.Instance.m_eMatchState != EMatchState.Start)
        {
            Run("wait 0.1");
        }
        return p;
    }

    /// <summary>
    /// Once the last animation is over, taps (or drags toward vAxis, on x and z, and holds) a skill
    /// joystick: A, B or C.
    /// </summary>
    private static void Cast(LifeObject p, string sSkill, Vector3 vAxis = default(Vector3), float fHold = 0f)
    {
        for (int i = 0; i < 20 && p.CurrentState() != EAnimatorState.Move.ToString(); i++)
        {
            Run("wait 0.1");
        }
        Vector3 n = vAxis.normalized;
        Run("joystick UIRoot/InGamePanel/Skill" + sSkill + " " + n.x.ToString(CultureInfo.InvariantCulture) + " " + n.z.ToString(CultureInfo.InvariantCulture),
            "wait " + fHold.ToString(CultureInfo.InvariantCulture), "release UIRoot/InGamePanel/Skill" + sSkill);
    }

    /// <summary>A skill still locked: the cast changes no state and starts no cooldown.</summary>
    private static void Locked(LifeObject p, string sSkill)
    {
        Cast(p, sSkill);
        Run("wait 0.6");
        Assert.Equal(EAnimatorState.Move.ToString(), p.CurrentState());
        Assert.Equal(float.MaxValue, sSkill == "B" ? p.m_pCurrentData.m_fSkillBTimeCD : p.m_pCurrentData.m_fSkillCTimeCD);
    }

    /// <summary>Walks one step toward vDirection (the HUD's move stick), then stands at the centre of cell vCell.</summary>
    private static void Face(LifeObject p, Vector2 vDirection, Vector2 vCell)
    {
        Run("joystick UIRoot/InGamePanel/Joystick " + vDirection.x.ToString(CultureInfo.InvariantCulture) + " " + vDirection.y.ToString(CultureInfo.InvariantCulture),
            "release UIRoot/InGamePanel/Joystick");
        p.transform.position = vCell.Projection();
        Run("wait 0.1");
    }

    /// <summary>Puts every other unit in the far corner from the player, out of the way of its skills.</summary>
    private static void Aside(LifeObject p)
    {
        foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
        {
            if (pUnit != p)
            {
                Put(pUnit, new Vector3(-Math.Sign(p.transform.position.x) * (3.5f + pUnit.m_iId % 3), 0f, -Math.Sign(p.transform.position.z) * (2.5f + pUnit.m_iId % 2)));
            }
        }
    }

    private static void Put(LifeObject pUnit, Vector3 vPosition)
    {
        pUnit.transform.position = vPosition;
        pUnit.m_vAIDestination = vPosition;
    }

    private static LifeObject Unit(LifeObject p, bool bMate)
    {
        for (int i = 0; i < 20; i++)
        {
            foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
            {
                if (pUnit != p && (pUnit.m_eTeam == p.m_eTeam) == bMate && pUnit.CheckStateValid() && pUnit.m_pCurrentData.Health > 0)
                {
                    return pUnit;
                }
            }
            Run("wait 1");
        }
        throw new InvalidOperationException("no unit alive");
    }

    /// <summary>
    /// Experience as play gives it: a rival falls by the player's hand (its health to 0 with the
    /// player as executor, as a skill's hit does) and its Death credits the player with one.
    /// </summary>
    private static void Kill(LifeObject p, int iExperience)
    {
        while (p.m_pCurrentData.Experience < iExperience)
        {
            LifeObject pRival = Unit(p, false);
            pRival.m_pCurrentData.SetHealth(0, true, p.m_iId);
            Run("wait 0.2");
            Assert.Equal(EAnimatorState.Death.ToString(), pRival.CurrentState());
        }
        Aside(p);
    }

    /// <summary>A bot's task started on pUnit as the unit's tree starts it; the status of its first update.</summary>
    private static TaskStatus Tick(Task pTask, LifeObject pUnit)
    {
        typeof(Task).GetProperty("Owner").SetValue(pTask, pUnit.m_pBehaviourTree);
        pTask.OnAwake();
        pTask.OnStart();
        return pTask.OnUpdate();
    }

    /// <summary>An effect of type T playing at vPosition.</summary>
    private static bool Shown<T>(Vector3 vPosition) where T : Component
    {
        return Playing<T>(vPosition) > 0;
    }

    /// <summary>How many effects of type T are playing at vPosition.</summary>
    private static int Playing<T>(Vector3 vPosition) where T : Component
    {
        int iCount = 0;
        foreach (Transform pChild in Match.Instance.m_pOthersParent)
        {
            if (pChild.GetComponent<T>() != null && pChild.gameObject.activeSelf && pChild.position == vPosition)
            {
                iCount++;
            }
        }
        return iCount;
    }

    /// <summary>The free cell in no bush nearest the centre, with a way of iCells free cells ahead.</summary>
    private static Vector2 Open(int iCells = 2)
    {
        Vector2 vOpen = new Vector2(99f, 99f);
        foreach (Vector2 vCell in RTManager.Instance.m_pUnusedPosList)
        {
            if (Free(vCell) && !RTManager.Instance.m_pBushGroupList.Exists(g => g.Contains(vCell)) && vCell.magnitude < vOpen.magnitude && Ahead(vCell, iCells) != Vector2.zero)
            {
                vOpen = vCell;
            }
        }
        return vOpen;
    }

    private static bool Free(Vector2 vCell)
    {
        return !Utility.IsOutBoundsOrRock(vCell) && !Match.Instance.m_pMushroomDict.ContainsKey(vCell);
    }

    /// <summary>A direction (one of four) along which the iCells cells next to vCell are free, or zero.</summary>
    private static Vector2 Ahead(Vector2 vCell, int iCells = 2)
    {
        foreach (Vector2 d in new Vector2[] { new Vector2(1f, 0f), new Vector2(-1f, 0f), new Vector2(0f, 1f), new Vector2(0f, -1f) })
        {
            int i = 1;
            while (i <= iCells && Free(vCell + d * i))
            {
                i++;
            }
            if (i > iCells)
            {
                return d;
            }
        }
        return Vector2.zero;
    }

    /// <summary>A cell (a rock or mushroom) with free cells one behind and two ahead along one of the four directions.</summary>
    private static Vector2 Line(System.Collections.Generic.IEnumerable<Vector2> pCells, out Vector2 vDirection)
    {
        foreach (Vector2 vCell in pCells)
        {
            foreach (Vector2 d in new Vector2[] { new Vector2(1f, 0f), new Vector2(-1f, 0f), new Vector2(0f, 1f), new Vector2(0f, -1f) })
            {
                if (Free(vCell - d) && Free(vCell + d) && Free(vCell + d * 2))
                {
                    vDirection = d;
                    return vCell;
                }
            }
        }
        throw new InvalidOperationException("no line");
    }

    [Fact]
    public void BrownBearPunchesThrowsAGrenadeThatBlowsUpWhereItLandsAndGoesBallistic()
    {
        LifeObject p = Play(ESpeciesType.BrownBear);
        Locked(p, "B");
        Assert.False(p.m_pGrenade.gameObject.activeSelf);
        Locked(p, "C");

        // A, KnightFist (key J): the rival just ahead takes Attack * 0.3 standing.
        LifeObject r = Unit(p, false);
        Put(r, p.transform.position + p.transform.forward);
        float fHealth = r.m_pCurrentData.Health;
        Run("key J", "wait 0.5");
        Assert.Equal(fHealth - p.m_pCurrentData.Attack * 0.3f, r.m_pCurrentData.Health, 3);

        // B, Grenade: thrown 5 units a second held toward the centre; it lands 2 s later and blows up there.
        Kill(p, p.m_pInitialData.m_iSecondExperience);
        Vector3 vFrom = p.transform.position;
        Cast(p, "B", -vFrom, 0.5f);
        Assert.True(p.m_pGrenade.gameObject.activeSelf);
        Vector3 vLand = p.m_pGrenade.m_vDesirePos;
        Assert.InRange(Vector3.Distance(vFrom, vLand), 1f, 4f);
        r = Unit(p, false);
        Put(r, vLand);
        Run("wait 2");
        Assert.False(p.m_pGrenade.gameObject.activeSelf);
        Assert.Equal(0f, r.m_pCurrentData.Health);
        Assert.True(Shown<Explode>(vLand));

        // C, GoBallistic: dashes toward the drag at three times its speed and hits who it meets.
        Kill(p, p.m_pInitialData.m_iThirdExperience);
        vFrom = p.transform.position;
        r = Unit(p, false);
        Put(r, vFrom - vFrom.normalized * 2f);
        fHealth = r.m_pCurrentData.Health;
        Cast(p, "C", -vFrom);
        Assert.Equal(EAnimatorState.SkillC.ToString(), p.CurrentState());
        Run("wait 1");
        Assert.True(Vector3.Distance(vFrom, p.transform.position) > 1f);
        Assert.Equal(Math.Max(0f, fHealth - p.m_pCurrentData.Attack * 1.5f), r.m_pCurrentData.Health, 3);

        // A bot's SkillGrenade and SkillGoBallistic tasks report success when they cast.
        Run("wait " + (p.m_pInitialData.m_fSkillCTimeCD + 0.5f).ToString(CultureInfo.InvariantCulture));
        Assert.Equal(TaskStatus.Success, Tick(new SkillGrenade(), p));
        Assert.Equal(TaskStatus.Success, Tick(new SkillGoBallistic(), p));
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void BotTasksJudgeTheBoardAroundTheirUnit()
    {
        LifeObject p = Play(ESpeciesType.BrownBear);

        // IsRivalBetweenDropPosition: a rival ahead on the way to the drop cell blocks it; one behind does not.
        Vector2 vCell = Open();
        Vector2 d = Ahead(vCell);
        Put(p, vCell.Projection());
        p.m_vAIDropPosition = (vCell + d * 3).Projection();
        LifeObject r = Unit(p, false);
        Put(r, (vCell + d).Projection());
        Run("wait 0.1");
        Assert.Equal(TaskStatus.Success, Tick(new IsRivalBetweenDropPosition(), p));
        Put(r, (vCell - d).Projection());
        Run("wait 0.1");
        Assert.Equal(TaskStatus.Failure, Tick(new IsRivalBetweenDropPosition(), p));

        // MathDropPosition never drops on a house: every house cell is a used cell.
        MathDropPosition pDrop = new MathDropPosition() { AIDropPosition = Vector3.zero };
        Tick(pDrop, p);
        System.Collections.Generic.HashSet<Vector2> pUsed = (System.Collections.Generic.HashSet<Vector2>)typeof(MathDropPosition).GetField("m_pUsedPosHasSet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pDrop);
        Assert.True(Match.Instance.m_pHouseList.Count > 1);
        Assert.All(Match.Instance.m_pHouseList, h => Assert.Contains(Utility.GetCellPostion(h.m_pTransform), pUsed));

        // GetSmartSelectRival never picks a rival the bot ignores, such as one it cannot see.
        r.SetInvisible(true, false);
        p.m_pSmartSelectRival = null;
        Assert.NotSame(r, Match.Instance.GetSmartSelectRival(p));
        r.SetInvisible(false, false);

        // With no rival alive, MathTree still picks a tree and MathFood the nearest food.
        foreach (LifeObject pUnit in Match.Instance.m_pAllLifeObjectList)
        {
            if (pUnit.m_eTeam != p.m_eTeam)
            {
                pUnit.m_pCurrentData.SetHealth(0, true, p.m_iId);
            }
        }
        Run("wait 0.2");
        Tick(new MathTree(), p);
        Assert.Contains(Match.Instance.m_pTreeList, t => t.m_pTransform.position == p.m_vAIDestination);
        Tick(new MathFood() { Duration = 0f }, p);
        SporeProducer pFood = Match.Instance.m_pAllSporeProducerList[0];
        Assert.Equal(pFood.m_pTransform.position, p.m_vAIDestination);
        Assert.All(Match.Instance.m_pAllSporeProducerList, f => Assert.True(Vector3.Distance(f.m_pTransform.position, p.transform.position) >= Vector3.Distance(pFood.m_pTransform.position, p.transform.position)));
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void CrabManChargesAPunchPassesAMushroomToAMateAndEatsOne()
    {
        LifeObject p = Play(ESpeciesType.CrabMan);
        Locked(p, "B");
        Locked(p, "C");

        // A, CrabStorage: held 3 s, the punch costs the crab and hits the rival ahead as hard.
        LifeObject r = Unit(p, false);
        Cast(p, "A", default(Vector3), 3f);
        float fForce = p.m_fCrabStorageForce;
        Assert.InRange(fForce, Singleton<Formula>.Instance.CrabStorage(3f, p.m_pCurrentData.Attack, 1f), Singleton<Formula>.Instance.CrabStorage(3.5f, p.m_pCurrentData.Attack, 1f));
        Assert.Equal(p.m_pInitialData.m_fHealth - fForce, p.m_pCurrentData.Health, 1);
        Put(r, p.transform.position + p.transform.forward);
        float fHealth = r.m_pCurrentData.Health;
        Run("wait 0.5");
        Assert.Equal(Math.Max(0f, fHealth - fForce), r.m_pCurrentData.Health, 1);

        // B, PassMushroom: the mushroom a kill gave flies toward the drag, hurts the rival on its way, reaches the mate.
        Kill(p, p.m_pInitialData.m_iSecondExperience);
        Assert.True(p.m_bCanDrop);
        Vector3 vDirection = -p.transform.position.normalized;
        r = Unit(p, false);
        LifeObject pMate = Unit(p, true);
        Assert.False(pMate.m_bCanDrop);
        Cast(p, "B", vDirection);
        Put(r, p.transform.position + vDirection * 1.5f);
        Put(pMate, p.transform.position + vDirection * 3f);
        fHealth = r.m_pCurrentData.Health;
        Run("wait 2");
        Assert.Equal(Math.Max(0f, fHealth - p.m_pCurrentData.Attack * 2f), r.m_pCurrentData.Health, 1);
        Assert.True(pMate.m_bCanDrop);

        // C, EatMushroom: its mushroom planted (Grow), on a mushroom of its team the crab eats it, heals and holds one.
        Kill(p, p.m_pInitialData.m_iThirdExperience);
        Run("press UIRoot/InGamePanel/Grow", "wait 1");
        Assert.False(p.m_bCanDrop);
        Vector2 vCell = new System.Collections.Generic.List<Vector2>(Match.Instance.m_pMushroomDict.Keys).Find(c => Match.Instance.m_pMushroomDict[c].m_eTeam == p.m_eTeam);
        Put(p, vCell.Projection());
        p.m_pCurrentData.SetHealth(20f, false);
        Cast(p, "C");
        Run("wait 1");
        Assert.False(Match.Instance.m_pMushroomDict.ContainsKey(vCell));
        Assert.True(p.m_bCanDrop);
        Assert.Equal(p.m_pInitialData.m_fHealth, p.m_pCurrentData.Health);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void FannerKicksThroughARockBlowsRivalsAwayAndBlowsAMushroomIntoARival()
    {
        LifeObject p = Play(ESpeciesType.Fanner);
        Locked(p, "B");
        Locked(p, "C");

        // A, BackFist: through the rock ahead, the rival behind it is hit and a push smoke plays there.
        Vector2 d;
        Vector2 vRock = Line(RTManager.Instance.m_pRockHashSet, out d);
        Face(p, d, vRock - d);
        LifeObject r = Unit(p, false);
        Put(r, (vRock + d).Projection());
        float fHealth = r.m_pCurrentData.Health;
        Cast(p, "A");
        Run("wait 0.2");
        Assert.Equal(Math.Max(0f, fHealth - p.m_pCurrentData.Attack), r.m_pCurrentData.Health, 1);
        Assert.True(Shown<PushSmoke>((vRock + d).Projection()));

        // B, Gale: a second later, the rival ahead is blown away from the fan.
        Kill(p, p.m_pInitialData.m_iSecondExperience);
        r = Unit(p, false);
        Put(r, p.transform.position + p.transform.forward * 2f);
        Cast(p, "B");
        Run("wait 1.2");
        Assert.True(r.m_fGaleControlTime > 0f);
        Assert.True(Vector3.Distance(p.transform.position, r.transform.position) > 2.5f);
        Assert.All(p.m_pPushSmoke, s => Assert.True(s.isPlaying));
        // The navmesh holds the blown unit on the floor.
        Run("wait " + GameConst.GaleTime.ToString(CultureInfo.InvariantCulture));
        Assert.InRange(r.transform.position.x, -GameConst.HalfFloorWidth, GameConst.HalfFloorWidth);
        Assert.InRange(r.transform.position.z, -GameConst.HalfFloorHeight, GameConst.HalfFloorHeight);

        // C, BlowMushroom: the mushroom ahead slides on until the rival two cells on, which it hurts.
        Kill(p, p.m_pInitialData.m_iThirdExperience);
        Vector2 vMushroom = Line(new System.Collections.Generic.List<Vector2>(Match.Instance.m_pMushroomDict.Keys), out d);
        Mushroom pMushroom = Match.Instance.m_pMushroomDict[vMushroom];
        Face(p, d, vMushroom - d);
        r = Unit(p, false);
        Put(r, (vMushroom + d * 2).Projection());
        fHealth = r.m_pCurrentData.Health;
        Cast(p, "C");
        Run("wait 1");
        Assert.Equal(Math.Max(0f, fHealth - p.m_pCurrentData.Attack * 4f), r.m_pCurrentData.Health, 1);
        Assert.Equal((vMushroom + d).Projection(), pMushroom.transform.position);
        Assert.Null(pMushroom.m_pOwner);
        Assert.Equal(10f, p.m_pCurrentData.Health);
        // The blow plays the fan's push smoke just ahead of it.
        Assert.True(Vector3.Distance(p.transform.position + p.transform.rotation * new Vector3(0f, 0.3f, 1.5f), p.m_pPushSmoke[0].transform.position) < 0.01f);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void SneakerDinosaursLaysAMineBurrowsAndDetonatesItsMines()
    {
        LifeObject p = Play(ESpeciesType.SneakerDinosaurs);
        Locked(p, "B");
        Locked(p, "C");

        // A, LandMine: laid on the dinosaur's cell, it goes off 4 s later along its row and column, on
        // its own cell once and LandMineRange cells each way.
        Vector2 vMine = Open(GameConst.LandMineRange);
        Vector2 d = Ahead(vMine, GameConst.LandMineRange);
        Put(p, vMine.Projection());
        Cast(p, "A");
        Run("wait 0.4");
        LandMine pMine = Match.Instance.m_pAllLandMineList.Find(m => m.m_pHoldLifeObject == p);
        Assert.Equal(vMine.Projection(), pMine.transform.position);
        Put(p, (vMine + new Vector2(1f, 1f)).Projection());
        LifeObject r = Unit(p, false);
        Put(r, (vMine + d).Projection());
        LifeObject pFar = Match.Instance.m_pAllLifeObjectList.Find(u => u != r && u.m_eTeam != p.m_eTeam);
        Put(pFar, (vMine + d * GameConst.LandMineRange).Projection());
        Run("wait " + (GameConst.LandMineExplodeTime - 0.3f).ToString(CultureInfo.InvariantCulture));
        Assert.True(pMine.gameObject.activeSelf);
        Run("wait 0.5");
        Assert.False(pMine.gameObject.activeSelf);
        Assert.Equal(EAnimatorState.Death.ToString(), r.CurrentState());
        Assert.Equal(EAnimatorState.Death.ToString(), pFar.CurrentState());
        Assert.Equal(2, p.m_pCurrentData.Experience);
        Assert.Equal(1, Playing<Explode>(vMine.Projection()));

        // B, Burrow: sinks underground out of reach, then comes back to Move.
        Kill(p, p.m_pInitialData.m_iSecondExperience);
        Cast(p, "B");
        Run("wait 1");
        Assert.Equal(EAnimatorState.SkillB.ToString(), p.CurrentState());
        Assert.True(p.transform.position.y < -0.5f);
        Assert.False(p.CheckStateValid());
        Run("wait 1");
        Assert.Equal(EAnimatorState.Move.ToString(), p.CurrentState());

        // C, Detonate: a new mine goes off at once.
        Kill(p, p.m_pInitialData.m_iThirdExperience);
        vMine = Open();
        Put(p, vMine.Projection());
        Cast(p, "A");
        Run("wait 0.4");
        pMine = Match.Instance.m_pAllLandMineList.Find(m => m.m_pHoldLifeObject == p);
        Put(p, (vMine + new Vector2(1f, 1f)).Projection());
        Cast(p, "C");
        Run("wait 0.2");
        Assert.False(pMine.gameObject.activeSelf);
        Assert.DoesNotContain(pMine, Match.Instance.m_pAllLandMineList);

        // A bot's SkillBurrow task burrows once skill B is ready, while skill C still cools down.
        Run("wait " + (p.m_pInitialData.m_fSkillBTimeCD + 0.5f).ToString(CultureInfo.InvariantCulture));
        Assert.True(p.m_pCurrentData.m_fSkillCTimeCD > 0f);
        BehaviorDesigner.Runtime.BehaviorTree pTree = p.gameObject.AddComponent<BehaviorDesigner.Runtime.BehaviorTree>();
        pTree.ExternalBehavior = BehaviorDesigner.Runtime.ExternalBehaviorTree.FromJson("Burrow", "{ \"root\": { \"type\": \"SkillBurrow\" } }");
        Run("wait 0.2");
        Assert.Equal(EAnimatorState.SkillB.ToString(), p.CurrentState());
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void ToyBricksSummonsADogLaysATrackAndBoostsTheDog()
    {
        LifeObject p = Play(ESpeciesType.ToyBricks);
        Locked(p, "B");
        Locked(p, "C");

        // A, Summon: a toy dog of the player's appears on its cell and walks ahead.
        Vector2 vCell = Open();
        Face(p, Ahead(vCell), vCell);
        Cast(p, "A");
        Run("wait 0.5");
        ToyDog pDog = Match.Instance.m_pAllToyDogList.Find(g => g.m_pOwner == p);
        Assert.True(pDog.gameObject.activeSelf);
        Vector3 vDog = pDog.transform.position;
        Run("wait 1");
        Assert.NotEqual(vDog, pDog.transform.position);

        // B, Track: for a while the cells the player walks become track.
        Kill(p, p.m_pInitialData.m_iSecondExperience);
        Cast(p, "B");
        Vector3 vFrom = p.transform.position;
        Run("joystick UIRoot/InGamePanel/Joystick " + (vFrom.x > 0 ? "-1" : "1") + " 0", "wait 2", "release UIRoot/InGamePanel/Joystick");
        Assert.True(Match.Instance.m_pActiveTrackDict.ContainsKey(vFrom.GetCellPostion()));
        Assert.True(Match.Instance.m_pActiveTrackDict.ContainsKey(p.transform.GetCellPostion()));
        // A free tile claimed here goes to the other players with the claiming team.
        Vector2 vTile = System.Linq.Enumerable.First(Match.Instance.m_pTrackDict, t => t.Value.GetTeam() == ETeam.None).Key;
        Match.Instance.m_pTrackDict[vTile].SetTeam(p.m_eTeam, false);
        Assert.Equal(p.m_eTeam, Match.Instance.m_pTrackSynDict[vTile]);

        // C, Boost: the dog grows.
        Kill(p, p.m_pInitialData.m_iThirdExperience);
        Assert.Equal(pDog.m_vNormalScale, pDog.transform.localScale);
        Cast(p, "C");
        Run("wait 2");
        Assert.True(pDog.transform.localScale.x > pDog.m_vNormalScale.x);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void WitchThrowsABlackBallFliesAndGoesStealthed()
    {
        LifeObject p = Play(ESpeciesType.Witch);
        Locked(p, "B");
        Locked(p, "C");

        // A, BlackBall: flies toward the drag and hits the rival two cells on.
        Vector2 vCell = Open();
        Vector2 d = Ahead(vCell);
        Put(p, vCell.Projection());
        LifeObject r = Unit(p, false);
        Put(r, (vCell + d * 2).Projection());
        float fHealth = r.m_pCurrentData.Health;
        Cast(p, "A", d.Projection());
        Run("wait 0.3");
        BlackBall pBall = Match.Instance.m_pAllBlackBallList.Find(b => b.m_pOwner == p);
        Assert.True(pBall.gameObject.activeSelf);
        Run("wait 0.5");
        Assert.Equal(Math.Max(0f, fHealth - p.m_pCurrentData.Attack), r.m_pCurrentData.Health, 1);
        Assert.False(pBall.gameObject.activeSelf);

        // B, Fly: held 0.4 s, it flies up and lands 5 units a second held toward the drag.
        Kill(p, p.m_pInitialData.m_iSecondExperience);
        Vector3 vFrom = p.transform.position;
        Cast(p, "B", -vFrom, 0.4f);
        Run("wait 1");
        Assert.Equal(EAnimatorState.Fly.ToString(), p.CurrentState());
        Assert.True(p.transform.position.y > 3f);
        Run("wait 1.5");
        Assert.Equal(EAnimatorState.Move.ToString(), p.CurrentState());
        Assert.InRange(Vector3.Distance(vFrom, p.transform.position), 1.5f, 3f);

        // C, Stealth: hidden from the rivals (faded for the own team) for StealthTime.
        Kill(p, p.m_pInitialData.m_iThirdExperience);
        Put(p, Open().Projection());
        Run("wait 2.1");
        Material pMaterial = p.GetComponentInChildren<SkinnedMeshRenderer>().material;
        Assert.Equal(1f, pMaterial.GetFloat("_AlphaScale"));
        Cast(p, "C");
        Run("wait 2.1");
        Assert.True(p.m_fStealthTime > 0f);
        Assert.Equal(0.3f, pMaterial.GetFloat("_AlphaScale"));
        Run("wait " + GameConst.StealthTime);
        Assert.Equal(1f, pMaterial.GetFloat("_AlphaScale"));

        // A bot's SkillBlackBall task reports success when it throws at a rival in the clear.
        Aside(p);
        Put(p, vCell.Projection());
        r = Unit(p, false);
        Put(r, (vCell + d * 2).Projection());
        Run("wait 0.1");
        Assert.Equal(TaskStatus.Success, Tick(new SkillBlackBall(), p));
        Assert.Equal(0, EngineHost.ExceptionCount);
    }
}
