/*
 * Runs a Photon room-based match on each client: it connects and joins a lobby, then lays out the
 * shared map. The master client randomly places trees, rocks, bushes and mushrooms on a grid of
 * half-integer cell centres, loads the scene and sends the layout to each joining client. Other
 * clients load the same scene from that layout and report their player data back. The master then
 * fills the remaining slots up to six with bots and broadcasts the roster. After that, the PunRPC
 * methods and the Generate/Restrict methods keep positions, animation triggers, pickups,
 * projectiles and mushrooms in step between clients. The grid lists and the shared scratch vectors
 * are state that almost every method reads or overwrites.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using XLua;

/// <summary>
/// XLua attributes: Hotfix lets Lua patch this class's methods, and LuaCallCSharp generates
/// bindings so Lua scripts can call it.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class RTManager : Photon.PunBehaviour 
{
    /// <summary>
    /// Process-wide singleton reference; set by the first Awake and cleared only by that same
    /// instance's OnDestroy.
    /// </summary>
    private static RTManager instance = null;
    /// <summary>
    /// A second RTManager (for example when a scene containing one is reloaded) destroys its whole
    /// GameObject at once and returns before caching anything, so the first instance keeps serving
    /// Instance.
    /// </summary>
    private void Awake()
    {
        if (instance != null)
        {
            UnityEngine.Object.DestroyImmediate(this.gameObject);
            return;
        } 
        instance = this;
        // The PhotonView on the same GameObject carries every RPC sent by this class, so it must
        // be cached before any send.
        m_pPhotonView = GetComponent<PhotonView>();
    }
    protected void OnDestroy()
    {
        // Only the registered instance clears the reference, so destroying a rejected duplicate
        // does not wipe out the live singleton.
        if (instance == this)
        {
            instance = null;
        }
    }
    public static RTManager Instance
    {
        get
        {
            return instance;
        }
    }
    private void Start()
    {
    }
    /// <summary>
    /// Map layout shared with every client: built by the master in OnJoinedRoom and deserialized by
    /// the others in GetMasterSceneData.
    /// </summary>
    private MatchSceneData m_pMatchSceneData;
    /// <summary>
    /// Roster kept only on the master: its own entry is added in OnJoinedRoom and each other client
    /// adds one on scene load. Update then pads it with bots to six.
    /// </summary>
    private List<MatchPlayerData> m_pMasterMatchPlayerDataList = new List<MatchPlayerData>();
    /// <summary>
    /// This client's own roster entry, filled in OnJoinedRoom and sent to the master after the
    /// scene has loaded.
    /// </summary>
    private MatchPlayerData m_pMatchPlayerData = new MatchPlayerData();
    [HideInInspector]
    public PhotonView m_pPhotonView;
    /// <summary>
    /// Candidate cells for trees; RemoveAroundPos clears a square around each tree placed, so trees
    /// keep their spacing.
    /// </summary>
    public List<Vector2> m_pTreeUnusedPosList = new List<Vector2>();
    /// <summary>
    /// General free-cell list shared by rocks, mushrooms, eggs, items and the pot. Cells are
    /// removed when something occupies them and added back when it is picked up or removed.
    /// </summary>
    public List<Vector2> m_pUnusedPosList  = new List<Vector2>();
    /// <summary>
    /// Candidate cells for bushes; trees and rocks take cells out of it, so bushes never share a
    /// cell with them.
    /// </summary>
    public List<Vector2> m_pBushUnusedPosList = new List<Vector2>();
    /// <summary>
    /// Each entry is one 4-connected cluster of bush cells, built by CalculateBushGroup after the
    /// scene loads.
    /// </summary>
    public List<HashSet<Vector2>> m_pBushGroupList = new List<HashSet<Vector2>>();
    [HideInInspector]
    public HashSet<Vector2> m_pRockHashSet = new HashSet<Vector2>();
    [HideInInspector]
    public HashSet<Vector2> m_pBushHashSet = new HashSet<Vector2>();
    /// <summary>
    /// Scratch vectors reused by many methods to avoid allocations. Their contents are overwritten
    /// on almost every call, so no value can be relied on across calls.
    /// </summary>
    public Vector2 m_vTempVector2 = Vector2.zero;
    public Vector3 m_vTempVector3 = Vector3.zero;
    private ServerSettings.HostingOption m_eHostType = ServerSettings.HostingOption.SelfHosted;
    public ServerSettings.HostingOption HostType
    {
        get
        {
            return m_eHostType;
        }
        set
        {
            m_eHostType = value;
        }
    }
    CloudRegionCode m_eCloudRegionCode = CloudRegionCode.us;
    public CloudRegionCode CloudRegionCode
    {
        get
        {
            return m_eCloudRegionCode;
        }
        set
        {
            m_eCloudRegionCode = value;
        }
    }
    private string m_sServerAddress = "203.0.113.10";
    public string ServerAddress
    {
        get
        {
            return m_sServerAddress;
        }
        set
        {
            m_sServerAddress = value;
        }
    }
    /// <summary>
    /// One-second cycling timer, reset in Update.
    /// </summary>
    float m_fDisconnectCheck = 1f;
    public static bool m_bShowLoginPanel;
    /// <summary>
    /// Connects only when the network is reachable and no connection exists, so repeated calls
    /// while connected do nothing. The host type, region and address fields are copied into
    /// PhotonServerSettings just before ConnectUsingSettings, so changes made through the
    /// properties take effect on the next connect.
    /// </summary>
    public void ConnectPhotonServer()
    {
        if (NetReachable() && !PhotonNetwork.connected)
        {
            PhotonNetwork.PhotonServerSettings.HostType = m_eHostType;
            PhotonNetwork.PhotonServerSettings.PreferredRegion = m_eCloudRegionCode;
            PhotonNetwork.PhotonServerSettings.ServerAddress = m_sServerAddress;
            PhotonNetwork.ConnectUsingSettings(GameConst.PhotonRTVersion);
        }
    }
    /// <summary>
    /// With no reachability, a dialog is shown whose callback calls ConnectPhotonServer again. The
    /// player can retry, and each retry runs this check once more.
    /// </summary>
    public bool NetReachable()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            return true;
        }
        else
        {
            SingletonComponent<UISceneManager>.Instance.ShowDialog(Translation.NotReachable,
                () =>
                {
                    ConnectPhotonServer();
                });
            return false;
        }
    }
    /// <summary>
    /// Set to GameConst.GameStartCountdown when the scene finishes loading; the master counts it
    /// down in Update before starting the match.
    /// </summary>
    public float m_fGameStartCoundown = 0;
    public EMatchState m_eMatchState = EMatchState.WaitPlayerLoadSceneComplete;
    /// <summary>
    /// Kept at float.MaxValue so the Ready-to-Start check in Update stays false until MatchReady
    /// stores the real ready time.
    /// </summary>
    float m_fReadyTime = float.MaxValue;
    private List<byte> m_pPosByteList = new List<byte>();
    private List<byte> m_pTrackByteList = new List<byte>();
    /// <summary>
    /// Seconds until the next outgoing position packet. It is reset to 0.1 only when something is
    /// queued, so while nothing changes the sync check runs again every frame.
    /// </summary>
    float m_fSynchronizePositionWait = 0.1f;
    /// <summary>
    /// Builds one packet from two parts. Each local life object whose x, z or yaw changed since the
    /// last send adds 7 bytes: 1 id byte, then x*100 and z*100 as shorts and yaw*100 as a ushort.
    /// Each pending track cell adds 5 bytes: team byte, x*100, y*100. Values are truncated, so x =
    /// 12.345 goes out as 1234 and decodes to 12.34. The short range limits coordinates to about
    /// ±327.67. Both sides use BitConverter, so sender and receiver must share byte order.
    /// </summary>
    private void SynchronizePositionToOthers()
    {
        m_pPosByteList.Clear();
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            // Remote copies are driven by incoming packets and are never echoed back.
            if (pLifeObject.m_bIsRemote)
            {
                continue;
            }
            // Only x, z and yaw are compared, because only those are sent; a change in height
            // alone does not trigger a packet.
            if (pLifeObject.m_pTransform.position.x == pLifeObject.m_vPrePos.x &&
                pLifeObject.m_pTransform.position.z == pLifeObject.m_vPrePos.z &&
                pLifeObject.m_pTransform.eulerAngles.y == pLifeObject.m_fPreRot)
            {
                continue;
            }

            pLifeObject.m_vPrePos.x = pLifeObject.m_pTransform.position.x;
            pLifeObject.m_vPrePos.z = pLifeObject.m_pTransform.position.z;
            pLifeObject.m_fPreRot = pLifeObject.m_pTransform.eulerAngles.y;

            // The id goes out as a single byte, so on the wire it reads as 0 to 255.
            m_pPosByteList.Add((byte)pLifeObject.m_iId);
            m_pPosByteList.AddRange(BitConverter.GetBytes((short)(pLifeObject.m_vPrePos.x * 100)));
            m_pPosByteList.AddRange(BitConverter.GetBytes((short)(pLifeObject.m_vPrePos.z * 100)));
            m_pPosByteList.AddRange(BitConverter.GetBytes((ushort)(pLifeObject.m_fPreRot * 100)));

            m_fSynchronizePositionWait = 0.1f;
        }

        foreach (KeyValuePair<Vector2, ETeam> keyValue in SingletonComponent<Match>.Instance.m_pTrackSynDict)
        {
            m_pTrackByteList.Add((byte)keyValue.Value);
            m_pTrackByteList.AddRange(BitConverter.GetBytes((short)(keyValue.Key.x * 100)));
            m_pTrackByteList.AddRange(BitConverter.GetBytes((short)(keyValue.Key.y * 100)));
            m_fSynchronizePositionWait = 0.1f;
        }

        // Sent only when at least one list has data. The clears run after the RPC, and the pending
        // track dictionary is emptied so the same tracks are not sent twice.
        if (m_pPosByteList.Count != 0 || m_pTrackByteList.Count != 0)
        {
            // RecievePackage on the other clients takes three arguments; the third is passed as
            // null to fill that slot.
            m_pPhotonView.RPC(ERequestType.RecievePackage.ToString(), PhotonTargets.Others, m_pPosByteList.ToArray(), m_pTrackByteList.ToArray(), null);
            m_pPosByteList.Clear();
            m_pTrackByteList.Clear();
            SingletonComponent<Match>.Instance.m_pTrackSynDict.Clear();
        }
    }
    private void Update()
    {
        // Match setup runs only on the master, only in a room, and only after its own scene load
        // has set LoadSceneComplete. MatchReady moves the state to Ready, so this block runs its
        // roster step once.
        if (m_eMatchState == EMatchState.LoadSceneComplete && PhotonNetwork.inRoom && PhotonNetwork.isMasterClient)
        {
            // Held at MaxValue during the countdown so a stale ready time cannot advance the
            // state.
            m_fReadyTime = float.MaxValue;
            m_fGameStartCoundown -= Time.deltaTime;
            {
                if (m_fGameStartCoundown < -10f)
                {
                    // Logs an error every frame once the countdown passes -10 seconds without
                    // every client reporting in.
                    Debug.LogError("退出房间，本次匹配有玩家未正常进入比赛");
                }
                // One second before the start the room is hidden, so matchmaking stops offering it
                // while the roster is finalised.
                if (m_fGameStartCoundown < 1)
                {
                    if (PhotonNetwork.room.IsVisible)
                    {
                        PhotonNetwork.room.IsVisible = false;
                    }
                }
                // Waits until every connected player has sent its roster entry, so the count of
                // entries equals the room's player count.
                if (m_fGameStartCoundown < 0 && PhotonNetwork.playerList.Length == m_pMasterMatchPlayerDataList.Count)
                {
                    // Counts the human entries received so far; slots from this index up to five
                    // become bots.
                    int iRobotCount = m_pMasterMatchPlayerDataList.Count;
                    int iTotalLadderIntegral = 0;
                    for (int i = 0; i < m_pMasterMatchPlayerDataList.Count; i++)
                    {
                        iTotalLadderIntegral += m_pMasterMatchPlayerDataList[i].m_iLadderIntegral;
                    }
                    // Integer average of the humans' ladder points, used both to weight the bot
                    // species and as each bot's ladder value. For example, 300 and 350 give 325.
                    int iAverageLadderIntegral = iTotalLadderIntegral / iRobotCount;

                    // Default species per slot, used when a weighted roll lands exactly on a range
                    // boundary and no index matches.
                    ESpeciesType[] pFillSpeciesTypeArray = new ESpeciesType[] { ESpeciesType.Witch, ESpeciesType.Fanner, ESpeciesType.SneakerDinosaurs, ESpeciesType.ToyBricks, ESpeciesType.CrabMan, ESpeciesType.Witch };
                    int iWitchWeight = 12;
                    int iBirdWeight = 10;
                    int iDinosaurWeight = 4;
                    int iToyDogWeight = 10;
                    int iCrabManWeight = 5;
                    int iZoamplijiweight = 5;
                    // Above 320 the last two weights rise to 10 and above 400 the last one rises
                    // to 20. Below 100 the third weight becomes 15, and from 100 to 149 it becomes
                    // 10.
                    if (iAverageLadderIntegral > 320)
                    {
                        iZoamplijiweight = 10;
                        iCrabManWeight = 10;
                        if (iAverageLadderIntegral > 400)
                        {
                            iZoamplijiweight = 20;
                        }
                    }
                    else if (iAverageLadderIntegral < 100)
                    {
                        iDinosaurWeight = 15;
                    }
                    else if (iAverageLadderIntegral < 150)
                    {
                        iDinosaurWeight = 10;
                    }
                    int[] iWeight = new int[] { iWitchWeight, iBirdWeight, iDinosaurWeight, iToyDogWeight, iCrabManWeight, iZoamplijiweight };
                    int iTotalWeight = 0;
                    Dictionary<int, Vector2> pSpeciesWeightRangeDict = new Dictionary<int, Vector2>();
                    // Turns the weights into cumulative ranges. With the defaults 12,10,4,10,5,5
                    // the ranges are [0,12], [12,22], [22,26], [26,36], [36,41] and [41,46], with
                    // a total of 46.
                    for (int i = 0; i < 6; i++)
                    {
                        m_vTempVector2.x = iTotalWeight;
                        iTotalWeight += iWeight[i];
                        m_vTempVector2.y = iTotalWeight;
                        pSpeciesWeightRangeDict.Add(i, m_vTempVector2);
                    }
                    for (int j = 0; j < 6; j++)
                    {
                        // Rolls one float over the total for each of the six slots. A roll of 23.7
                        // falls only inside [22,26], so index 2 gives species value 3.
                        float fWeight = UnityEngine.Random.Range(0f, iTotalWeight);
                        for (int i = 0; i < 6; i++)
                        {
                            Vector2 vRange1 = pSpeciesWeightRangeDict[i];
                            // Both bounds are strict, so at most one range matches; a roll exactly
                            // on a boundary leaves that slot at its default species.
                            if (vRange1.x < fWeight)
                            {
                                Vector2 vRange2 = pSpeciesWeightRangeDict[i];
                                if (vRange2.y > fWeight)
                                {
                                    // Species enum values are assumed to start at 1 in the same
                                    // order as the weight array.
                                    pFillSpeciesTypeArray[j] = (ESpeciesType)(i + 1);
                                }
                            }
                        }
                    }


                    for (int i = 0; i < pFillSpeciesTypeArray.Length; i++)
                    {
                        // Human entries keep their own species. Only the missing slots get bots,
                        // with ids 101 to 106 by slot index, the average ladder points, no runes
                        // and a random name.
                        if (iRobotCount <= i)
                        {
                            m_pMasterMatchPlayerDataList.Add(new MatchPlayerData() { m_iPlayerId = (short)(i + 101), m_eSpeciesType = pFillSpeciesTypeArray[i], m_iLadderIntegral = iAverageLadderIntegral, m_pRuneList = new List<ERune>(), m_sName = PlayerName.AIName()[UnityEngine.Random.Range(0, PlayerName.AIName().Length)] });
                        }

                        // Every entry, human or bot, gets a random spawn from the match's list.
                        // Picks are not removed, so two players can get the same spawn.
                        int iRandom = UnityEngine.Random.Range(0, SingletonComponent<Match>.Instance.m_pRandomPlayerPosList.Count);
                        Vector2 vPos = SingletonComponent<Match>.Instance.m_pRandomPlayerPosList[iRandom];

                        m_pMasterMatchPlayerDataList[i].m_fX = vPos.x;
                        m_pMasterMatchPlayerDataList[i].m_fZ = vPos.y;
                    }
                    // The roster is sent to the other clients and applied locally with the same
                    // bytes, so every client spawns the same list in the same order.
                    byte[] pData = SerializeTool.Serialize(m_pMasterMatchPlayerDataList);
                    m_pPhotonView.RPC(ERequestType.MatchReady.ToString(), PhotonTargets.Others, pData);
                    MatchReady(pData);
                }
            }
        }
        if (m_eMatchState == EMatchState.Ready)
        {
            // One second after MatchReady the match enters Start, and position syncing begins.
            if (Time.time - m_fReadyTime > 1)
            {
                m_eMatchState = EMatchState.Start;
            }
        }
        else if (m_eMatchState == EMatchState.Start)
        {
            if (m_fSynchronizePositionWait > 0)
            {
                m_fSynchronizePositionWait -= Time.deltaTime;
            }
            else
            {
                SynchronizePositionToOthers();
            }
        }
        if (m_fDisconnectCheck <= 0)
        {
            m_fDisconnectCheck = 1;
        }
        else
        {
            m_fDisconnectCheck -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Always reports logged in.
    /// </summary>
    public bool PlayerIsLogin()
    {
        return true;
    }
    /// <summary>
    /// Room name is a random number from 0 to 9999 as text. MaxPlayers is 6, which matches the six
    /// roster slots that Update fills.
    /// </summary>
    public void CustomJoinOrCreateRoom()
    {
        PhotonNetwork.JoinOrCreateRoom(string.Empty + UnityEngine.Random.Range(0, 10000),
            new RoomOptions() { MaxPlayers = 6 },
            null);
    }

    /// <summary>
    /// Joins the lobby named by GameConst.LobbyName as soon as the master server connection is up.
    /// </summary>
    public override void OnConnectedToMaster()
    {
        PhotonNetwork.JoinLobby(new TypedLobby(GameConst.LobbyName, LobbyType.Default));
    }

    public override void OnJoinedLobby()
    {
    }
    public override void OnLeftRoom()
    {
        base.OnLeftRoom();
    }
    /// <summary>
    /// Rebuilds the map grid for each room joined. Every cell centre sits at i+0.5, j+0.5, so a
    /// half-width of 2 gives x centres -1.5, -0.5, 0.5 and 1.5. Because no cell centre is ever
    /// (0,0), the rock placement below can use Vector2.zero as a "no chain" marker.
    /// </summary>
    public override void OnJoinedRoom()
    {
        // Lists from a previous room are cleared first, or old cells and rosters would carry over.
        m_pMasterMatchPlayerDataList.Clear();

        m_pTreeUnusedPosList.Clear();
        m_pUnusedPosList.Clear();
        m_pBushUnusedPosList.Clear();
        m_pBushGroupList.Clear();
        m_pRockHashSet.Clear();
        m_pBushHashSet.Clear();

        for (int i = -(int)GameConst.HalfFloorWidth; i < GameConst.HalfFloorWidth; i++)
        {
            for (int j = -(int)GameConst.HalfFloorHeight; j < GameConst.HalfFloorHeight; j++)
            {
                m_vTempVector2.x = i + 0.5f;
                m_vTempVector2.y = j + 0.5f;
                m_pTreeUnusedPosList.Add(m_vTempVector2);
                m_pBushUnusedPosList.Add(m_vTempVector2);
                m_pUnusedPosList.Add(m_vTempVector2);
            }
        }

        // House and spore-producer arrays hold flat x,z pairs, so both loops step by 2 and take
        // the cell from index i and i+1. These cells are taken out of all three candidate lists.
        for (int i = 0; i < GameConst.m_pHousePosArray.Length; i += 2)
        {
            m_vTempVector2.x = GameConst.m_pHousePosArray[i];
            m_vTempVector2.y = GameConst.m_pHousePosArray[i + 1];
            m_pTreeUnusedPosList.Remove(m_vTempVector2);
            m_pUnusedPosList.Remove(m_vTempVector2);
            m_pBushUnusedPosList.Remove(m_vTempVector2);
        }
        for (int i = 0; i < GameConst.m_pSporeProducerPosArray.Length; i += 2)
        {
            m_vTempVector2.x = GameConst.m_pSporeProducerPosArray[i];
            m_vTempVector2.y = GameConst.m_pSporeProducerPosArray[i + 1];
            m_pTreeUnusedPosList.Remove(m_vTempVector2);
            m_pUnusedPosList.Remove(m_vTempVector2);
            m_pBushUnusedPosList.Remove(m_vTempVector2);
        }

        // The master decides the layout; other clients only send their id and wait for
        // GetMasterSceneData.
        if (PhotonNetwork.isMasterClient)
        {
            m_pMatchPlayerData.m_eSpeciesType = Singleton<PlayerData>.Instance.InUseSpeciesType;
            m_pMatchPlayerData.m_iPlayerId = (short)PhotonNetwork.player.ID;
            m_pMatchPlayerData.m_iLadderIntegral = Singleton<PlayerData>.Instance.LadderIntegral;
            m_pMatchPlayerData.m_pRuneList = new List<ERune>(Singleton<PlayerData>.Instance.RuneList);
            m_pMatchPlayerData.m_sName = Singleton<PlayerData>.Instance.m_sPlayerName;
            // The master's own entry goes in first, so it sits at roster index 0 and MatchReady
            // puts it on TeamB.
            m_pMasterMatchPlayerDataList.Add(m_pMatchPlayerData);
            // Scene build index 2 is the match scene loaded by AsyncLoadScene on every client.
            m_pMatchSceneData = new MatchSceneData() { m_iSceneId = 2 };
            for (int i = 0; i < GameConst.MaxTreeCount; i++)
            {
                // Each tree picks a random remaining tree cell. RemoveAroundPos then blocks its
                // neighbourhood, so later trees cannot land close by.
                Vector2 vTreePos = m_pTreeUnusedPosList[UnityEngine.Random.Range(0, m_pTreeUnusedPosList.Count)];

                UsedPosInfo pUsedPosInfo;
                pUsedPosInfo.m_fX = vTreePos.x;
                pUsedPosInfo.m_fZ = vTreePos.y;
                pUsedPosInfo.m_iSubType = 0;
                // Tree variant is a random 0 or 1.
                pUsedPosInfo.m_eType = (byte)UnityEngine.Random.Range(0,2);
                pUsedPosInfo.m_eTeam = (byte)ETeam.None;
                m_pMatchSceneData.m_pTreeSynPosDict.Add(pUsedPosInfo);
                RemoveAroundPos(vTreePos);
                m_pBushUnusedPosList.Remove(vTreePos);
            }

            // Rocks are laid in chains. A new chain starts at a random free cell with a random
            // target length of 1 up to MaxConnectRockCount-1. Each rock after that tries to grow
            // from the previous one to an adjacent cell. Vector2.zero means the chain was broken
            // and a new one must start.
            Vector2 vRockPos = Vector2.zero;
            int iConnectCount = 0;
            int iConnectRockCount = UnityEngine.Random.Range(1, GameConst.MaxConnectRockCount);
            for (int i = 0; i < GameConst.MaxRockCount; i++)
            {
                Vector2 vUsedRockPos = Vector2.zero;
                if (vRockPos == Vector2.zero || iConnectCount >= iConnectRockCount)
                {
                    iConnectRockCount = UnityEngine.Random.Range(1, GameConst.MaxConnectRockCount);
                    iConnectCount = 0;
                    vUsedRockPos = m_pUnusedPosList[UnityEngine.Random.Range(0, m_pUnusedPosList.Count)];
                }
                else
                {
                    vUsedRockPos = vRockPos;
                }

                UsedPosInfo pUsedPosInfo;
                pUsedPosInfo.m_fX = vUsedRockPos.x;
                pUsedPosInfo.m_fZ = vUsedRockPos.y;
                pUsedPosInfo.m_eType = 0;
                pUsedPosInfo.m_iSubType = 0;
                pUsedPosInfo.m_eTeam = (byte)ETeam.None;
                m_pMatchSceneData.m_pRockSynHashSet.Add(pUsedPosInfo);

                // A rock takes its cell out of both the free list and the bush list.
                m_pUnusedPosList.Remove(vUsedRockPos);
                m_pBushUnusedPosList.Remove(vUsedRockPos);
                // Picks one of the four orthogonal neighbours: first the axis, then the sign.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    vRockPos.x = vUsedRockPos.x + (UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1);
                    vRockPos.y = vUsedRockPos.y;
                }
                else
                {
                    vRockPos.x = vUsedRockPos.x;
                    vRockPos.y = vUsedRockPos.y + (UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1);
                }

                // Up to 10 more random neighbours are tried until one is still free, in bounds and
                // not a rock.
                for (int j = 0; j < 10; j++)
                {
                    if (!m_pUnusedPosList.Contains(vRockPos) || Utility.IsOutBoundsOrRock(vRockPos))
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            vRockPos.x = vUsedRockPos.x + (UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1);
                            vRockPos.y = vUsedRockPos.y;
                        }
                        else
                        {
                            vRockPos.x = vUsedRockPos.x;
                            vRockPos.y = vUsedRockPos.y + (UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                // If all tries failed, the marker forces a fresh chain next time; otherwise the
                // chain grows by one.
                if (!m_pUnusedPosList.Contains(vRockPos) || Utility.IsOutBoundsOrRock(vRockPos))
                {
                    vRockPos = Vector2.zero;
                }
                else
                {
                    iConnectCount += 1;
                }
            }

            // Bushes use the same chaining with chain lengths of 4 up to MaxConnectBushCount-1.
            // (-999,-999) marks a broken chain here. Bush cells stay in m_pUnusedPosList, so
            // mushrooms and items can still be placed on them.
            Vector2 vInitBushVector = new Vector2(-999, -999);
            Vector2 vBushPos = vInitBushVector;
            int iConnectBushCount = 0;
            int iConnectUsedBushCount = UnityEngine.Random.Range(4, GameConst.MaxConnectBushCount);
            for (int i = 0; i < GameConst.MaxBushCount; i++)
            {
                Vector2 vUsedBushPos = Vector2.zero;
                if (vBushPos == vInitBushVector || iConnectBushCount >= iConnectUsedBushCount)
                {
                    iConnectUsedBushCount = UnityEngine.Random.Range(4, GameConst.MaxConnectBushCount);
                    iConnectBushCount = 0;
                    vUsedBushPos = m_pBushUnusedPosList[UnityEngine.Random.Range(0, m_pBushUnusedPosList.Count)];
                }
                else
                {
                    vUsedBushPos = vBushPos;
                }

                UsedPosInfo pUsedPosInfo;
                pUsedPosInfo.m_fX = vUsedBushPos.x;
                pUsedPosInfo.m_fZ = vUsedBushPos.y;
                pUsedPosInfo.m_eType = 0;
                pUsedPosInfo.m_iSubType = 0;
                pUsedPosInfo.m_eTeam = (byte)ETeam.None;
                m_pMatchSceneData.m_pBushSynPosDict.Add(pUsedPosInfo);
                m_pBushUnusedPosList.Remove(vUsedBushPos);
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    vBushPos.x = vUsedBushPos.x + (UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1);
                    vBushPos.y = vUsedBushPos.y;
                }
                else
                {
                    vBushPos.x = vUsedBushPos.x;
                    vBushPos.y = vUsedBushPos.y + (UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1);
                }

                for (int j = 0; j < 10; j++)
                {
                    if (!m_pBushUnusedPosList.Contains(vBushPos) || Utility.IsOutBoundsOrRock(vBushPos))
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            vBushPos.x = vUsedBushPos.x + (UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1);
                            vBushPos.y = vUsedBushPos.y;
                        }
                        else
                        {
                            vBushPos.x = vUsedBushPos.x;
                            vBushPos.y = vUsedBushPos.y + (UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                if (!m_pBushUnusedPosList.Contains(vBushPos) || Utility.IsOutBoundsOrRock(vBushPos))
                {
                    vBushPos = vInitBushVector;
                }
                else
                {
                    iConnectBushCount += 1;
                }
            }

            // Mushrooms take random free cells. The first MaxMushroomCount/2 go to TeamA and the
            // rest to TeamB, so 7 gives 3 for TeamA and 4 for TeamB.
            for (int i = 0; i < GameConst.MaxMushroomCount; i++)
            {
                Vector2 vMushroomPos = Vector2.zero;
                vMushroomPos = m_pUnusedPosList[UnityEngine.Random.Range(0, m_pUnusedPosList.Count)];

                UsedPosInfo pUsedPosInfo;
                pUsedPosInfo.m_fX = vMushroomPos.x;
                pUsedPosInfo.m_fZ = vMushroomPos.y;
                pUsedPosInfo.m_eType = 0;
                pUsedPosInfo.m_iSubType = 0;
                if (i < GameConst.MaxMushroomCount / 2)
                {
                    pUsedPosInfo.m_eTeam = (byte)ETeam.TeamA;
                }
                else
                {
                    pUsedPosInfo.m_eTeam = (byte)ETeam.TeamB;
                }
                m_pMatchSceneData.m_pMushroomSynPosDict.Add(pUsedPosInfo);
                m_pUnusedPosList.Remove(vMushroomPos);
            }
            // The master loads the scene straight away; clients load it when the layout arrives.
            StartCoroutine(AsyncLoadScene(m_pMatchSceneData.m_iSceneId));
        }
        else
        {
            m_pMatchPlayerData.m_eSpeciesType = Singleton<PlayerData>.Instance.InUseSpeciesType;
            m_pMatchPlayerData.m_iPlayerId = (short)PhotonNetwork.player.ID;
            m_pMatchPlayerData.m_iLadderIntegral = Singleton<PlayerData>.Instance.LadderIntegral;
            m_pMatchPlayerData.m_pRuneList = new List<ERune>(Singleton<PlayerData>.Instance.RuneList);
            m_pMatchPlayerData.m_sName = Singleton<PlayerData>.Instance.m_sPlayerName;
            // Asks the master for the layout. The master answers only this player through
            // SendMasterSceneData and GetMasterSceneData.
            m_pPhotonView.RPC(ERequestType.SendMasterSceneData.ToString(), PhotonTargets.MasterClient, (short)PhotonNetwork.player.ID);
        }
    }

    /// <summary>
    /// Floors the cell centre to its integer corner and removes the (2r+1) by (2r+1) block of
    /// centres around it from the tree list. For example, (3.5,4.5) with radius 1 removes x 2.5 to
    /// 4.5 and y 3.5 to 5.5, which is 9 cells. From the general free list, only the tree's own cell
    /// is removed.
    /// </summary>
    private void RemoveAroundPos(Vector2 vUsedPos)
    {
        Vector2 vTempVector2 = Vector2.zero;
        for (int i = Mathf.FloorToInt(vUsedPos.x) - GameConst.TreeAroundRadius; i <= Mathf.FloorToInt(vUsedPos.x) + GameConst.TreeAroundRadius; i++)
        {
            for (int j = Mathf.FloorToInt(vUsedPos.y) - GameConst.TreeAroundRadius; j <= Mathf.FloorToInt(vUsedPos.y) + GameConst.TreeAroundRadius; j++)
            {
                vTempVector2.x = i + 0.5f;
                vTempVector2.y = j + 0.5f;
                m_pTreeUnusedPosList.Remove(vTempVector2);
            }
        }
        m_pUnusedPosList.Remove(vUsedPos);
    }
    /// <summary>
    /// Spawns a character from the prefab named after its species under "Charactor/" at (x,0,z). It
    /// copies the id, team and roster entry onto it and builds starting stats from the species and
    /// the rune list.
    /// </summary>
    public void CreatSceneObject(MatchPlayerData pMatchPlayerData, ETeam eTeam)
    {
        LifeObject pLifeObject = UnityEngine.Object.Instantiate(ResourcesManager.Load<GameObject>("Charactor/" + pMatchPlayerData.m_eSpeciesType.ToString()), new Vector3(pMatchPlayerData.m_fX, 0, pMatchPlayerData.m_fZ), Quaternion.identity).GetComponent<LifeObject>();
        pLifeObject.m_eSpeciesType = pMatchPlayerData.m_eSpeciesType;
        pLifeObject.m_iId = pMatchPlayerData.m_iPlayerId;
        pLifeObject.m_pInitialData = Singleton<GameConst>.Instance.GetInitialData(pMatchPlayerData.m_eSpeciesType, pMatchPlayerData.m_pRuneList);
        pLifeObject.m_eTeam = eTeam;
        pLifeObject.m_pMatchPlayerData = pMatchPlayerData;
    }
    /// <summary>
    /// Receives the roster from the master, which also calls this itself. It sets Ready and stamps
    /// the time that Update uses for the one-second delay. Even roster indices 0, 2 and 4 join
    /// TeamB and odd ones join TeamA.
    /// </summary>
    [PunRPC]
    void MatchReady(byte[] data)
    {
        m_eMatchState = EMatchState.Ready;
        m_fReadyTime = Time.time;
        List<MatchPlayerData> pMatchPlayerDataList = SerializeTool.Deserialize<List<MatchPlayerData>>(data);
        for (int i = 0; i < pMatchPlayerDataList.Count; i++)
        {
            ETeam eTeam = ETeam.None;
            MatchPlayerData pMatchPlayerData = pMatchPlayerDataList[i];
            if (i == 0 || i == 2 || i == 4)
            {
                eTeam = ETeam.TeamB;
            }
            else
            {
                eTeam = ETeam.TeamA;
            }
            CreatSceneObject(pMatchPlayerData, eTeam);
        }
    }
    
    /// <summary>
    /// Runs on the master. It sends the serialized layout back only to the player whose id asked
    /// for it.
    /// </summary>
    [PunRPC]
    void SendMasterSceneData(short iPlayerId)
    {
        m_pPhotonView.RPC(ERequestType.GetMasterSceneData.ToString(), PhotonPlayer.Find(iPlayerId), SerializeTool.Serialize(m_pMatchSceneData));
    }

    /// <summary>
    /// Runs on a joining client. It stores the master's layout and loads the scene from it, so the
    /// layout is in place before AsyncLoadScene reads it.
    /// </summary>
    [PunRPC]
    void GetMasterSceneData(byte[] data)
    {
        m_pMatchSceneData = SerializeTool.Deserialize<MatchSceneData>(data);
        StartCoroutine(AsyncLoadScene(m_pMatchSceneData.m_iSceneId));
    }
    /// <summary>
    /// Runs on the master. Each client's entry increases the count that Update compares with the
    /// room's player count.
    /// </summary>
    [PunRPC]
    void LoadSceneCompleteAndSendMatchPlayerDataToMaster(byte[] data)
    {
        MatchPlayerData pMatchPlayerData = SerializeTool.Deserialize<MatchPlayerData>(data);
        m_pMasterMatchPlayerDataList.Add(pMatchPlayerData);
    }
    /// <summary>
    /// Hides the exchange text on the in-game panel one second after the coroutine starts.
    /// </summary>
    IEnumerator ExchangeText()
    {
        yield return new WaitForSeconds(1f);
        SingletonComponent<InGamePanel>.Instance.m_pExchangeText.gameObject.SetActive(false);
    }
    /// <summary>
    /// Applies the health value to the first life object with this id. The false flag and the
    /// executor id are passed on to SetHealth.
    /// </summary>
    [PunRPC]
    void SynchronizeHealth(short iPlayerId, float data, short iExcutorId)
    {
        List<LifeObject> pAllLifeObjectList = SingletonComponent<Match>.Instance.m_pAllLifeObjectList;
        for (int i = 0; i < pAllLifeObjectList.Count; i++)
        {
            if (pAllLifeObjectList[i].m_iId == iPlayerId)
            {
                pAllLifeObjectList[i].m_pCurrentData.SetHealth(data, false, iExcutorId);
                break;
            }
        }
    }
    /// <summary>
    /// Sets one stat field on each life object with this id; the loop has no break. Speed and
    /// Acceleration go straight to the NavMeshAgent. Other EField values are ignored.
    /// </summary>
    [PunRPC]
    void SynchronizeCurrentData(short iPlayerId, EField eField, float data)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                if (eField == EField.Attack)
                {
                    pLifeObject.m_pCurrentData.m_fAttack = data;
                }
                else if (eField == EField.ThrowSpeed)
                {
                    pLifeObject.m_pCurrentData.m_fThrowSpeed = data;
                }
                else if (eField == EField.AttackAngle)
                {
                    pLifeObject.m_pCurrentData.m_fAttackAngle = data;
                }
                else if (eField == EField.AttackDistance)
                {
                    pLifeObject.m_pCurrentData.m_fAttackDistance = data;
                }
                else if (eField == EField.Speed)
                {
                    pLifeObject.m_pNavMeshAgent.speed = data;
                }
                else if (eField == EField.Acceleration)
                {
                    pLifeObject.m_pNavMeshAgent.acceleration = data;
                }
            }
        }
    }
    /// <summary>
    /// Moves the shared pot to the cell in the data, or creates it if the match has none yet.
    /// Creation uses a 180-degree yaw under the others parent. Returns at once if the match scene
    /// object does not exist yet.
    /// </summary>
    [PunRPC]
    public void ResetPotPositionFromOthers(byte[] data)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            return;
        }
        SingletonComponent<Match>.Instance.m_fResetPotCountdown = GameConst.ResetPotCountdown;
        SingletonComponent<Match>.Instance.m_iPotCountdownAddTime += 1;
        UsedPosInfo pUsedPosInfo = SerializeTool.Deserialize<UsedPosInfo>(data);
        m_vTempVector2.x = pUsedPosInfo.m_fX;
        m_vTempVector2.y = pUsedPosInfo.m_fZ;
        if (SingletonComponent<Match>.Instance.m_pPot == null)
        {
            GameObject pPotGO = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Environment/Pot"), Utility.Projection(m_vTempVector2), Quaternion.Euler(0, 180f, 0), SingletonComponent<Match>.Instance.m_pOthersParent);
            pPotGO.GetComponent<Pot>().m_bAlive = true;
        }
        else
        {
            // Clears any unowned mushroom under the pot's old cell and returns that cell to the
            // free list before the pot moves away.
            if (SingletonComponent<Match>.Instance.m_pMushroomDict.ContainsKey(Utility.GetCellPostion(SingletonComponent<Match>.Instance.m_pPot.m_pTransform)))
            {
                RemoveMushroom(Utility.CellConvertToId(Utility.GetCellPostion(SingletonComponent<Match>.Instance.m_pPot.m_pTransform)));
            }
            Instance.m_pUnusedPosList.Add(Utility.GetCellPostion(SingletonComponent<Match>.Instance.m_pPot.m_pTransform));
            SingletonComponent<Match>.Instance.m_pPot.m_pTransform.position = Utility.Projection(m_vTempVector2);
            SingletonComponent<Match>.Instance.m_pPot.m_bAlive = true;
        }
        // The pot's new cell is taken out of the free list after the move in both branches.
        Instance.m_pUnusedPosList.Remove(m_vTempVector2);
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            // The read comes before the assignment below, so the compensation text appears only
            // for the local player, and only if that player was blocked from dropping.
            if (!pLifeObject.m_bCanDrop && pLifeObject.m_iId == SingletonComponent<Match>.Instance.m_pPlayer.m_iId)
            {
                SingletonComponent<UISceneManager>.Instance.ShowFlowText(Translation.GetCompensateMushroom, false);
            }
            // Every life object may drop again, which reopens QuestGenerateMushroom for them.
            pLifeObject.m_bCanDrop = true;
        }
    }

    /// <summary>
    /// Decodes the 7-byte records written by SynchronizePositionToOthers. Integer division ignores
    /// a trailing partial record. Entries with this client's own id are skipped. Each match gets a
    /// correction target; its current y is kept and only x, z and yaw are replaced.
    /// </summary>
    void SynchronizePositionFromOthers(byte[] data)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            return;
        }
        for (int i = 0; i < data.Length / 7; i++)
        {
            List<LifeObject> pAllLifeObjectList = SingletonComponent<Match>.Instance.m_pAllLifeObjectList;
            // The id is read from a single byte, matching the sender's byte cast.
            short iPlayerId = data[i * 7]; 
            if (iPlayerId == (short)PhotonNetwork.player.ID)
            {
                continue;
            }
            float fX = BitConverter.ToInt16(data, 1 + i * 7) / 100f;
            float fZ = BitConverter.ToInt16(data, 3 + i * 7) / 100f;
            float fRot = BitConverter.ToUInt16(data, 5 + i * 7) / 100f;
            for (int j = 0; j < pAllLifeObjectList.Count; j++)
            {
                LifeObject pLifeObject = pAllLifeObjectList[j];
                if (pAllLifeObjectList[j].m_iId == iPlayerId)
                {
                    pLifeObject.m_vCorrectPos = pLifeObject.m_pTransform.position;
                    pLifeObject.m_vCorrectPos.x = fX;
                    pLifeObject.m_vCorrectPos.z = fZ;
                    pLifeObject.m_fCorrectRot = fRot;
                    // Sets the correction wait to zero for the updated object.
                    pLifeObject.m_fCorrectPositionWait = 0;
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Turns the trigger hash back into its name through the life object's table and runs
    /// BeforeReciveTrigger with the extra parameters. It then fires the trigger if the animator can
    /// take that transition from its current state.
    /// </summary>
    [PunRPC]
    public void SynchronizeTriggerFromOthers(short iPlayerId, int data, params object[] parameters)
    {
        List<LifeObject> pAllLifeObjectList = SingletonComponent<Match>.Instance.m_pAllLifeObjectList;
        for (int i = 0; i < pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                string sContent = pLifeObject.m_pTransionHashToStringDict[data];
                pLifeObject.BeforeReciveTrigger(sContent, parameters);
                if (pLifeObject.CanMakeTransition(sContent))
                {
                    pLifeObject.m_pAnim.SetTrigger(sContent);
                }
                else
                {
                    //子弹黑球蘑菇等 如果出现匹配问题直接执行最终状态
                    pLifeObject.m_pAnim.Play(Utility.Split(sContent, "To")[1]);
                    Debug.LogError("Cant make transition " + sContent + " in state " + pLifeObject.m_pStateHashToStringDict[pAllLifeObjectList[i].m_pAnim.GetCurrentAnimatorStateInfo(0).shortNameHash]);
                    // Every trigger parameter is reset, so a trigger left set by the failed
                    // transition cannot fire later in the wrong state.
                    for (int j = 0; j < pLifeObject.m_pAnim.parameters.Length; j++)
                    {
                        if (pLifeObject.m_pAnim.parameters[j].type == AnimatorControllerParameterType.Trigger)
                        {
                            pLifeObject.m_pAnim.ResetTrigger(pLifeObject.m_pAnim.parameters[j].name);
                        }
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Casts the byte to EBlendState on the first life object with this id.
    /// </summary>
    [PunRPC]
    void SynchronizeBlendStateFromOthers(short iPlayerId, byte data)
    {
        List<LifeObject> pAllLifeObjectList = SingletonComponent<Match>.Instance.m_pAllLifeObjectList;
        for (int i = 0; i < pAllLifeObjectList.Count; i++)
        {
            if (pAllLifeObjectList[i].m_iId == iPlayerId)
            {
                pAllLifeObjectList[i].m_eBlendState = (EBlendState)data;
                break;
            }
        }
    }
    /// <summary>
    /// Places an egg on the given cell. Called locally with bCallByRPC false, it first sends the
    /// same data to the others through OnReceivedMessage. The receivers call it back with true, so
    /// a message is never resent.
    /// </summary>
    public void GenerateEgg(GenerateEgg pGenerateEgg, bool bCallByRPC = false)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        if (!bCallByRPC)
        {
            m_pPhotonView.RPC(ERequestType.OnReceivedMessage.ToString(), PhotonTargets.Others, SerializeTool.Serialize(pGenerateEgg), (byte)ERequestType.GenerateEgg);
        }
        // Stores the egg type and the sub-type on the Egg component.
        EEggType eEggType = (EEggType)pGenerateEgg.m_eEggType;

        m_vTempVector2.x = pGenerateEgg.m_fX;
        m_vTempVector2.y = pGenerateEgg.m_fZ;
        // The cell is taken from the free list so nothing else spawns on the egg.
        m_pUnusedPosList.Remove(m_vTempVector2);
        GameObject pEggGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Environment/Egg"), Utility.Projection(m_vTempVector2), Quaternion.identity, SingletonComponent<Match>.Instance.m_pEggParent);
        Egg pEgg = pEggGameObject.GetComponent<Egg>();
        pEgg.m_iId = pGenerateEgg.m_iId;
        pEgg.m_eEggType = eEggType;
        pEgg.m_iEggSubType = pGenerateEgg.m_iSubType;
    }
    /// <summary>
    /// Spawns an item on the cell derived from its id, loading the prefab named after the item type
    /// under "Environment/". Every item type is relayed with the GenerateCoin request code.
    /// </summary>
    public void GenerateItem(GenerateItem pGenerateCoin, bool bCallByRPC = false)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        if (!bCallByRPC)
        {
            m_pPhotonView.RPC(ERequestType.OnReceivedMessage.ToString(), PhotonTargets.Others, SerializeTool.Serialize(pGenerateCoin), (byte)ERequestType.GenerateCoin);
        }
        m_vTempVector2 = Utility.IdConvertToCell(pGenerateCoin.m_iId);
        m_pUnusedPosList.Remove(m_vTempVector2);
        string sPath = "Environment/" + pGenerateCoin.m_eType.ToString();
        GameObject pCoinGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>(sPath), Utility.Projection(m_vTempVector2), Quaternion.identity, SingletonComponent<Match>.Instance.m_pOthersParent);
    }

    /// <summary>
    /// Decodes the 5-byte track records (team byte, x*100, y*100) and sets each track cell's team.
    /// Every decoded position must already be a key in m_pTrackDict, or the indexer throws.
    /// </summary>
    public void GenerateMoveTrack(byte[] data)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        for (int i = 0; i < data.Length / 5; i++)
        {
            ETeam eTeam = (ETeam)data[i * 5];
            float x = BitConverter.ToInt16(data, 1 + i * 5) / 100f;
            float z = BitConverter.ToInt16(data, 3 + i * 5) / 100f;
            m_vTempVector2.x = x;
            m_vTempVector2.y = z;
            SingletonComponent<Match>.Instance.m_pTrackDict[m_vTempVector2].SetTeam(eTeam, true);
        }
    }

    /// <summary>
    /// Checks a drop request before creating the mushroom. The player must be allowed to drop, the
    /// cell must be in the free list, and the cell must have no active track. The player id must
    /// match a life object. The mushroom is made with bCallByRPC false, so this client computes and
    /// broadcasts the elimination.
    /// </summary>
    [PunRPC]
    public void QuestGenerateMushroom(short iPlayerId, short iId, ETeam eTeam)
    {
        LifeObject pLifeObject = null;
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            if (SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i].m_iId == iPlayerId)
            {
                pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
                break;
            }
        }

        Vector2 vCellPos = Utility.IdConvertToCell(iId);
        if (pLifeObject.m_bCanDrop && m_pUnusedPosList.Contains(vCellPos) && !SingletonComponent<Match>.Instance.m_pActiveTrackDict.ContainsKey(vCellPos))
        {
            Instance.GenerateMushroom(
                new GenerateMushroom()
                {
                    m_iExecutorId = iPlayerId,
                    m_iId = iId,
                    m_bTeam = (byte)eTeam
                },
                false);
        }
    }
    /// <summary>
    /// Builds or reuses a mushroom on the cell given by its id. Only the originating call works out
    /// the eliminations and sends them, so every client then applies the same elimination lists.
    /// bInGameInit skips the damage step for mushrooms built from the starting layout.
    /// </summary>
    public void GenerateMushroom(GenerateMushroom pGenerateMushroom, bool bCallByRPC = false, bool bInGameInit = false)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        m_vTempVector2 = Utility.IdConvertToCell(pGenerateMushroom.m_iId);
        m_pUnusedPosList.Remove(m_vTempVector2);
        int iRandom = UnityEngine.Random.Range(0, 2);

        string sBlockColorName = string.Empty + iRandom;

        Mushroom pMushroom = null;
        // Reuses the first pooled mushroom when one exists, resetting its state and moving it. A
        // new one is created from the prefab only when the pool is empty.
        if (SingletonComponent<Match>.Instance.m_pMushroomInactiveList.Count != 0)
        {
            pMushroom = SingletonComponent<Match>.Instance.m_pMushroomInactiveList[0];
            pMushroom.transform.position = Utility.Projection(m_vTempVector2);
            pMushroom.ResetMushroomState();
            SingletonComponent<Match>.Instance.m_pMushroomInactiveList.RemoveAt(0);
        }
        else
        {
            GameObject pMushroomGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Mushroom/Mushroom0"), Utility.Projection(m_vTempVector2), Quaternion.identity, SingletonComponent<Match>.Instance.m_pMushroomParent);
            pMushroom = pMushroomGameObject.GetComponent<Mushroom>();
        }
        pMushroom.m_iId = pGenerateMushroom.m_iId;
        pMushroom.Team = (ETeam)pGenerateMushroom.m_bTeam;
        pMushroom.m_vPos = m_vTempVector2;
        // Registered by cell; Dictionary.Add throws if a mushroom already occupies that cell.
        SingletonComponent<Match>.Instance.m_pMushroomDict.Add(pMushroom.m_vPos, pMushroom);
        
        if (!bCallByRPC)
        {
            List<Vector2> pEliminateCellList = new List<Vector2>();
            List<Vector2> pEliminateMushroomList = new List<Vector2>();

            SingletonComponent<Match>.Instance.CalculateMushroomEliminate(m_vTempVector2, pMushroom.m_eTeam, ref pEliminateCellList, ref pEliminateMushroomList, false);

            #region pEliminateCellList set
            // Empty elimination lists are sent as null rather than as empty lists, and
            // EliminateDamage below gets those same values.
            if (pEliminateCellList.Count == 0)
            {
                pGenerateMushroom.m_pEliminateCellList = null;
            }
            else
            {
                for (int i = 0; i < pEliminateCellList.Count; i++)
                {
                    pGenerateMushroom.m_pEliminateCellList.Add(Utility.CellConvertToId(pEliminateCellList[i]));
                }
            }
            #endregion

            #region pEliminateMushroomList set
            if (pEliminateMushroomList.Count == 0)
            {
                pGenerateMushroom.m_pEliminateMushroomList = null;
            }
            else
            {
                if (pEliminateMushroomList != null)
                {
                    for (int i = 0; i < pEliminateMushroomList.Count; i++)
                    {
                        pGenerateMushroom.m_pEliminateMushroomList.Add(Utility.CellConvertToId(pEliminateMushroomList[i]));
                    }
                }
            }
            #endregion

            m_pPhotonView.RPC(ERequestType.OnReceivedMessage.ToString(), PhotonTargets.Others, SerializeTool.Serialize(pGenerateMushroom), (byte)ERequestType.GenerateMushroom);
        }
        // Damage is applied on both the sender and receivers, using the lists carried in the
        // message.
        if (!bInGameInit)
        {
            SingletonComponent<Match>.Instance.EliminateDamage(pMushroom.m_vPos, pGenerateMushroom.m_pEliminateCellList, pGenerateMushroom.m_pEliminateMushroomList, pMushroom.Team, pGenerateMushroom.m_iExecutorId, false);
        }
    }
    /// <summary>
    /// Passes the team's score value through to the in-game panel.
    /// </summary>
    [PunRPC]
    public void SetDestoryHouseScore(ETeam eTeam, float iScore)
    {
        SingletonComponent<InGamePanel>.Instance.SetScore(eTeam, iScore);
    }

    /// <summary>
    /// Shows the result panel with true only when the own team's score is strictly higher; a tie
    /// counts as not winning.
    /// </summary>
    [PunRPC]
    public void MatchOver()
    {
        if (SingletonComponent<InGamePanel>.Instance.m_fMateScore > SingletonComponent<InGamePanel>.Instance.m_fRivalScore)
        {
            SingletonComponent<UISceneManager>.Instance.ShowSignalSurface(UIType.MatchResultPanel, true);
        }
        else
        {
            SingletonComponent<UISceneManager>.Instance.ShowSignalSurface(UIType.MatchResultPanel, false);
        }
        
    }
    /// <summary>
    /// Finds the picking player, then the coin or exp item with this id. It returns the item's cell
    /// to the free list, removes the item from the match list and destroys it. The break straight
    /// after Remove keeps the loop from indexing a list that has just shrunk.
    /// </summary>
    [PunRPC]
    public void PickItem(short iPlayerId, short iItemId)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            if (SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i].m_iId == iPlayerId)
            {
                LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];

                for (int j = 0; j < SingletonComponent<Match>.Instance.m_pItemList.Count; j++)
                {
                    Coin pCoin = null;
                    Exp pExp = null;
                    if (SingletonComponent<Match>.Instance.m_pItemList[j].m_eItemType == EItemType.Coin)
                    {
                        pCoin = SingletonComponent<Match>.Instance.m_pItemList[j] as Coin;
                    }
                    else if(SingletonComponent<Match>.Instance.m_pItemList[j].m_eItemType == EItemType.Exp)
                    {
                        pExp = SingletonComponent<Match>.Instance.m_pItemList[j] as Exp;
                    }

                    if (pCoin != null && pCoin.m_iId == iItemId)
                    {
                        m_pUnusedPosList.Add(Utility.GetCellPostion(pCoin.m_pTransform));
                        SingletonComponent<Match>.Instance.m_pItemList.Remove(pCoin);
                        GameObject.Destroy(pCoin.gameObject);
                        break;
                    }
                    else if (pExp != null && pExp.m_iId == iItemId)
                    {
                        m_pUnusedPosList.Add(Utility.GetCellPostion(pExp.m_pTransform));
                        SingletonComponent<Match>.Instance.m_pItemList.Remove(pExp);
                        GameObject.Destroy(pExp.gameObject);
                        break;
                    }
                }
               break;
            }
        }
    }
    /// <summary>
    /// Moves the egg with this id from the ground into the player's hand. Its cell is freed, and
    /// the egg leaves the ground list. The previous holder's egg reference is cleared. The egg then
    /// sits at the hand's origin with a -90 degree x rotation, and the player references it.
    /// </summary>
    [PunRPC]
    public void PickEgg(short iPlayerId, short iEggId)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            if (SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i].m_iId == iPlayerId)
            {
                LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
                for (int j = 0; j < SingletonComponent<Match>.Instance.m_pEggList.Count; j++)
                {
                    Egg pEgg = SingletonComponent<Match>.Instance.m_pEggList[j];
                    if (pEgg.m_iId == iEggId)
                    {
                        m_pUnusedPosList.Add(Utility.GetCellPostion(pEgg.m_pTransform));
                        SingletonComponent<Match>.Instance.m_pEggList.Remove(pEgg);
                        if (pEgg.m_pHoldLifeObject != null)
                        {
                            pEgg.m_pHoldLifeObject.m_pEgg = null;
                        }
                        pEgg.m_pTransform.parent = pLifeObject.m_pHandPos;
                        pEgg.m_pHoldLifeObject = pLifeObject;
                        pEgg.m_pTransform.localPosition = Vector3.zero;
                        pEgg.m_pTransform.rotation = Quaternion.Euler(-90, 0, 0);
                        pLifeObject.m_pEgg = pEgg;
                        break;
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Receiver for SynchronizePositionToOthers. Positions are applied before tracks; the third
    /// argument is not read.
    /// </summary>
    [PunRPC]
    public void RecievePackage(byte[] positionData, byte[] trackData, byte[] data)
    {
        SynchronizePositionFromOthers(positionData);
        GenerateMoveTrack(trackData);
    }

    public void ResolvePackage(CPackage pPackage, bool bLocalInvoke)
    {
    }
    /// <summary>
    /// Resets the producer's timer to GameConst.ProduceSporeTime, gives the owning player one point
    /// and adds 1 to that player's team score.
    /// </summary>
    [PunRPC]
    public void ProduceSporeComplete(short iProducerId, short iOwnerId)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllSporeProducerList.Count; i++)
        {
            SporeProducer pSporeProducer = SingletonComponent<Match>.Instance.m_pAllSporeProducerList[i];
            if (pSporeProducer.m_iId == iProducerId)
            {
                pSporeProducer.m_fProduceTime = GameConst.ProduceSporeTime;
                for (int j = 0; j < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; j++)
                {
                    LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[j];
                    if (pLifeObject.m_iId == iOwnerId)
                    {
                        pLifeObject.m_pCurrentData.Score += 1;
                        SingletonComponent<InGamePanel>.Instance.SetScore(pLifeObject.m_eTeam, 1f);
                        break;
                    }
                }
                break;
            }
        }
    }
    [PunRPC]
    public void PutDown(short iPlayerId, float fX, float fZ)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                m_vTempVector3.x = fX;
                m_vTempVector3.z = fZ;
                break;
            }
        }
    }
    /// <summary>
    /// The player must be holding an egg. It is detached at the hand position, turned to the throw
    /// yaw and marked as thrown, and the player's hold reference is cleared.
    /// </summary>
    [PunRPC]
    public void ThrowEgg(short iPlayerId, short iEggId, float fAngle)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                pLifeObject.m_pEgg.m_bThrow = true;
                pLifeObject.m_pEgg.m_pTransform.parent = null;
                pLifeObject.m_pEgg.gameObject.transform.position = pLifeObject.m_pHandPos.position;
                pLifeObject.m_pEgg.gameObject.transform.rotation = Quaternion.Euler(0, fAngle, 0);
                pLifeObject.m_pEgg.gameObject.SetActive(true);
                pLifeObject.m_pEgg = null;
                break;
            }
        }
    }
    /// <summary>
    /// Launches the player's throw mushroom from the player's position at the given yaw. It sets
    /// m_bCanDrop false, which blocks QuestGenerateMushroom until EatMushroom or a pot reset sets
    /// it back.
    /// </summary>
    [PunRPC]
    public void PassMushroom(short iPlayerId, float fAngle)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                pLifeObject.m_pThrowMushroom.gameObject.SetActive(true);
                pLifeObject.m_bCanDrop = false;
                pLifeObject.m_pThrowMushroom.m_bThrow = true;
                pLifeObject.m_pThrowMushroom.transform.parent = null;
                pLifeObject.m_pThrowMushroom.gameObject.transform.position = pLifeObject.m_pTransform.position;
                pLifeObject.m_pThrowMushroom.gameObject.transform.rotation = Quaternion.Euler(0, fAngle, 0);
                break;
            }
        }
    }
    /// <summary>
    /// Any health above 10 is cut to 10. Players with the Gale skill show the first push smoke,
    /// placed 1.5 forward and 0.3 up in their own frame. The mushroom with this id is turned to the
    /// push yaw and given this player as owner. RemoveMushroom then leaves it alone, and
    /// RestrictMushroom uses that owner's attack.
    /// </summary>
    [PunRPC]
    public void PushMushroom(short iPlayerId, short iMushroomId, float fAngle)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                if (pLifeObject.m_pCurrentData.Health > 10)
                {
                    pLifeObject.m_pCurrentData.SetHealth(10, false, GameConst.InvalidId);
                }
                if (pLifeObject.m_pSkillList.Contains(ESkill.Gale))
                {
                    pLifeObject.m_pPushSmoke[0].gameObject.SetActive(true);
                    pLifeObject.m_pPushSmoke[0].transform.parent = null;
                    m_vTempVector3.x = 0;
                    m_vTempVector3.y = 0.3f;
                    m_vTempVector3.z = 1.5f;
                    pLifeObject.m_pPushSmoke[0].transform.position = pLifeObject.m_pTransform.position + pLifeObject.m_pTransform.rotation * m_vTempVector3;
                    pLifeObject.m_pPushSmoke[0].Play();
                }
                foreach (KeyValuePair<Vector2, Mushroom> keyValue in SingletonComponent<Match>.Instance.m_pMushroomDict)
                {
                    Mushroom pMushroom = keyValue.Value;
                    if (pMushroom.m_iId == iMushroomId)
                    {
                        pMushroom.gameObject.transform.rotation = Quaternion.Euler(0, fAngle, 0);
                        pMushroom.m_pOwner = pLifeObject;
                        break;
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Removes only unowned mushrooms: the cell goes back to the free list and the mushroom returns
    /// to the inactive pool for GenerateMushroom to reuse. Owned (pushed) mushrooms and empty cells
    /// are left as they are.
    /// </summary>
    [PunRPC]
    public void RemoveMushroom(short iEliminatePos)
    {
        Vector2 vEliminateCellPos = Utility.IdConvertToCell(iEliminatePos);
        if (SingletonComponent<Match>.Instance.m_pMushroomDict.ContainsKey(vEliminateCellPos))
        {
            Mushroom pMushroom = SingletonComponent<Match>.Instance.m_pMushroomDict[vEliminateCellPos];
            if (pMushroom.m_pOwner == null)
            {
                Instance.m_pUnusedPosList.Add(vEliminateCellPos);
                SingletonComponent<Match>.Instance.m_pMushroomDict.Remove(vEliminateCellPos);
                pMushroom.gameObject.SetActive(false);
                SingletonComponent<Match>.Instance.m_pMushroomInactiveList.Add(pMushroom);
            }
        }
    }

    /// <summary>
    /// Single receiver for relayed messages. The request byte selects the payload type, and the
    /// handler is called with bCallByRPC true, so it runs locally without rebroadcasting. Unknown
    /// codes are ignored.
    /// </summary>
    [PunRPC]
    private void OnReceivedMessage(byte[] data, byte requestType)
    {
        if (SingletonComponent<Match>.Instance == null)
        {
            Debug.LogError("fuck Match not initial complete");
            return;
        }
        ERequestType eRequestType = (ERequestType)requestType;
        if (eRequestType == ERequestType.RestrictMushroom)
        {
            RestrictMushroom(SerializeTool.Deserialize<RestrictMushroom>(data), true);
        }
        else if (eRequestType == ERequestType.GenerateEgg)
        {
            GenerateEgg(SerializeTool.Deserialize<GenerateEgg>(data), true);
        }
        else if (eRequestType == ERequestType.GenerateCoin)
        {
            GenerateItem(SerializeTool.Deserialize<GenerateItem>(data), true);
        }
        else if (eRequestType == ERequestType.GenerateMushroom)
        {
            GenerateMushroom(SerializeTool.Deserialize<GenerateMushroom>(data), true);
        }
    }

    /// <summary>
    /// Settles a pushed mushroom on its landing cell. With no hit player it just moves. With a hit
    /// player, that player first loses four times the pusher's attack, so an attack of 5 removes 20
    /// health. The mushroom's id is recomputed from the new cell, because ids are derived from
    /// cells.
    /// </summary>
    public void RestrictMushroom(RestrictMushroom pRestrictMushroom, bool bCallByRPC = false)
    {
        Mushroom pMushroom = null;
        if (pRestrictMushroom.m_iHitPlayerId == GameConst.InvalidId)
        {
            Vector2 vMushroomPos = Vector2.zero;
            foreach (KeyValuePair<Vector2, Mushroom> keyValue in SingletonComponent<Match>.Instance.m_pMushroomDict)
            {
                if (keyValue.Value.m_iId == pRestrictMushroom.m_iMushroomId)
                {
                    pMushroom = keyValue.Value;
                    vMushroomPos = keyValue.Key;
                    pMushroom.gameObject.transform.rotation = Quaternion.identity;
                    pMushroom.m_vPos.x = pRestrictMushroom.m_fX;
                    pMushroom.m_vPos.y = pRestrictMushroom.m_fZ;
                    pMushroom.m_pTransform.position = Utility.Projection(pMushroom.m_vPos);
                    pMushroom.m_pOwner = null;
                    break;
                }
            }
            // Re-keying is done after the foreach ends, because changing a Dictionary during
            // enumeration throws. The old cell goes back to the free list and the new cell is
            // taken from it.
            if (pMushroom != null)
            {
                Instance.m_pUnusedPosList.Add(vMushroomPos);
                SingletonComponent<Match>.Instance.m_pMushroomDict.Remove(vMushroomPos);
                SingletonComponent<Match>.Instance.m_pMushroomDict.Add(pMushroom.m_vPos, pMushroom);
                Instance.m_pUnusedPosList.Remove(pMushroom.m_vPos);
                
                pMushroom.m_iId = Utility.CellConvertToId(pMushroom.m_vPos);
            }
        }
        else
        {
            for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
            {
                LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
                // If the hit player id matches no life object, nothing moves and the method
                // returns at the null check below.
                if (pLifeObject.m_iId == pRestrictMushroom.m_iHitPlayerId)
                {
                    Vector2 vMushroomPos = Vector2.zero;
                    foreach (KeyValuePair<Vector2, Mushroom> keyValue in SingletonComponent<Match>.Instance.m_pMushroomDict)
                    {
                        if (keyValue.Value.m_iId == pRestrictMushroom.m_iMushroomId)
                        {
                            pMushroom = keyValue.Value;
                            vMushroomPos = keyValue.Key;
                            // The mushroom must still have an owner here, set by PushMushroom,
                            // since the damage uses the owner's attack and id.
                            pLifeObject.m_pCurrentData.SetHealth(pLifeObject.m_pCurrentData.Health - pMushroom.m_pOwner.m_pCurrentData.Attack * 4f, false, pMushroom.m_pOwner.m_iId);
                            pMushroom.gameObject.transform.rotation = Quaternion.identity;
                            pMushroom.m_vPos.x = pRestrictMushroom.m_fX;
                            pMushroom.m_vPos.y = pRestrictMushroom.m_fZ;
                            pMushroom.m_pTransform.position = Utility.Projection(pMushroom.m_vPos);
                            pMushroom.m_pOwner = null;
                            break;
                        }
                    }
                    if (pMushroom != null)
                    {
                        Instance.m_pUnusedPosList.Add(vMushroomPos);
                        SingletonComponent<Match>.Instance.m_pMushroomDict.Remove(vMushroomPos);
                        SingletonComponent<Match>.Instance.m_pMushroomDict.Add(pMushroom.m_vPos, pMushroom);
                        Instance.m_pUnusedPosList.Remove(pMushroom.m_vPos);
                        pMushroom.m_iId = Utility.CellConvertToId(pMushroom.m_vPos);
                    }
                    break;
                }
            }
        }
        if (pMushroom == null)
        {
            return;
        }
        // As in GenerateMushroom, only the originating call computes and broadcasts the
        // elimination lists, turning empty ones into null.
        if (!bCallByRPC)
        {
            List<Vector2> pEliminateCellList = new List<Vector2>();
            List<Vector2> pEliminateMushroomList = new List<Vector2>();

            SingletonComponent<Match>.Instance.CalculateMushroomEliminate(pMushroom.m_vPos, pMushroom.m_eTeam, ref pEliminateCellList, ref pEliminateMushroomList, false);

            #region pEliminateCellList set
            if (pEliminateCellList.Count == 0)
            {
                pRestrictMushroom.m_pEliminateCellList = null;
            }
            else
            {
                for (int i = 0; i < pEliminateCellList.Count; i++)
                {
                    pRestrictMushroom.m_pEliminateCellList.Add(Utility.CellConvertToId(pEliminateCellList[i]));
                }
            }
            #endregion

            #region pEliminateMushroomList set
            if (pEliminateMushroomList.Count == 0)
            {
                pRestrictMushroom.m_pEliminateMushroomList = null;
            }
            else
            {
                for (int i = 0; i < pEliminateMushroomList.Count; i++)
                {
                    pRestrictMushroom.m_pEliminateMushroomList.Add(Utility.CellConvertToId(pEliminateMushroomList[i]));
                }
            }
            #endregion
            m_pPhotonView.RPC(ERequestType.OnReceivedMessage.ToString(), PhotonTargets.Others, SerializeTool.Serialize(pRestrictMushroom), (byte)ERequestType.RestrictMushroom);
        }
        // Runs on both sender and receivers with the lists in the message, so every client applies
        // the same elimination.
        SingletonComponent<Match>.Instance.EliminateDamage(pMushroom.m_vPos, pRestrictMushroom.m_pEliminateCellList, pRestrictMushroom.m_pEliminateMushroomList, pMushroom.m_eTeam, pRestrictMushroom.m_iExecutorId, false);
    }

    /// <summary>
    /// Loads the match scene, then rebuilds the map from m_pMatchSceneData on every client, master
    /// included. Once loading ends, the start countdown and LoadSceneComplete are set, which lets
    /// the master's Update start the roster step.
    /// </summary>
    public IEnumerator AsyncLoadScene(int iLevel)
    {
        AsyncOperation pAsyncOperation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(iLevel);
        yield return pAsyncOperation;
        m_fGameStartCoundown = GameConst.GameStartCountdown;
        m_eMatchState = EMatchState.LoadSceneComplete;

        for (int i = 0; i < GameConst.m_pHousePosArray.Length; i += 2)
        {
            string sPath = "Environment/House";
            m_vTempVector3.x = GameConst.m_pHousePosArray[i];
            m_vTempVector3.y = 0;
            m_vTempVector3.z = GameConst.m_pHousePosArray[i + 1];
            GameObject pHouseGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>(sPath), m_vTempVector3, Quaternion.Euler(0, 0, 0), SingletonComponent<Match>.Instance.m_pOthersParent);
            House pHouse = pHouseGameObject.GetComponent<House>();
            // House and spore-producer ids are their even index in the flat position array (0, 2,
            // 4, ...). ProduceSporeComplete finds producers by this id.
            pHouse.m_iId = (short)i;
        }
        for (int i = 0; i < GameConst.m_pSporeProducerPosArray.Length; i += 2)
        {
            string sPath = "Environment/SporeProducer";
            m_vTempVector3.x = GameConst.m_pSporeProducerPosArray[i];
            m_vTempVector3.y = 0;
            m_vTempVector3.z = GameConst.m_pSporeProducerPosArray[i + 1];
            GameObject pSporeProducerGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>(sPath), m_vTempVector3, Quaternion.identity, SingletonComponent<Match>.Instance.m_pOthersParent);
            SporeProducer pSporeProducer = pSporeProducerGameObject.GetComponent<SporeProducer>();
            pSporeProducer.m_iId = (short)i;
        }

        int iTreeCount = 0;
        foreach (UsedPosInfo pUsedPosInfo in m_pMatchSceneData.m_pTreeSynPosDict)
        {
            m_vTempVector3.x = pUsedPosInfo.m_fX;
            m_vTempVector3.z = pUsedPosInfo.m_fZ;
            m_pUnusedPosList.Remove(Utility.Projection(m_vTempVector3));

            GameObject pTreeGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Tree/Tree" + UnityEngine.Random.Range(0, 1)), m_vTempVector3, Quaternion.identity, SingletonComponent<Match>.Instance.m_pTreeParent);
            CTree pTree = pTreeGameObject.GetComponent<CTree>();
            pTree.m_sSubType = string.Empty;
            pTree.SetCamp();
            pTree.SetTeam((ETeam)pUsedPosInfo.m_eTeam);
            // Trees are numbered from 0 in the order m_pTreeSynPosDict enumerates them.
            pTree.m_iTreeId = iTreeCount;
            iTreeCount += 1;
        }
        foreach (UsedPosInfo pUsedPosInfo in m_pMatchSceneData.m_pMushroomSynPosDict)
        {
            m_vTempVector2.x = pUsedPosInfo.m_fX;
            m_vTempVector2.y = pUsedPosInfo.m_fZ;

            // Starting mushrooms use bCallByRPC and bInGameInit, so each client builds them itself
            // with no broadcast and no elimination damage.
            GenerateMushroom(
                new GenerateMushroom()
                {
                    m_iExecutorId = GameConst.InvalidId,
                    m_iId = Utility.CellConvertToId(m_vTempVector2),
                    m_bTeam = pUsedPosInfo.m_eTeam
                },
                true, true);
        }
        // All rock cells are collected first so that neighbour checks in the next pass can see
        // rocks that come later in the sequence.
        HashSet<Vector2> pTotalRockPositionHashSet = new HashSet<Vector2>();
        foreach (UsedPosInfo pUsedPosInfo in m_pMatchSceneData.m_pRockSynHashSet)
        {
            m_vTempVector2.x = pUsedPosInfo.m_fX;
            m_vTempVector2.y = pUsedPosInfo.m_fZ;
            pTotalRockPositionHashSet.Add(m_vTempVector2);
        }
        foreach (UsedPosInfo pUsedPosInfo in m_pMatchSceneData.m_pRockSynHashSet)
        {
            m_vTempVector2.x = pUsedPosInfo.m_fX;
            m_vTempVector2.y = pUsedPosInfo.m_fZ;
            string sPath = "Rock/Rock";
            // Each rock leaves the free list and joins m_pRockHashSet.
            m_pUnusedPosList.Remove(m_vTempVector2);
            m_pRockHashSet.Add(m_vTempVector2);

            UnityEngine.Object.Instantiate(ResourcesManager.Load<GameObject>(sPath), Utility.Projection(m_vTempVector2), Quaternion.identity, SingletonComponent<Match>.Instance.m_pOthersParent);
            m_vTempVector2.x = pUsedPosInfo.m_fX + 1;
            if (pTotalRockPositionHashSet.Contains(m_vTempVector2))
            {
                m_vTempVector2.x = pUsedPosInfo.m_fX + 2;
                if (!pTotalRockPositionHashSet.Contains(m_vTempVector2))
                {
                    if (m_vTempVector2.y < 0)
                    {
                        m_vTempVector2.x = 0;
                    }
                    else
                    {
                        m_vTempVector2.x = 0.5f;
                    }
                    m_vTempVector2.y = 0.5f;
                    continue;
                }
            }
            m_vTempVector2.x = pUsedPosInfo.m_fX - 1;
            if (pTotalRockPositionHashSet.Contains(m_vTempVector2))
            {
                m_vTempVector2.x = pUsedPosInfo.m_fX + 1;
                if (!pTotalRockPositionHashSet.Contains(m_vTempVector2))
                {
                    if (m_vTempVector2.y < 0)
                    {
                        m_vTempVector2.x = 0.25f;
                    }
                    else
                    {
                        m_vTempVector2.x = 0.75f;
                    }
                    m_vTempVector2.y = 0.5f;
                    continue;
                }
            }

            int iRadom = UnityEngine.Random.Range(0, 4);
            if (iRadom == 0)
            {
                m_vTempVector2.x = 0;
                m_vTempVector2.y = 0;
            }
            else if (iRadom == 1)
            {
                m_vTempVector2.x = 0.25f;
                m_vTempVector2.y = 0;
            }
            else if (iRadom == 2)
            {
                m_vTempVector2.x = 0.5f;
                m_vTempVector2.y = 0;
            }
            else if (iRadom == 3)
            {
                m_vTempVector2.x = 0.75f;
                m_vTempVector2.y = 0;
            }
        }
        foreach (UsedPosInfo pUsedPosInfo in m_pMatchSceneData.m_pBushSynPosDict)
        {
            UnityEngine.GameObject pBushGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Bush/Bush"), new Vector3(pUsedPosInfo.m_fX, -0.5f, pUsedPosInfo.m_fZ), Quaternion.identity, SingletonComponent<Match>.Instance.m_pOthersParent);
            m_vTempVector3.x = pUsedPosInfo.m_fX;
            m_vTempVector3.y = -0.5f;
            m_vTempVector3.z = pUsedPosInfo.m_fZ;
            // Bush cells are recorded in m_pBushHashSet for the grouping step below.
            m_pBushHashSet.Add(Utility.Projection(m_vTempVector3));
            m_vTempVector2.x = UnityEngine.Random.Range(0, 0.5f);
            m_vTempVector2.y = 0;
        }

        // The copy works as the set of bushes not yet grouped. Each bush still in it starts a new
        // group, and the flood fill removes every bush it reaches. For example, bushes at
        // (0.5,0.5), (1.5,0.5) and (5.5,5.5) form two groups.
        HashSet<Vector2> pTotalBushHashSet = new HashSet<Vector2>(m_pBushHashSet);
        foreach (Vector2 vBushPos in m_pBushHashSet)
        {
            if (!pTotalBushHashSet.Contains(vBushPos))
            {
                continue;
            }
            HashSet<Vector2> pSameGroupBushHashSet = new HashSet<Vector2>() { vBushPos };
            CalculateBushGroup(vBushPos, ref pSameGroupBushHashSet, ref pTotalBushHashSet);
            Instance.m_pBushGroupList.Add(pSameGroupBushHashSet);
        }

        // The master already removed these cells while building the layout. The other clients
        // repeat the tree-spacing, mushroom and soup-pot removals so their free lists match the
        // master's.
        if (!PhotonNetwork.isMasterClient)
        {
            foreach (UsedPosInfo pUsedPosInfo in m_pMatchSceneData.m_pTreeSynPosDict)
            {
                m_vTempVector2.x = pUsedPosInfo.m_fX;
                m_vTempVector2.y = pUsedPosInfo.m_fZ;
                RemoveAroundPos(m_vTempVector2);
                m_pTreeUnusedPosList.Remove(m_vTempVector2);
                m_pUnusedPosList.Remove(m_vTempVector2);
            }
            foreach (UsedPosInfo pUsedPosInfo in m_pMatchSceneData.m_pMushroomSynPosDict)
            {
                m_vTempVector2.x = pUsedPosInfo.m_fX;
                m_vTempVector2.y = pUsedPosInfo.m_fZ;
                m_pUnusedPosList.Remove(m_vTempVector2);
            }
            // The soup position is cut to an integer and then moved to the cell centre, so 3.7
            // becomes 3.5. The cast truncates toward zero, so -2.3 becomes -1.5.
            m_vTempVector2.x = (int)m_pMatchSceneData.m_pSoupPos.m_fX + 0.5f;
            m_vTempVector2.y = (int)m_pMatchSceneData.m_pSoupPos.m_fZ + 0.5f;
            m_pUnusedPosList.Remove(m_vTempVector2);
            // The client's roster entry is sent only after its scene is built, so the master's
            // count also means every client has loaded.
            m_pPhotonView.RPC(ERequestType.LoadSceneCompleteAndSendMatchPlayerDataToMaster.ToString(), PhotonTargets.MasterClient, SerializeTool.Serialize(m_pMatchPlayerData));
        }
    }

    /// <summary>
    /// Recursive flood fill over the four orthogonal neighbours. Each neighbour still in the
    /// remaining set is removed from it before recursing, so every bush is visited once. Recursion
    /// depth can reach the size of the largest bush group.
    /// </summary>
    private void CalculateBushGroup(Vector2 vPos, ref HashSet<Vector2> pSameGroupBushHashSet, ref HashSet<Vector2> pCalculatedBushHashSet)
    {
        Vector2 vUpPos = Vector2.zero;
        vUpPos.x = vPos.x;
        vUpPos.y = vPos.y + 1;

        Vector2 vDownPos = Vector2.zero;
        vDownPos.x = vPos.x;
        vDownPos.y = vPos.y - 1;

        Vector2 vLeftPos = Vector2.zero;
        vLeftPos.x = vPos.x - 1;
        vLeftPos.y = vPos.y;

        Vector2 vRightPos = Vector2.zero;
        vRightPos.x = vPos.x + 1;
        vRightPos.y = vPos.y;

        Vector2 vPosTemp = Vector2.zero;
        for (int i = 0; i < 4; i++)
        {
            if (i == 0)
            {
                vPosTemp = vUpPos;
            }
            else if (i == 1)
            {
                vPosTemp = vDownPos;
            }
            else if (i == 2)
            {
                vPosTemp = vLeftPos;
            }
            else if (i == 3)
            {
                vPosTemp = vRightPos;
            }

            if (pCalculatedBushHashSet.Contains(vPosTemp))
            {
                pCalculatedBushHashSet.Remove(vPosTemp);
                pSameGroupBushHashSet.Add(vPosTemp);
                CalculateBushGroup(vPosTemp, ref pSameGroupBushHashSet, ref pCalculatedBushHashSet);
            }
        }
    }
    /// <summary>
    /// Shows the chat text in the speaker's bubble and keeps it visible for 6 seconds.
    /// </summary>
    [PunRPC]
    public void PlayerChat(string sContent, short iPlayerId)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                pLifeObject.m_pCommunicationText.text = sContent;
                pLifeObject.m_pCommunicationImage.gameObject.SetActive(true);
                pLifeObject.m_fChatVisibleTime = 6f;
                break;
            }
        }
    }
    /// <summary>
    /// Starts the player's grenade at the player's position, aimed at the centre of the target
    /// cell, and records the start position in m_vPreVector3.
    /// </summary>
    [PunRPC]
    public void ThrowGrenade(short iPlayerId, short iCellId)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                pLifeObject.m_pGrenade.transform.position = pLifeObject.transform.position;
                pLifeObject.m_pGrenade.gameObject.SetActive(true);
                pLifeObject.m_pGrenade.m_vDesirePos = Utility.Projection(Utility.IdConvertToCell(iCellId));
                pLifeObject.m_pGrenade.m_vPreVector3 = pLifeObject.m_pGrenade.transform.position;
                break;
            }
        }
    }
    /// <summary>
    /// Reuses a pooled land mine or creates one on the target cell. It is registered in the active
    /// list, tied to the thrower, given GameConst.LandMineExplodeTime and switched on.
    /// </summary>
    [PunRPC]
    public void ThrowLandMine(short iPlayerId, short iCellId)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                m_vTempVector2 = Utility.IdConvertToCell(iCellId);
                LandMine pLandMine = null;
                if (SingletonComponent<Match>.Instance.m_pLandMineInactiveList.Count != 0)
                {
                    pLandMine = SingletonComponent<Match>.Instance.m_pLandMineInactiveList[0];
                    pLandMine.transform.position = Utility.Projection(m_vTempVector2);
                    SingletonComponent<Match>.Instance.m_pLandMineInactiveList.RemoveAt(0);
                }
                else
                {
                    GameObject pLandMineGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Skill/LandMine"), Utility.Projection(m_vTempVector2), Quaternion.identity, SingletonComponent<Match>.Instance.m_pOthersParent);
                    pLandMine = pLandMineGameObject.GetComponent<LandMine>();
                }
                SingletonComponent<Match>.Instance.m_pAllLandMineList.Add(pLandMine);
                pLandMine.m_pHoldLifeObject = pLifeObject;
                pLandMine.m_fExplodeTime = GameConst.LandMineExplodeTime;
                pLandMine.gameObject.SetActive(true);
                break;
            }
        }
    }
    /// <summary>
    /// Reuses a pooled black ball or creates one at the caster's position and yaw. It then sets the
    /// id and owner, adds it to the active list and switches it on.
    /// </summary>
    [PunRPC]
    public void BlackBall(short iPlayerId, float fAngle, short iBlackBallId)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                BlackBall pBlackBall = null;
                if (SingletonComponent<Match>.Instance.m_pBlackBallInactiveList.Count != 0)
                {
                    pBlackBall = SingletonComponent<Match>.Instance.m_pBlackBallInactiveList[0];
                    pBlackBall.transform.position = pLifeObject.m_pTransform.position;
                    pBlackBall.transform.rotation = Quaternion.Euler(0, fAngle, 0);
                    SingletonComponent<Match>.Instance.m_pBlackBallInactiveList.RemoveAt(0);
                }
                else
                {
                    GameObject pBlackBallGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Skill/BlackBall"), pLifeObject.m_pTransform.position, Quaternion.Euler(0, fAngle, 0), SingletonComponent<Match>.Instance.m_pOthersParent);
                    pBlackBall = pBlackBallGameObject.GetComponent<BlackBall>();
                }
                SingletonComponent<Match>.Instance.m_pAllBlackBallList.Add(pBlackBall);
                pBlackBall.m_iId = iBlackBallId;
                pBlackBall.m_pOwner = pLifeObject;
                pBlackBall.gameObject.SetActive(true);
                break;
            }
        }
    }
    /// <summary>
    /// Works only when the ball id and its current owner both match. A ball already recycled (owner
    /// null) or reused by someone else is not hit twice. A hit player in a valid state loses the
    /// owner's attack. The ball goes back to the pool even when no player is hit.
    /// </summary>
    [PunRPC]
    public void RestrictBlackBall(short iExecutorId, short iHitPlayerId, short iBlackBallId)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllBlackBallList.Count; i++)
        {
            BlackBall pBlackBall = SingletonComponent<Match>.Instance.m_pAllBlackBallList[i];
            if (pBlackBall.m_iId == iBlackBallId && pBlackBall.m_pOwner != null && pBlackBall.m_pOwner.m_iId == iExecutorId)
            {
                for (int j = 0; j < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; j++)
                {
                    LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[j];
                    if (!pLifeObject.CheckStateValid())
                    {
                        continue;
                    }
                    if (pLifeObject.m_iId == iHitPlayerId)
                    {
                        pLifeObject.m_pCurrentData.SetHealth(pLifeObject.m_pCurrentData.Health - pBlackBall.m_pOwner.m_pCurrentData.Attack, false, pBlackBall.m_pOwner.m_iId);
                        break;
                    }
                }

                SingletonComponent<Match>.Instance.m_pAllBlackBallList.Remove(pBlackBall);
                SingletonComponent<Match>.Instance.m_pBlackBallInactiveList.Add(pBlackBall);
                pBlackBall.m_pOwner = null;
                pBlackBall.gameObject.SetActive(false);
                break;
            }
        }
    }
    /// <summary>
    /// Resets the player's grenade object to the player's position, switches it on and records that
    /// start position.
    /// </summary>
    [PunRPC]
    public void Fly(short iPlayerId, float fX, float fZ)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                pLifeObject.m_pGrenade.transform.position = pLifeObject.transform.position;
                pLifeObject.m_pGrenade.gameObject.SetActive(true);
                pLifeObject.m_pGrenade.m_vPreVector3 = pLifeObject.m_pGrenade.transform.position;
                break;
            }
        }
    }
    /// <summary>
    /// The eater's health returns to its starting value and dropping is allowed again. The mushroom
    /// is removed only if it is unowned.
    /// </summary>
    [PunRPC]
    public void EatMushroom(short iId, short iMushroomId)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iId)
            {
                pLifeObject.m_bCanDrop = true;
                pLifeObject.m_pCurrentData.SetHealth(pLifeObject.m_pInitialData.m_fHealth, false, GameConst.InvalidId);
                break;
            }
        }
        RemoveMushroom(iMushroomId);
    }
    /// <summary>
    /// Reuses a pooled toy dog or creates one on the cell at the given yaw. A newly created dog
    /// also gets a team badge in the health-bar layer. The badge is green for the local player's
    /// own dog, blue for a teammate's and red for an enemy's.
    /// </summary>
    [PunRPC]
    public void Summon(short iPlayerId,Vector2 vCellPos, float fAngle, short iToyDogId)
    {
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iPlayerId)
            {
                ToyDog pToyDog = null;
                if (SingletonComponent<Match>.Instance.m_pToyDogInactiveList.Count != 0)
                {
                    pToyDog = SingletonComponent<Match>.Instance.m_pToyDogInactiveList[0];
                    pToyDog.transform.position = Utility.Projection(vCellPos);
                    pToyDog.transform.rotation = Quaternion.Euler(0, fAngle, 0);
                    SingletonComponent<Match>.Instance.m_pToyDogInactiveList.RemoveAt(0);
                }
                else
                {
                    GameObject pToyDogGameObject = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Skill/ToyDog"), Utility.Projection(vCellPos), Quaternion.Euler(0, fAngle, 0), SingletonComponent<Match>.Instance.m_pOthersParent);
                    pToyDog = pToyDogGameObject.GetComponent<ToyDog>();
                    GameObject pTeamImageBG = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Common/ProduceSporeImageBG"), Camera.main.WorldToScreenPoint(Utility.Projection(vCellPos)), Quaternion.identity, SingletonComponent<InGamePanel>.Instance.m_pHealthBarBorderParent);
                    pToyDog.m_pTeamImageBG = pTeamImageBG.transform;
                    pToyDog.m_pTeamImage = pTeamImageBG.transform.Find("ProduceSporeImage").GetComponent<Image>();
                }
                SingletonComponent<Match>.Instance.m_pAllToyDogList.Add(pToyDog);
                pToyDog.m_iId = iToyDogId;
                pToyDog.m_pOwner = pLifeObject;
                pToyDog.m_pTeamImageBG.gameObject.SetActive(true);
                if (SingletonComponent<Match>.Instance.m_pPlayer.m_iId == pToyDog.m_pOwner.m_iId)
                {
                    pToyDog.m_pTeamImage.color = GameConst.Green;
                }
                else if (SingletonComponent<Match>.Instance.m_pPlayer.m_eTeam == pToyDog.m_pOwner.m_eTeam)
                {
                    pToyDog.m_pTeamImage.color = GameConst.Blue;
                }
                else
                {
                    pToyDog.m_pTeamImage.color = GameConst.Red;
                }
                pToyDog.gameObject.SetActive(true);
                break;
            }
        }
    }
    /// <summary>
    /// Applies the synced position (y forced to 0) to each active toy dog whose id is in the
    /// message. All of them get the message's single yaw.
    /// </summary>
    [PunRPC]
    public void ToyDogRotate(byte[] data)
    {
        ToyDogSyn pToyDogSyn = SerializeTool.Deserialize<ToyDogSyn>(data);
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllToyDogList.Count; i++)
        {
            ToyDog pToyDog = SingletonComponent<Match>.Instance.m_pAllToyDogList[i];
            if (pToyDogSyn.m_pToyDogIdPosDict.ContainsKey(pToyDog.m_iId))
            {
                m_vTempVector3.x = pToyDogSyn.m_pToyDogIdPosDict[pToyDog.m_iId].m_fX;
                m_vTempVector3.y = 0;
                m_vTempVector3.z = pToyDogSyn.m_pToyDogIdPosDict[pToyDog.m_iId].m_fZ;
                pToyDog.transform.position = m_vTempVector3;
                pToyDog.transform.rotation = Quaternion.Euler(0, pToyDogSyn.m_fAngle, 0);
            }
        }
    }
    /// <summary>
    /// Finds the executor (the last life object with that id, since the loop has no break) and
    /// plays three push smokes at offsets in the executor's own frame. Each listed target gets the
    /// executor as its puller for GameConst.GaleTime. The executor must exist and have at least
    /// three smoke effects.
    /// </summary>
    [PunRPC]
    public void SkillGale(short iExcutorId, byte[] data)
    {
        IdList pIdList = SerializeTool.Deserialize<IdList>(data);
        LifeObject pExcutor = null;
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            if (pLifeObject.m_iId == iExcutorId)
            {
                pExcutor = pLifeObject;
            }
        }
        for (int i = 0; i < 3; i++)
        {
            pExcutor.m_pPushSmoke[i].gameObject.SetActive(true);
            pExcutor.m_pPushSmoke[i].transform.parent = null;
            if (i == 0)
            {
                m_vTempVector3.x = 0;
                m_vTempVector3.y = 0.3f;
                m_vTempVector3.z = 1.5f;
            }
            else if (i == 1)
            {
                m_vTempVector3.x = 1;
                m_vTempVector3.y = 0.8f;
                m_vTempVector3.z = 2.4f;
            }
            else if (i == 2)
            {
                m_vTempVector3.x = -1;
                m_vTempVector3.y = 0.4f;
                m_vTempVector3.z = 1.7f;
            }
            pExcutor.m_pPushSmoke[i].transform.position = pExcutor.m_pTransform.position + pExcutor.m_pTransform.rotation * m_vTempVector3;
            pExcutor.m_pPushSmoke[i].Play();
        }
        for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
        {

            LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
            for (int j = 0; j < pIdList.m_pIdList.Count; j++)
            {
                if(pIdList.m_pIdList[j] == pLifeObject.m_iId)
                {
                    pLifeObject.m_pSuperSuckLifeObject = pExcutor;
                    pLifeObject.m_fGaleControlTime = GameConst.GaleTime;
                }
            }
        }
    }
    /// <summary>
    /// Unity passes true when the application is paused, and SaveGame is then called.
    /// </summary>
    void OnApplicationPause(bool bQuitGame)
    {
        if (bQuitGame)
        {
            SaveGame();
        }
    }
    void OnApplicationQuit()
    {
    }

    public void SaveGame()
    {
    }
    /// <summary>
    /// Removes this player's RPCs only while connected. It leaves any room, then disconnects unless
    /// the peer is already disconnected or disconnecting, so calling it twice is harmless.
    /// </summary>
    public void DisconnectPhoton()
    {
        if (PhotonNetwork.connected)
        {
            PhotonNetwork.RemoveRPCs(PhotonNetwork.player);
        }
        if (PhotonNetwork.room != null)
        {
            PhotonNetwork.LeaveRoom();
        }
        if (PhotonNetwork.networkingPeer != null && PhotonNetwork.networkingPeer.PeerState != ExitGames.Client.Photon.PeerStateValue.Disconnected
            && PhotonNetwork.networkingPeer.PeerState != ExitGames.Client.Photon.PeerStateValue.Disconnecting)
        {
            PhotonNetwork.Disconnect();
        }
    }
}

/// <summary>
/// Match phases in the order this class sets them. The match starts in WaitPlayerLoadSceneComplete,
/// AsyncLoadScene sets LoadSceneComplete, MatchReady sets Ready, and Update sets Start one second
/// later. End is never assigned here.
/// </summary>
public enum EMatchState
{
    WaitPlayerLoadSceneComplete,
    LoadSceneComplete,
    Ready,
    Start,
    End,
}
