/*
 * Holds the shared state of a match on a grid of half-integer cell centres, where Vector2.y stands
 * for world z, and runs its timed rules. Update ticks the match clock and a two-second bush and
 * tree visibility pass. On the Photon master only, it also runs the win check, the pot reset and
 * egg and coin spawns, reaching other clients through RTManager and RPCs. AI units ask for
 * nearest, weakest or best-scored targets, cached on the asking unit. CalculateMushroomEliminate
 * finds the smallest closed area beside a cell via MushroomEliminateRecursion, and EliminateDamage
 * applies such a result to units, producers, houses, mushrooms and scores.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJsonImplementation;
using XLua;

/// <summary>
/// The xLua attributes register the class for xLua hotfix and Lua-binding generation;
/// SingletonComponent supplies the Instance that the file also reads itself through.
/// </summary>
[Hotfix(HotfixFlag.Stateless)] [LuaCallCSharp(GenFlag.No)]
public class Match : SingletonComponent<Match>
{
    /// <summary>
    /// Every tree in the match; InvisibleCheck fades them near the player, and their cells act as
    /// walls in CalculateMushroomEliminate.
    /// </summary>
    [HideInInspector]
    public List<CTree> m_pTreeList = new List<CTree>();
    /// <summary>
    /// Eggs on the floor; the master stops spawning new ones once this reaches
    /// GameConst.MaxEggCount, and egg cells also act as walls for elimination.
    /// </summary>
    [HideInInspector]
    public List<Egg> m_pEggList = new List<Egg>();
    /// <summary>
    /// Items on the floor; coin spawning on the master pauses while the count is at or above
    /// GameConst.MaxCoinCount.
    /// </summary>
    [HideInInspector]
    public List<Item> m_pItemList = new List<Item>();
    /// <summary>
    /// Spore producers; EliminateDamage hands any producer standing in an eliminated cell to the
    /// executor's team, and Update counts them per team every CompensateSporeTime seconds.
    /// </summary>
    [HideInInspector]
    public List<SporeProducer> m_pAllSporeProducerList = new List<SporeProducer>();
    /// <summary>
    /// Houses; one whose team differs from the executor's and that stands in an eliminated cell is
    /// destroyed by EliminateDamage.
    /// </summary>
    [HideInInspector]
    public List<House> m_pHouseList = new List<House>();
    /// <summary>
    /// Spawn candidates built in Start: unused cells with no rock directly above, below, left or
    /// right of them.
    /// </summary>
    [HideInInspector]
    public List<Vector2> m_pRandomPlayerPosList = new List<Vector2>();


    /// <summary>
    /// Live mushrooms keyed by their cell. Unowned mushrooms of the eliminating team act as walls
    /// in elimination, and any mushroom inside the final eliminated area is listed for removal.
    /// </summary>
    [HideInInspector]
    public Dictionary<Vector2, Mushroom> m_pMushroomDict = new Dictionary<Vector2, Mushroom>();
    [HideInInspector]
    public List<Mushroom> m_pMushroomInactiveList = new List<Mushroom>();

    [HideInInspector]
    public List<LandMine> m_pLandMineInactiveList = new List<LandMine>();
    [HideInInspector]
    public List<Explode> m_pExplodeInactiveList = new List<Explode>();

    [HideInInspector]
    public List<PushSmoke> m_pPushSmokeInactiveList = new List<PushSmoke>();

    [HideInInspector]
    public List<BlackBall> m_pBlackBallInactiveList = new List<BlackBall>();
    [HideInInspector]
    public List<ToyDog> m_pToyDogInactiveList = new List<ToyDog>();


    [HideInInspector]
    public List<LandMine> m_pAllLandMineList = new List<LandMine>();
    [HideInInspector]
    public List<BlackBall> m_pAllBlackBallList = new List<BlackBall>();
    [HideInInspector]
    public List<ToyDog> m_pAllToyDogList = new List<ToyDog>();

    [HideInInspector]
    public Dictionary<Vector2, Track> m_pTrackDict = new Dictionary<Vector2, Track>();
    [HideInInspector]
    public Dictionary<Vector2, Track> m_pActiveTrackDict = new Dictionary<Vector2, Track>();
    [HideInInspector]
    public Dictionary<Vector2, ETeam> m_pTrackSynDict = new Dictionary<Vector2, ETeam>();


    [HideInInspector]
    public Pot m_pPot;


    /// <summary>
    /// Seconds left in the match, started from GameConst.GameOverCountdown in Awake; once it is
    /// below zero IsWin ends the match on the master.
    /// </summary>
    [HideInInspector]
    public float m_fGameOverCountdown;
   
    /// <summary>
    /// Seconds until the master moves the pot through ResetMine; on the master Update counts it
    /// down and calls ResetMine whenever it is not positive.
    /// </summary>
    public float m_fResetPotCountdown;
    public int m_iPotCountdownAddTime;
    /// <summary>
    /// Seconds until the next visibility pass; reset to 2 each time InvisibleCheck runs, so the
    /// pass repeats about every two seconds.
    /// </summary>
    public float m_fInvisibleTime;
    /// <summary>
    /// Pool of fire effects for eliminated cells; an inactive entry is reused before a new one is
    /// instantiated, and this file only ever adds entries.
    /// </summary>
    public List<Fire> m_pFireEffectList = new List<Fire>();

    /// <summary>
    /// Scratch vectors shared by several methods, including the recursive elimination search, so a
    /// value in them holds only until the next call that writes them.
    /// </summary>
    private Vector2 m_vTempVector2 = Vector2.zero;
    private Vector3 m_vTempVector3 = Vector3.zero;


    /// <summary>
    /// Units by team; RefreshUsableLifeObjectList reads the two team lists, while InvisibleCheck
    /// and EliminateDamage walk the combined list.
    /// </summary>
    [HideInInspector]
    public List<LifeObject> m_pTeamAList = new List<LifeObject>();
    [HideInInspector]
    public List<LifeObject> m_pTeamBList = new List<LifeObject>();
    [HideInInspector]
    public List<LifeObject> m_pAllLifeObjectList = new List<LifeObject>();
    /// <summary>
    /// Shared buffer that RefreshUsableLifeObjectList rebuilds and returns; the next call, for any
    /// unit, overwrites it, so callers must not keep it.
    /// </summary>
    [HideInInspector]
    public List<LifeObject> m_pUsableLifeObjectList = new List<LifeObject>();
    
    /// <summary>
    /// Per-cell counts: threat is added by AI-mode elimination runs and cleared by every normal
    /// run, history grows with each normal run, and rock weight is filled once in Start from
    /// diagonal walks away from rocks.
    /// </summary>
    public Dictionary<Vector2, float> m_pThreatPosDict = new Dictionary<Vector2, float>();
    public Dictionary<Vector2, float> m_pHistoryEliminatePosDict = new Dictionary<Vector2, float>();
    public Dictionary<Vector2, float> m_pRockWeightDict = new Dictionary<Vector2, float>();

    /// <summary>
    /// Timer for the master's half-second win check, and the timer for the spore-compensation
    /// period.
    /// </summary>
    private float m_fHalfSecondTime;
    private float m_fCompensateTime;
    /// <summary>
    /// The local player's unit; when it is set, trees around it are faded in InvisibleCheck.
    /// </summary>
    public LifeObject m_pPlayer;

    /// <summary>
    /// Scene roots looked up by name in Awake; new fire effects are parented under the others root.
    /// </summary>
    [HideInInspector]
    public Transform m_pEggParent;
    [HideInInspector]
    public Transform m_pTreeParent;
    [HideInInspector]
    public Transform m_pMushroomParent;
    [HideInInspector]
    public Transform m_pTrackParent;
    [HideInInspector]
    public Transform m_pOthersParent;

    /// <summary>
    /// Countdowns to the next egg and coin spawn; both start at zero, so the first spawns happen on
    /// the first master frame of the match.
    /// </summary>
    private float m_fGenerateEggTime;
    private float m_fGenerateItemTime;

    /// <summary>
    /// Backing value of ClimerStoleHoneyCount; writing this field directly skips the RPC that the
    /// property sends.
    /// </summary>
    public float m_fClimerStoleHoneyCount = 0;

    /// <summary>
    /// Drop weights created at zero for every floor cell in Awake, plus a snapshot list of their
    /// keys.
    /// </summary>
    public Dictionary<Vector2, float> m_pDropWeightDict = new Dictionary<Vector2, float>();
    public List<Vector2> m_pDropWeightDataList = new List<Vector2>();
    /// <summary>
    /// Bush group indices, as positions in RTManager.m_pBushGroupList, that hold at least one team
    /// A or team B unit; rebuilt on each InvisibleCheck.
    /// </summary>
    private HashSet<int> pTeamABushGroupIdHashSet = new HashSet<int>();
    private HashSet<int> pTeamBBushGroupIdHashSet = new HashSet<int>();

    public CPackage m_pPack = new CPackage();



    /// <summary>
    /// Working sets for elimination: the chosen area, a candidate area, cells already visited in
    /// the current search, and the wall set of blockers.
    /// </summary>
    private HashSet<Vector2> m_pRootHashSet = new HashSet<Vector2>();
    private HashSet<Vector2> m_pTempHashSet = new HashSet<Vector2>();
    private HashSet<Vector2> m_pCaculatedHashSet = new HashSet<Vector2>();
    private HashSet<Vector2> m_pSameTeamMushroomHashSet = new HashSet<Vector2>();
    private ETeam m_eEliminateTeam;
    /// <summary>
    /// Calls made in the current neighbour search; reset before each of the four searches and
    /// capped by GameConst.RecursionLimit.
    /// </summary>
    private int iRecursionCount = 0;
    public int m_iMatchTh = 3;

    /// <summary>
    /// A unit is a usable target unless it is pSelf itself (same id), has no health left, or its
    /// animator state is InTree or Fly; the state is compared as the enum's name string. For
    /// example, a unit at health 0 is rejected whatever its state.
    /// </summary>
    public bool IsLifeObjectUsable(LifeObject pCheckObject, LifeObject pSelf)
    {
        bool bResult = true;
        if (pCheckObject.m_iId == pSelf.m_iId)
        {
            bResult = false;
        }
        if (pCheckObject.m_pCurrentData.Health <= 0f)
        {
            bResult = false;
        }
        string state = pCheckObject.CurrentState();
        if (state == EAnimatorState.InTree.ToString())
        {
            bResult = false;
        }
        else
        {
            if (state == EAnimatorState.Fly.ToString())
            {
                bResult = false;
            }
        }
        return bResult;
    }

    /// <summary>
    /// Rebuilds the shared usable list from one team list. With bMate it reads the caller's own
    /// side (team A if the caller is TeamA, otherwise team B); without it, the other side. Any team
    /// that is not TeamA is handled as team B in both branches. Each entry passes
    /// IsLifeObjectUsable, which also drops the caller. The shared buffer itself is returned.
    /// </summary>
    public List<LifeObject> RefreshUsableLifeObjectList(LifeObject pSelf, bool bMate = false)
    {
        this.m_pUsableLifeObjectList.Clear();
        if (bMate)
        {
            if (pSelf.m_eTeam == ETeam.TeamA)
            {
                for (int i = 0; i < this.m_pTeamAList.Count; i++)
                {
                    if (this.IsLifeObjectUsable(this.m_pTeamAList[i], pSelf))
                    {
                        this.m_pUsableLifeObjectList.Add(this.m_pTeamAList[i]);
                    }
                }
            }
            else
            {
                for (int j = 0; j < this.m_pTeamBList.Count; j++)
                {
                    if (this.IsLifeObjectUsable(this.m_pTeamBList[j], pSelf))
                    {
                        this.m_pUsableLifeObjectList.Add(this.m_pTeamBList[j]);
                    }
                }
            }
        }
        else
        {
            // Rivals of a unit that is not TeamA come from the team A list; rivals of a TeamA unit
            // come from the team B list.
            if (pSelf.m_eTeam != ETeam.TeamA)
            {
                for (int k = 0; k < this.m_pTeamAList.Count; k++)
                {
                    if (this.IsLifeObjectUsable(this.m_pTeamAList[k], pSelf))
                    {
                        this.m_pUsableLifeObjectList.Add(this.m_pTeamAList[k]);
                    }
                }
            }
            else
            {
                for (int l = 0; l < this.m_pTeamBList.Count; l++)
                {
                    if (this.IsLifeObjectUsable(this.m_pTeamBList[l], pSelf))
                    {
                        this.m_pUsableLifeObjectList.Add(this.m_pTeamBList[l]);
                    }
                }
            }
        }
        return this.m_pUsableLifeObjectList;
    }

    /// <summary>
    /// Returns the cached nearest mate or rival when one is set; this method only fills that cache
    /// and never clears it, so a cached unit stays the answer until the field is set to null.
    /// Otherwise it rebuilds the candidate list, sorts it, then caches and returns the first entry,
    /// or returns null when no candidate is usable.
    /// </summary>
    public LifeObject GetNearestLifeObject(LifeObject pCheckObject, bool bMate = false)
    {
        if (bMate)
        {
            if (pCheckObject.m_pNearstMate != null)
            {
                return pCheckObject.m_pNearstMate;
            }
        }
        else
        {
            if (pCheckObject.m_pNearstRival != null)
            {
                return pCheckObject.m_pNearstRival;
            }
        }
        this.RefreshUsableLifeObjectList(pCheckObject, bMate);
        LifeObject result;
        if (this.m_pUsableLifeObjectList.Count != 0)
        {
            // Units the caller's AI ignores sort after the others; the rest are ordered by squared
            // horizontal (XZ) distance, which keeps the order of true distance without a square
            // root, e.g. units 3 and 4 away compare as 9 against 16.
            this.m_pUsableLifeObjectList.Sort(delegate(LifeObject x, LifeObject y)
            {
                int iOrder;
                if (x == y)
                {
                    iOrder = 0;
                }
                else
                {
                    if (pCheckObject.AIIgnore(x))
                    {
                        iOrder = 1;
                    }
                    else
                    {
                        if (pCheckObject.AIIgnore(y))
                        {
                            iOrder = -1;
                        }
                        else
                        {
                            iOrder = Vector3.SqrMagnitude(Utility.GetXZPostion(x.m_pTransform) - Utility.GetXZPostion(pCheckObject.m_pTransform)).CompareTo(Vector3.SqrMagnitude(Utility.GetXZPostion(y.m_pTransform) - Utility.GetXZPostion(pCheckObject.m_pTransform)));
                        }
                    }
                }
                return iOrder;
            });
            // Nearest mate and nearest rival are cached in separate fields, so the two queries
            // never answer each other.
            if (bMate)
            {
                pCheckObject.m_pNearstMate = this.m_pUsableLifeObjectList[0];
            }
            else
            {
                pCheckObject.m_pNearstRival = this.m_pUsableLifeObjectList[0];
            }
            result = this.m_pUsableLifeObjectList[0];
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Same cache-then-sort flow as GetNearestLifeObject, but ranked by current health so the
    /// lowest-health usable unit comes first, e.g. 20 before 35. Ignored units still sort last, and
    /// mate and rival results are cached in separate fields.
    /// </summary>
    public LifeObject GetWeakestLifeObject(LifeObject pCheckObject, bool bMate = false)
    {
        if (bMate)
        {
            if (pCheckObject.m_pWeakestMate != null)
            {
                return pCheckObject.m_pWeakestMate;
            }
        }
        else
        {
            if (pCheckObject.m_pWeakestRival != null)
            {
                return pCheckObject.m_pWeakestRival;
            }
        }
        this.RefreshUsableLifeObjectList(pCheckObject, bMate);
        LifeObject result;
        if (this.m_pUsableLifeObjectList.Count != 0)
        {
            this.m_pUsableLifeObjectList.Sort(delegate(LifeObject x, LifeObject y)
            {
                int iOrder;
                if (x == y)
                {
                    iOrder = 0;
                }
                else
                {
                    if (pCheckObject.AIIgnore(x))
                    {
                        iOrder = 1;
                    }
                    else
                    {
                        if (pCheckObject.AIIgnore(y))
                        {
                            iOrder = -1;
                        }
                        else
                        {
                            iOrder = x.m_pCurrentData.Health.CompareTo(y.m_pCurrentData.Health);
                        }
                    }
                }
                return iOrder;
            });
            if (bMate)
            {
                pCheckObject.m_pWeakestMate = this.m_pUsableLifeObjectList[0];
            }
            else
            {
                pCheckObject.m_pWeakestRival = this.m_pUsableLifeObjectList[0];
            }
            result = this.m_pUsableLifeObjectList[0];
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Rival only. Each usable rival gets a score from Formula.SmartSelectRival. The inputs are the
    /// caller's AI level, the rival's health fraction, the caller's attack distance and the full 3D
    /// distance between them, plus the rival's attacked weight, whether it can drop, and the
    /// caller's stored hostility toward it. The highest score wins and is cached on the caller.
    /// </summary>
    public LifeObject GetSmartSelectRival(LifeObject pCheckObject)
    {
        if (pCheckObject.m_pSmartSelectRival != null)
        {
            return pCheckObject.m_pSmartSelectRival;
        }
        this.RefreshUsableLifeObjectList(pCheckObject, false);
        int i = 0;
        while (i < this.m_pUsableLifeObjectList.Count)
        {
            LifeObject lifeObject = this.m_pUsableLifeObjectList[i];
            // Hostility stays 0 when the caller's dictionary has no entry for this rival's id.
            float hostility = 0f;
            if (pCheckObject.m_pAIHostilityDict.ContainsKey(lifeObject.m_iId))
            {
                hostility = pCheckObject.m_pAIHostilityDict[lifeObject.m_iId];
            }
            // The score is written into a field on the rival itself, so it serves only this sort;
            // a later call from another unit overwrites it. Health fraction example: 30 current of
            // 100 initial passes 0.3.
            lifeObject.m_fSmartSortTempValue = Singleton<Formula>.Instance.SmartSelectRival(pCheckObject.AILevel, lifeObject.m_pCurrentData.Health / lifeObject.m_pInitialData.m_fHealth, pCheckObject.m_pCurrentData.AttackDistance, Vector3.Distance(lifeObject.m_pTransform.position, pCheckObject.m_pTransform.position), lifeObject.m_pInitialData.m_iAttackedWeight, lifeObject.m_bCanDrop, hostility);
            i++;
        }
        LifeObject result;
        if (this.m_pUsableLifeObjectList.Count != 0)
        {
            this.m_pUsableLifeObjectList.Sort(delegate(LifeObject x, LifeObject y)
            {
                int iOrder;
                if (x == y)
                {
                    iOrder = 0;
                }
                else
                {
                    if (pCheckObject.AIIgnore(x))
                    {
                        // As in the nearest and weakest sorts, ignored units sort to the end.
                        iOrder = 1;
                    }
                    else
                    {
                        if (pCheckObject.AIIgnore(y))
                        {
                            iOrder = -1;
                        }
                        else
                        {
                            // Negating CompareTo puts higher scores first, e.g. 0.8 sorts before
                            // 0.5.
                            iOrder = -x.m_fSmartSortTempValue.CompareTo(y.m_fSmartSortTempValue);
                        }
                    }
                }
                return iOrder;
            });
            pCheckObject.m_pSmartSelectRival = this.m_pUsableLifeObjectList[0];
            result = this.m_pUsableLifeObjectList[0];
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Writing the value stores it and sends it to every other client through an RPC on RTManager's
    /// PhotonView; PhotonTargets.Others leaves out the writer, which already holds it. Every write
    /// sends, even when the value is unchanged.
    /// </summary>
    public float ClimerStoleHoneyCount
    {
        get
        {
            return this.m_fClimerStoleHoneyCount;
        }
        set
        {
            this.m_fClimerStoleHoneyCount = value;
            RTManager.Instance.m_pPhotonView.RPC(ERequestType.SynchronizeClimerStoleHoney.ToString(), PhotonTargets.Others, new object[]
            {
                this.m_fClimerStoleHoneyCount
            });
        }
    }

    /// <summary>
    /// base.Awake runs first for the singleton. The five root objects must exist in the scene under
    /// these names, because GameObject.Find returns null otherwise and reading .transform then
    /// throws.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        this.m_pTreeParent = GameObject.Find("Trees").transform;
        this.m_pTreeParent.localPosition = Vector3.zero;
        this.m_pMushroomParent = GameObject.Find("Mushrooms").transform;
        this.m_pMushroomParent.localPosition = Vector3.zero;
        this.m_pTrackParent = GameObject.Find("Tracks").transform;
        this.m_pTrackParent.localPosition = Vector3.zero;
        this.m_pEggParent = GameObject.Find("Eggs").transform;
        this.m_pEggParent.localPosition = Vector3.zero;
        this.m_pOthersParent = GameObject.Find("Others").transform;
        this.m_pOthersParent.localPosition = Vector3.zero;
        // One drop-weight entry per floor cell at half-integer centres; with HalfFloorWidth 2, for
        // instance, the x values are -1.5, -0.5, 0.5 and 1.5. Dictionary.Add throws on a repeated
        // key, so this fill relies on Awake running once per component.
        for (int i = -(int)GameConst.HalfFloorWidth; i < GameConst.HalfFloorWidth; i++)
        {
            for (int j = -(int)GameConst.HalfFloorHeight; j < GameConst.HalfFloorHeight; j++)
            {
                this.m_vTempVector2.x = i + 0.5f;
                this.m_vTempVector2.y = j + 0.5f;
                this.m_pDropWeightDict.Add(this.m_vTempVector2, 0f);
            }
        }
        // Snapshot of the keys; later additions to the dictionary do not appear in this list.
        this.m_pDropWeightDataList = new List<Vector2>(SingletonComponent<Match>.Instance.m_pDropWeightDict.Keys);
        // Timers start from their GameConst values, except the half-second and two-second timers,
        // which are fixed.
        this.m_fGameOverCountdown = GameConst.GameOverCountdown;
        this.m_fResetPotCountdown = GameConst.ResetPotCountdown;
        this.m_fHalfSecondTime = 0.5f;
        this.m_fCompensateTime = GameConst.CompensateSporeTime;
        this.m_fInvisibleTime = 2f;
    }

    private void Start()
    {
        // Camera audio plays only while the "Mute" preference is empty or unset; any stored text
        // mutes it.
        Camera.main.gameObject.GetComponent<AudioSource>().enabled = string.IsNullOrEmpty(PlayerPrefs.GetString("Mute"));
        // Builds spawn candidates: each unused cell is kept only when none of its four orthogonal
        // neighbours is a rock. The scratch vector is set to each neighbour in turn.
        for (int i = 0; i < RTManager.Instance.m_pUnusedPosList.Count; i++)
        {
            Vector2 cell = RTManager.Instance.m_pUnusedPosList[i];
            bool bNextToRock = false;
            for (int j = 0; j < 4; j++)
            {
                if (j == 0)
                {
                    this.m_vTempVector2.x = cell.x;
                    this.m_vTempVector2.y = cell.y + 1f;
                }
                else
                {
                    if (j == 1)
                    {
                        this.m_vTempVector2.x = cell.x;
                        this.m_vTempVector2.y = cell.y - 1f;
                    }
                    else
                    {
                        if (j == 2)
                        {
                            this.m_vTempVector2.x = cell.x - 1f;
                            this.m_vTempVector2.y = cell.y;
                        }
                        else
                        {
                            if (j == 3)
                            {
                                this.m_vTempVector2.x = cell.x + 1f;
                                this.m_vTempVector2.y = cell.y;
                            }
                        }
                    }
                }
                if (RTManager.Instance.m_pRockHashSet.Contains(this.m_vTempVector2))
                {
                    bNextToRock = true;
                }
            }
            if (!bNextToRock)
            {
                this.m_pRandomPlayerPosList.Add(cell);
            }
        }
        // Rock weights: from each rock, walk diagonally one cell per step, up-right first, then
        // down-right, up-left and down-left. Each free, in-bounds cell reached gains 1, so cells
        // near several rocks build up larger weights.
        foreach (Vector2 rock in RTManager.Instance.m_pRockHashSet)
        {
            float offsetX = 0f;
            float offsetY = 0f;
            bool bUpRight = true;
            bool bDownRight = true;
            bool bUpLeft = true;
            bool bDownLeft = true;
            // The five steps are shared by all directions. Hitting the floor edge or a rock uses
            // up a step, resets the offset and moves on to the next direction, and a block while
            // going down-left ends the walk. E.g. if the up-right neighbour is a rock, step one is
            // spent and steps two to five weight offsets (1,-1) through (4,-4).
            for (int k = 0; k < 5; k++)
            {
                if (bUpRight)
                {
                    offsetX += 1f;
                    offsetY += 1f;
                }
                else
                {
                    if (bDownRight)
                    {
                        offsetX += 1f;
                        offsetY -= 1f;
                    }
                    else
                    {
                        if (bUpLeft)
                        {
                            offsetX -= 1f;
                            offsetY += 1f;
                        }
                        else
                        {
                            if (bDownLeft)
                            {
                                offsetX -= 1f;
                                offsetY -= 1f;
                            }
                        }
                    }
                }
                this.m_vTempVector2.x = rock.x + offsetX;
                this.m_vTempVector2.y = rock.y + offsetY;
                if (Utility.IsOutBoundsOrRock(this.m_vTempVector2))
                {
                    offsetX = 0f;
                    offsetY = 0f;
                    if (bUpRight)
                    {
                        bUpRight = false;
                    }
                    else
                    {
                        if (bDownRight)
                        {
                            bDownRight = false;
                        }
                        else
                        {
                            if (bUpLeft)
                            {
                                bUpLeft = false;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (this.m_pRockWeightDict.ContainsKey(this.m_vTempVector2))
                    {
                        this.m_pRockWeightDict[this.m_vTempVector2] += 1f;
                    }
                    else
                    {
                        this.m_pRockWeightDict.Add(this.m_vTempVector2, 1f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Everything runs only while the match is in the Start state. Each timer counts down by frame
    /// time and, once it reaches zero or below, fires and restarts from its value, dropping any
    /// overshoot.
    /// </summary>
    private void Update()
    {
        if (RTManager.Instance.m_eMatchState == EMatchState.Start)
        {
            if (this.m_fGameOverCountdown > 0f)
            {
                this.m_fGameOverCountdown -= Time.deltaTime;
            }
            else
            {
                // Once the clock runs out this calls IsWin every frame; IsWin acts only on the
                // master and only after the countdown is below zero.
                this.IsWin();
            }
            if (this.m_fInvisibleTime > 0f)
            {
                this.m_fInvisibleTime -= Time.deltaTime;
            }
            else
            {
                this.m_fInvisibleTime = 2f;
                this.InvisibleCheck();
            }
            if (this.m_fCompensateTime > 0f)
            {
                this.m_fCompensateTime -= Time.deltaTime;
            }
            else
            {
                // Counts spore producers per team once per CompensateSporeTime; producers of
                // neither team are not counted.
                this.m_fCompensateTime = GameConst.CompensateSporeTime;
                int teamACount = 0;
                int teamBCount = 0;
                for (int i = 0; i < this.m_pAllSporeProducerList.Count; i++)
                {
                    if (this.m_pAllSporeProducerList[i].Team == ETeam.TeamA)
                    {
                        teamACount++;
                    }
                    else
                    {
                        if (this.m_pAllSporeProducerList[i].Team == ETeam.TeamB)
                        {
                            teamBCount++;
                        }
                    }
                }
            }
            // Win checks, the pot reset and spawning run only on the Photon master client, and
            // their results reach others through RTManager.
            if (PhotonNetwork.isMasterClient)
            {
                if (this.m_fHalfSecondTime > 0f)
                {
                    this.m_fHalfSecondTime -= Time.deltaTime;
                }
                else
                {
                    this.m_fHalfSecondTime = 0.5f;
                    this.IsWin();
                }
                if (this.m_fResetPotCountdown > 0f)
                {
                    this.m_fResetPotCountdown -= Time.deltaTime;
                }
                else
                {
                    // This method does not restart the pot countdown, so ResetMine keeps being
                    // called each frame while it stays at or below zero.
                    this.ResetMine();
                }
                if (this.m_pEggList.Count < GameConst.MaxEggCount)
                {
                    if (this.m_fGenerateEggTime > 0f)
                    {
                        this.m_fGenerateEggTime -= Time.deltaTime;
                    }
                    else
                    {
                        // The next egg comes after a random interval between the min and max
                        // times. The int overloads of Random.Range exclude their upper bound, so
                        // the egg type is 1 to 4 and the subtype 0 or 1.
                        this.m_fGenerateEggTime = UnityEngine.Random.Range(GameConst.GenerateEggMinTime, GameConst.GenerateEggMaxTime);
                        EEggType eggType = (EEggType)UnityEngine.Random.Range(1,5);
                        int subType = UnityEngine.Random.Range(0, 2);
                        int eggIndex = UnityEngine.Random.Range(0, RTManager.Instance.m_pUnusedPosList.Count);
                        Vector2 eggCell = RTManager.Instance.m_pUnusedPosList[eggIndex];
                        // The egg id is Time.time cast to short, and the egg goes to a random
                        // unused cell with its y passed as world z.
                        RTManager.Instance.GenerateEgg(new GenerateEgg
                        {
                            m_iId = (short)Time.time,
                            m_eEggType = (byte)eggType,
                            m_iSubType = (byte)subType,
                            m_fX = eggCell.x,
                            m_fZ = eggCell.y
                        }, false);
                    }
                }
                if (this.m_pItemList.Count < GameConst.MaxCoinCount)
                {
                    if (this.m_fGenerateItemTime > 0f)
                    {
                        this.m_fGenerateItemTime -= Time.deltaTime;
                    }
                    else
                    {
                        // Coins are the only item type spawned here; the id is derived from the
                        // chosen cell through Utility.CellConvertToId.
                        this.m_fGenerateItemTime = UnityEngine.Random.Range(GameConst.GenerateItemMinTime, GameConst.GenerateItemMaxTime);
                        int itemIndex = UnityEngine.Random.Range(0, RTManager.Instance.m_pUnusedPosList.Count);
                        Vector2 itemCell = RTManager.Instance.m_pUnusedPosList[itemIndex];
                        EItemType eitemType = EItemType.None;
                        eitemType = EItemType.Coin;
                        RTManager.Instance.GenerateItem(new GenerateItem
                        {
                            m_iId = Utility.CellConvertToId(itemCell),
                            m_eType = eitemType
                        }, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Master only, and skipped when there is no unused cell. Picks a random unused cell and
    /// serializes it as a UsedPosInfo. The bytes go to other clients and are then applied locally
    /// through the same handler, so every client moves the pot to the same cell.
    /// </summary>
    private void ResetMine()
    {
        if (!PhotonNetwork.isMasterClient)
        {
            return;
        }
        if (RTManager.Instance.m_pUnusedPosList.Count == 0)
        {
            return;
        }
        UsedPosInfo usedPosInfo = new UsedPosInfo();
        Vector2 cell = RTManager.Instance.m_pUnusedPosList[UnityEngine.Random.Range(0, RTManager.Instance.m_pUnusedPosList.Count)];
        usedPosInfo.m_fX = cell.x;
        usedPosInfo.m_fZ = cell.y;
        byte[] data = SerializeTool.Serialize(usedPosInfo);
        RTManager.Instance.m_pPhotonView.RPC(ERequestType.ResetPotPositionFromOthers.ToString(), PhotonTargets.Others, new object[]
            {
                data
            });
        RTManager.Instance.ResetPotPositionFromOthers(data);
    }

    /// <summary>
    /// Fades trees near the local player, collects the bush groups that hold each team's units,
    /// then sets mushroom and unit visibility per team from those sets. A unit in a bush is shown
    /// to the rival team only while a unit of that team stands in the same bush group and the unit
    /// is not stealthed.
    /// </summary>
    private void InvisibleCheck()
    {
        if (this.m_pPlayer != null)
        {
            Vector2 playerCell = Utility.GetCellPostion(this.m_pPlayer.m_pTransform);
            for (int i = 0; i < this.m_pTreeList.Count; i++)
            {
                CTree cTree = this.m_pTreeList[i];
                Vector2 treeCell = Utility.GetCellPostion(cTree.m_pTransform);
                // Fade when the player is in the tree's cell, the cell above it, either cell
                // diagonally above it, or two cells above; these five cells give alpha 0.3 and all
                // others 1. E.g. a tree at (0.5,0.5) with the player at (1.5,1.5) is faded.
                if ((playerCell.x == treeCell.x && playerCell.y == treeCell.y) || (playerCell.x == treeCell.x && playerCell.y == treeCell.y + 1f) || (playerCell.x == treeCell.x + 1f && playerCell.y == treeCell.y + 1f) || (playerCell.x == treeCell.x - 1f && playerCell.y == treeCell.y + 1f) || (playerCell.x == treeCell.x && playerCell.y == treeCell.y + 2f))
                {
                    cTree.m_pMaterial.SetFloat("_AlphaScale", 0.3f);
                }
                else
                {
                    cTree.m_pMaterial.SetFloat("_AlphaScale", 1f);
                }
            }
        }
        this.pTeamABushGroupIdHashSet.Clear();
        this.pTeamBBushGroupIdHashSet.Clear();
        // A unit marks every group that contains its cell, and any team other than TeamA is
        // recorded as team B.
        for (int j = 0; j < this.m_pAllLifeObjectList.Count; j++)
        {
            Vector2 cell = Utility.GetCellPostion(this.m_pAllLifeObjectList[j].transform);
            int groupIndex = 0;
            foreach (HashSet<Vector2> bushGroup in RTManager.Instance.m_pBushGroupList)
            {
                if (bushGroup.Contains(cell))
                {
                    if (this.m_pAllLifeObjectList[j].m_eTeam == ETeam.TeamA)
                    {
                        if (!this.pTeamABushGroupIdHashSet.Contains(groupIndex))
                        {
                            this.pTeamABushGroupIdHashSet.Add(groupIndex);
                        }
                    }
                    else if (!this.pTeamBBushGroupIdHashSet.Contains(groupIndex))
                    {
                        this.pTeamBBushGroupIdHashSet.Add(groupIndex);
                    }
                }
                groupIndex++;
            }
        }
        // A mushroom outside every bush is cleared for both teams. One inside takes the index of
        // the first group containing it, and for each team the first argument is true when that
        // team has a unit in that group.
        foreach (KeyValuePair<Vector2, Mushroom> keyValuePair in this.m_pMushroomDict)
        {
            int groupIndex = 0;
            bool bInBush = false;
            foreach (HashSet<Vector2> bushGroup in RTManager.Instance.m_pBushGroupList)
            {
                if (bushGroup.Contains(keyValuePair.Key))
                {
                    bInBush = true;
                    break;
                }
                groupIndex++;
            }
            if (bInBush)
            {
                if (this.pTeamABushGroupIdHashSet.Contains(groupIndex))
                {
                    keyValuePair.Value.SetTeamInvisible(true, true, ETeam.TeamA);
                }
                else
                {
                    keyValuePair.Value.SetTeamInvisible(false, true, ETeam.TeamA);
                }
                if (this.pTeamBBushGroupIdHashSet.Contains(groupIndex))
                {
                    keyValuePair.Value.SetTeamInvisible(true, true, ETeam.TeamB);
                }
                else
                {
                    keyValuePair.Value.SetTeamInvisible(false, true, ETeam.TeamB);
                }
            }
            else
            {
                keyValuePair.Value.SetTeamInvisible(false, false, ETeam.TeamA);
                keyValuePair.Value.SetTeamInvisible(false, false, ETeam.TeamB);
            }
        }
        // Stealth outranks bush sight: a stealthed unit is hidden from rivals even when they share
        // its bush group.
        for (int k = 0; k < this.m_pAllLifeObjectList.Count; k++)
        {
            LifeObject lifeObject = this.m_pAllLifeObjectList[k];
            Vector2 cell = Utility.GetCellPostion(lifeObject.transform);
            int groupIndex = 0;
            bool bInBush = false;
            foreach (HashSet<Vector2> bushGroup in RTManager.Instance.m_pBushGroupList)
            {
                if (bushGroup.Contains(cell))
                {
                    bInBush = true;
                    break;
                }
                groupIndex++;
            }
            // A stealthed unit outside any bush still ends the search with groupIndex equal to the
            // group count, which matches no group, so it stays hidden.
            if (bInBush || lifeObject.m_fStealthTime > 0f)
            {
                // Team B units are revealed only by team A presence in the same group; every other
                // team is checked against team B presence.
                if (lifeObject.m_eTeam == ETeam.TeamB)
                {
                    if (this.pTeamABushGroupIdHashSet.Contains(groupIndex) && lifeObject.m_fStealthTime <= 0f)
                    {
                        lifeObject.SetInvisible(false, true);
                    }
                    else
                    {
                        lifeObject.SetInvisible(true, true);
                    }
                }
                else if (this.pTeamBBushGroupIdHashSet.Contains(groupIndex) && lifeObject.m_fStealthTime <= 0f)
                {
                    lifeObject.SetInvisible(false, true);
                }
                else
                {
                    lifeObject.SetInvisible(true, true);
                }
            }
            else
            {
                lifeObject.SetInvisible(false, false);
            }
        }
    }

    private void LateUpdate()
    {
        if (RTManager.Instance.m_eMatchState == EMatchState.Start)
        {

        }
    }

    /// <summary>
    /// Finds the area that a mushroom of eTeam at vPos would close off and appends it to the two
    /// output lists. Walls are eTeam's unowned mushrooms, rocks, tree and egg cells, and vPos. Each
    /// neighbour of vPos that is in bounds and not a wall seeds a search. An area larger than
    /// GameConst.EliminateLimit is discarded, and the smallest remaining non-empty area wins, with
    /// earlier directions (up, down, left, right) keeping ties. The winner is grown by one ring and
    /// written out.
    /// </summary>
    public void CalculateMushroomEliminate(Vector2 vPos, ETeam eTeam, ref List<Vector2> pEliminateCellList, ref List<Vector2> pEliminateMushroomList, bool bAICalculateThreaten = false)
    {
        m_pCaculatedHashSet.Clear();
        this.m_pRootHashSet.Clear();
        this.m_pTempHashSet.Clear();
        this.m_pSameTeamMushroomHashSet.Clear();
        Vector2 vUpPos = Vector2.zero;
        vUpPos.x = vPos.x;
        vUpPos.y = vPos.y + 1f;
        Vector2 vDownPos = Vector2.zero;
        vDownPos.x = vPos.x;
        vDownPos.y = vPos.y - 1f;
        Vector2 vLeftPos = Vector2.zero;
        vLeftPos.x = vPos.x - 1f;
        vLeftPos.y = vPos.y;
        Vector2 vRightPos = Vector2.zero;
        vRightPos.x = vPos.x + 1f;
        vRightPos.y = vPos.y;
        this.m_eEliminateTeam = eTeam;
        foreach (KeyValuePair<Vector2, Mushroom> keyValuePair in this.m_pMushroomDict)
        {
            if (keyValuePair.Value.m_eTeam == eTeam && keyValuePair.Value.m_pOwner == null)
            {
                this.m_pSameTeamMushroomHashSet.Add(keyValuePair.Key);
            }
        }
        foreach (Vector2 rock in RTManager.Instance.m_pRockHashSet)
        {
            this.m_pSameTeamMushroomHashSet.Add(rock);
        }
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pTreeList.Count; i++)
        {
            this.m_pSameTeamMushroomHashSet.Add(Utility.GetCellPostion(SingletonComponent<Match>.Instance.m_pTreeList[i].m_pTransform));
        }
        for (int j = 0; j < SingletonComponent<Match>.Instance.m_pEggList.Count; j++)
        {
            this.m_pSameTeamMushroomHashSet.Add(Utility.GetCellPostion(SingletonComponent<Match>.Instance.m_pEggList[j].m_pTransform));
        }
        // Adding vPos treats the new cell as a wall even if no mushroom for it is in
        // m_pMushroomDict yet.
        if (!this.m_pSameTeamMushroomHashSet.Contains(vPos))
        {
            this.m_pSameTeamMushroomHashSet.Add(vPos);
        }
        if (!Utility.IsOutBoundsOrRock(vUpPos))
        {
            if (!this.m_pSameTeamMushroomHashSet.Contains(vUpPos))
            {
                // The counter and visited set start fresh for every direction, so an area
                // reachable from two neighbours is searched again from each.
                this.iRecursionCount = 0;
                this.MushroomEliminateRecursion(vUpPos, ref this.m_pRootHashSet);
            }
        }
        if (this.m_pRootHashSet.Count > GameConst.EliminateLimit)
        {
            this.m_pRootHashSet.Clear();
        }
        if (!Utility.IsOutBoundsOrRock(vDownPos))
        {
            if (!this.m_pSameTeamMushroomHashSet.Contains(vDownPos))
            {
                this.m_pCaculatedHashSet.Clear();
                this.iRecursionCount = 0;
                this.MushroomEliminateRecursion(vDownPos, ref this.m_pTempHashSet);
                if (this.m_pTempHashSet.Count > GameConst.EliminateLimit)
                {
                    this.m_pTempHashSet.Clear();
                }
            }
        }
        // The candidate replaces the current choice when that choice is empty or larger; an empty
        // candidate never replaces it. E.g. up gives 6 cells and down gives 2, so the choice
        // becomes the 2-cell area.
        if (this.m_pRootHashSet.Count > this.m_pTempHashSet.Count || this.m_pRootHashSet.Count == 0)
        {
            if (this.m_pTempHashSet.Count != 0)
            {
                this.m_pRootHashSet = new HashSet<Vector2>(this.m_pTempHashSet);
            }
        }
        if (!Utility.IsOutBoundsOrRock(vLeftPos))
        {
            if (!this.m_pSameTeamMushroomHashSet.Contains(vLeftPos))
            {
                this.m_pCaculatedHashSet.Clear();
                this.m_pTempHashSet.Clear();
                this.iRecursionCount = 0;
                this.MushroomEliminateRecursion(vLeftPos, ref this.m_pTempHashSet);
                if (this.m_pTempHashSet.Count > GameConst.EliminateLimit)
                {
                    this.m_pTempHashSet.Clear();
                }
            }
        }
        if (this.m_pRootHashSet.Count > this.m_pTempHashSet.Count || this.m_pRootHashSet.Count == 0)
        {
            if (this.m_pTempHashSet.Count != 0)
            {
                this.m_pRootHashSet = new HashSet<Vector2>(this.m_pTempHashSet);
            }
        }
        if (!Utility.IsOutBoundsOrRock(vRightPos))
        {
            if (!this.m_pSameTeamMushroomHashSet.Contains(vRightPos))
            {
                this.m_pCaculatedHashSet.Clear();
                this.m_pTempHashSet.Clear();
                this.iRecursionCount = 0;
                this.MushroomEliminateRecursion(vRightPos, ref this.m_pTempHashSet);
                if (this.m_pTempHashSet.Count > GameConst.EliminateLimit)
                {
                    this.m_pTempHashSet.Clear();
                }
            }
        }
        if (this.m_pRootHashSet.Count > this.m_pTempHashSet.Count || this.m_pRootHashSet.Count == 0)
        {
            if (this.m_pTempHashSet.Count != 0)
            {
                this.m_pRootHashSet = new HashSet<Vector2>(this.m_pTempHashSet);
            }
        }
        // In AI mode each cell of the chosen area, before the ring is added, gains 1 threat and
        // nothing else is recorded. Otherwise each cell gains 1 history and the threat dictionary
        // is emptied afterwards.
        if (bAICalculateThreaten)
        {
            foreach (Vector2 cell in this.m_pRootHashSet)
            {
                if (this.m_pThreatPosDict.ContainsKey(cell))
                {
                    this.m_pThreatPosDict[cell] += 1f;
                }
                else
                {
                    this.m_pThreatPosDict.Add(cell, 1f);
                }
            }
        }
        else
        {
            foreach (Vector2 cell in this.m_pRootHashSet)
            {
                if (this.m_pHistoryEliminatePosDict.ContainsKey(cell))
                {
                    this.m_pHistoryEliminatePosDict[cell] += 1f;
                }
                else
                {
                    this.m_pHistoryEliminatePosDict.Add(cell, 1f);
                }
            }
            // The output lists are only filled at the end, so the chosen region is checked here. If it
            // is non-empty and contains no rival mushroom, vPos earns a bonus of 5 in the history
            // weights.
            if (this.m_pRootHashSet.Count > 0)
            {
                bool bHasRivalMushroom = false;
                foreach (Vector2 cell in this.m_pRootHashSet)
                {
                    Mushroom mushroom;
                    if (this.m_pMushroomDict.TryGetValue(cell, out mushroom) && mushroom.Team != eTeam)
                    {
                        bHasRivalMushroom = true;
                        break;
                    }
                }
                if (!bHasRivalMushroom)
                {
                    if (this.m_pHistoryEliminatePosDict.ContainsKey(vPos))
                    {
                        this.m_pHistoryEliminatePosDict[vPos] += 5f;
                    }
                    else
                    {
                        this.m_pHistoryEliminatePosDict.Add(vPos, 5f);
                    }
                }
            }
            this.m_pThreatPosDict.Clear();
        }
        // The loop walks a copy so ring cells added now are not grown in turn. Each area cell adds
        // its in-bounds, non-rock orthogonal neighbours, which pulls in the enclosing mushrooms,
        // trees, eggs and vPos but not rocks.
        this.m_pTempHashSet = new HashSet<Vector2>(this.m_pRootHashSet);
        foreach (Vector2 cell in m_pTempHashSet)
        {
            vUpPos.x = cell.x;
            vUpPos.y = cell.y + 1f;
            vDownPos.x = cell.x;
            vDownPos.y = cell.y - 1f;
            vLeftPos.x = cell.x - 1f;
            vLeftPos.y = cell.y;
            vRightPos.x = cell.x + 1f;
            vRightPos.y = cell.y;
            if (!this.m_pTempHashSet.Contains(vUpPos) && !Utility.IsOutBoundsOrRock(vUpPos))
            {
                this.m_pRootHashSet.Add(vUpPos);
            }
            if (!this.m_pTempHashSet.Contains(vDownPos) && !Utility.IsOutBoundsOrRock(vDownPos))
            {
                this.m_pRootHashSet.Add(vDownPos);
            }
            if (!this.m_pTempHashSet.Contains(vLeftPos) && !Utility.IsOutBoundsOrRock(vLeftPos))
            {
                this.m_pRootHashSet.Add(vLeftPos);
            }
            if (!this.m_pTempHashSet.Contains(vRightPos) && !Utility.IsOutBoundsOrRock(vRightPos))
            {
                this.m_pRootHashSet.Add(vRightPos);
            }
        }
        // Output lists are appended to, not cleared. Worked case: vPos (0.5,0.5) and eTeam
        // mushrooms at (2.5,0.5), (1.5,1.5) and (1.5,-0.5) close cell (1.5,0.5). If the other
        // neighbours of vPos give no closed area, the output is that cell plus its four
        // neighbours, five cells, and those present in m_pMushroomDict are also listed as mushroom
        // cells.
        foreach (Vector2 cell in this.m_pRootHashSet)
        {
            pEliminateCellList.Add(cell);
            if (this.m_pMushroomDict.ContainsKey(cell))
            {
                pEliminateMushroomList.Add(cell);
            }
        }
    }

    /// <summary>
    /// Applies an elimination on this client, with cells given as short ids converted back by
    /// Utility. The executor is found by iExecutorId. For each cell a fire effect plays, local
    /// rival units standing there are killed, spore producers there turn to the executor's team,
    /// and rival houses there are destroyed. Then listed mushrooms are removed and rival ones
    /// score.
    /// </summary>
    public void EliminateDamage(Vector2 vMushroomPos, List<short> pEliminateCellList, List<short> pEliminateMushroomList, ETeam eTeam, short iExecutorId, bool bDestoryHouse = false)
    {
        LifeObject lifeObject = null;
        // The loop continues past a match so that every unit gets m_bOtherDropped set; with
        // repeated ids the last match wins.
        for (int i = 0; i < this.m_pAllLifeObjectList.Count; i++)
        {
            if (this.m_pAllLifeObjectList[i].m_iId == iExecutorId)
            {
                lifeObject = this.m_pAllLifeObjectList[i];
            }
            this.m_pAllLifeObjectList[i].m_bOtherDropped = true;
        }
        // The grow effect is created once per executor and reused, moved to the projected mushroom
        // cell each time.
        if (lifeObject.m_pGrowEffect == null)
        {
            lifeObject.m_pGrowEffect = GameObject.Instantiate<GameObject>(ResourcesManager.Load<GameObject>("Effect/GrowEffect"), Vector3.zero, Quaternion.identity).GetComponent<ParticleSystem>();
        }
        lifeObject.m_pGrowEffect.transform.position = Utility.Projection(vMushroomPos);
        lifeObject.m_pGrowEffect.Play();
        lifeObject.m_bCanDrop = false;
        if (pEliminateCellList != null)
        {
            foreach (short cellId in pEliminateCellList)
            {
                // The first inactive fire effect in the pool is reused; otherwise a new one is
                // created under the others root and added to the pool.
                this.m_vTempVector3 = Utility.IdConvertToCell3(cellId);
                bool bReused = false;
                for (int j = 0; j < this.m_pFireEffectList.Count; j++)
                {
                    if (!this.m_pFireEffectList[j].gameObject.activeSelf)
                    {
                        this.m_pFireEffectList[j].transform.position = this.m_vTempVector3;
                        this.m_pFireEffectList[j].Play(eTeam);
                        bReused = true;
                        break;
                    }
                }
                if (!bReused)
                {
                    GameObject fireGameObject = UnityEngine.Object.Instantiate<GameObject>(ResourcesManager.Load<GameObject>("Effect/Fire"), this.m_vTempVector3, Quaternion.identity, SingletonComponent<Match>.Instance.m_pOthersParent);
                    Fire fire = fireGameObject.GetComponent<Fire>();
                    this.m_pFireEffectList.Add(fire);
                    fire.Play(eTeam);
                }
                // The fire is already placed, so the scratch 3D vector can now be reused for unit
                // positions; the 2D cell keeps x and takes z as y.
                this.m_vTempVector2.x = this.m_vTempVector3.x;
                this.m_vTempVector2.y = this.m_vTempVector3.z;
                for (int k = 0; k < this.m_pAllLifeObjectList.Count; k++)
                {
                    if (this.m_pAllLifeObjectList[k].m_eTeam != eTeam)
                    {
                        LifeObject rival = this.m_pAllLifeObjectList[k];
                        // Units flagged remote are skipped. A unit counts as in the cell when its
                        // x and z are within 0.5 of the centre, edges included, so one exactly on
                        // a shared edge is caught by both cells; the kill is credited to the
                        // executor's id.
                        if (!rival.m_bIsRemote)
                        {
                            this.m_vTempVector3 = rival.m_pTransform.position;
                            if (this.m_vTempVector3.x >= this.m_vTempVector2.x - 0.5f && this.m_vTempVector3.x <= this.m_vTempVector2.x + 0.5f && this.m_vTempVector3.z >= this.m_vTempVector2.y - 0.5f && this.m_vTempVector3.z <= this.m_vTempVector2.y + 0.5f)
                            {
                                rival.m_pCurrentData.SetHealth(0f, true, lifeObject.m_iId);
                            }
                        }
                    }
                }
                for (int l = 0; l < this.m_pAllSporeProducerList.Count; l++)
                {
                    SporeProducer sporeProducer = this.m_pAllSporeProducerList[l];
                    // Exact cell equality; a matching producer takes the executor's team and
                    // records the executor.
                    if (Utility.GetCellPostion(sporeProducer.m_pTransform) == this.m_vTempVector2)
                    {
                        sporeProducer.Team = lifeObject.m_eTeam;
                        sporeProducer.m_bOwner = lifeObject;
                    }
                }
                // Houses of the executor's own team are spared; HouseDestroy receives the mushroom
                // position and the executor.
                for (int m = 0; m < this.m_pHouseList.Count; m++)
                {
                    House house = this.m_pHouseList[m];
                    if (house.Team != lifeObject.m_eTeam)
                    {
                        if (Utility.GetCellPostion(house.m_pTransform) == this.m_vTempVector2)
                        {
                            house.HouseDestroy(vMushroomPos, lifeObject);
                        }
                    }
                }
            }
        }
        // Every listed mushroom is removed, own-team ones included, but only those of a team other
        // than eTeam score; each is looked up before RemoveMushroom runs for its id.
        if (pEliminateMushroomList != null && pEliminateMushroomList.Count != 0)
        {
            int rivalMushroomCount = 0;
            foreach (short mushroomId in pEliminateMushroomList)
            {
                Vector2 key = Utility.IdConvertToCell(mushroomId);
                Mushroom mushroom;
                if (SingletonComponent<Match>.Instance.m_pMushroomDict.TryGetValue(key, out mushroom) && mushroom.m_eTeam != eTeam)
                {
                    rivalMushroomCount++;
                }
                RTManager.Instance.RemoveMushroom(mushroomId);
            }
            // A normal elimination adds team score locally on the client running it. One that
            // destroys a house is scored only by the master, multiplied by DestoryHouseRate and
            // sent to others by RPC. E.g. 3 rival mushrooms give 3 × EliminateMushroomScore, times
            // the rate in the house case.
            if (!bDestoryHouse)
            {
                SingletonComponent<InGamePanel>.Instance.SetScore(eTeam, rivalMushroomCount * GameConst.EliminateMushroomScore);
            }
            else
            {
                if (PhotonNetwork.isMasterClient)
                {
                    RTManager.Instance.SetDestoryHouseScore(eTeam, rivalMushroomCount * GameConst.EliminateMushroomScore * GameConst.DestoryHouseRate);
                    RTManager.Instance.m_pPhotonView.RPC(ERequestType.SetDestoryHouseScore.ToString(), PhotonTargets.Others, new object[]
                    {
                        eTeam,
                        rivalMushroomCount * GameConst.EliminateMushroomScore * GameConst.DestoryHouseRate
                    });
                }
            }
            // The executor's own score gets the unmultiplied amount in both cases.
            lifeObject.m_pCurrentData.Score += rivalMushroomCount * GameConst.EliminateMushroomScore;
        }
    }

    /// <summary>
    /// Depth-first check whether vPos lies in a closed pocket, returning false at once after the
    /// call count passes RecursionLimit. Each neighbour that is unvisited, not a wall and inside
    /// the floor must itself prove closed; rocks and the floor edge act as walls. On success vPos
    /// and every cell found below it join the parent's set; on failure nothing is added and the
    /// search stops at the first open neighbour.
    /// </summary>
    private bool MushroomEliminateRecursion(Vector2 vPos, ref HashSet<Vector2> pParentHashSet)
    {
        bool result;
        if (this.iRecursionCount > GameConst.RecursionLimit)
        {
            result = false;
        }
        else
        {
            iRecursionCount++;
            // Marking vPos visited before looking at neighbours keeps the search from walking back
            // into it through a cycle.
            this.m_pCaculatedHashSet.Add(vPos);
            bool bEnclosed = true;
            HashSet<Vector2> childHashSet = new HashSet<Vector2>();
            // The neighbour is rebuilt from vPos at the start of each iteration, since nested
            // calls overwrite the shared scratch vector.
            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    this.m_vTempVector2.x = vPos.x;
                    this.m_vTempVector2.y = vPos.y + 1f;
                }
                else
                {
                    if (i == 1)
                    {
                        this.m_vTempVector2.x = vPos.x;
                        this.m_vTempVector2.y = vPos.y - 1f;
                    }
                    else
                    {
                        if (i == 2)
                        {
                            this.m_vTempVector2.x = vPos.x - 1f;
                            this.m_vTempVector2.y = vPos.y;
                        }
                        else
                        {
                            if (i == 3)
                            {
                                this.m_vTempVector2.x = vPos.x + 1f;
                                this.m_vTempVector2.y = vPos.y;
                            }
                        }
                    }
                }
                if (!this.m_pCaculatedHashSet.Contains(this.m_vTempVector2))
                {
                    if (!this.m_pSameTeamMushroomHashSet.Contains(this.m_vTempVector2))
                    {
                        if (!Utility.IsOutBoundsOrRock(this.m_vTempVector2))
                        {
                            // Quick openness test: a neighbour is explored only when some wall
                            // shares its row (same y) and some wall shares its column (same x),
                            // anywhere on the floor; if either line has no wall the pocket counts
                            // as open. E.g. a neighbour at (3.5,2.5) with no wall whose y is 2.5
                            // fails.
                            bool bRowBlocked = false;
                            bool bColumnBlocked = false;
                            foreach (Vector2 blocker in this.m_pSameTeamMushroomHashSet)
                            {
                                if (blocker.y == this.m_vTempVector2.y)
                                {
                                    bRowBlocked = true;
                                    if (bColumnBlocked)
                                    {
                                        break;
                                    }
                                }
                                if (blocker.x == this.m_vTempVector2.x)
                                {
                                    bColumnBlocked = true;
                                    if (bRowBlocked)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (bRowBlocked && bColumnBlocked)
                            {
                                // A child failure fails this cell too; the child's cells collect
                                // in childHashSet and pass upward only when every neighbour
                                // succeeds.
                                if (!this.MushroomEliminateRecursion(this.m_vTempVector2, ref childHashSet))
                                {
                                    bEnclosed = false;
                                    break;
                                }
                            }
                            else
                            {
                                bEnclosed = false;
                                break;
                            }
                        }
                    }
                }
            }
            if (bEnclosed)
            {
                pParentHashSet.Add(vPos);
                foreach (Vector2 item in childHashSet)
                {
                    pParentHashSet.Add(item);
                }
            }
            result = bEnclosed;
        }
        return result;
    }

    /// <summary>
    /// Master only. Ends the match when either side's score on the InGamePanel reaches
    /// GameConst.WinScoreCount or the clock is below zero, calling MatchOver locally and then on
    /// all other clients by RPC.
    /// </summary>
    private void IsWin()
    {
        if (PhotonNetwork.isMasterClient)
        {
            if (SingletonComponent<InGamePanel>.Instance.m_fMateScore >= GameConst.WinScoreCount || SingletonComponent<InGamePanel>.Instance.m_fRivalScore >= GameConst.WinScoreCount || this.m_fGameOverCountdown < 0f)
            {
                RTManager.Instance.MatchOver();
                RTManager.Instance.m_pPhotonView.RPC(ERequestType.MatchOver.ToString(), PhotonTargets.Others, new object[0]);
            }
        }
    }

    private void OnDrawGizmos()
    {
    }
}
