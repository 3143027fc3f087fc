// Stand-in for Photon PUN classic (Photon Unity Networking), in process: the client's entry point.
// The "server" is this process: ConnectUsingSettings, JoinLobby, JoinOrCreateRoom and LeaveRoom
// change the state on a later frame and then call the PunBehaviour callbacks (delivered by the
// PhotonHandler object). Rooms live in a list here; the local player has ID 1 and is master client
// of the room it creates. The server settings are kept, and nothing connects to their address.
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Photon;
using UnityEngine;

public static class PhotonNetwork
{
    private static NetworkingPeer s_pPeer;
    private static PhotonPlayer s_pLocalPlayer;
    private static ServerSettings s_pServerSettings;
    private static List<Room> s_pRoomList;
    private static Room s_pRoom;
    private static TypedLobby s_pLobby;
    private static bool s_bJoining;
    // Raised by Disconnect, so that answers to requests made before it are dropped.
    private static int s_iSession;
    private static List<Action> s_pPendingList;

    static PhotonNetwork()
    {
        ResetForTests();
    }

    // Puts the whole stand-in back to its starting state: disconnected, no rooms, no pending
    // callbacks, default settings. For tests.
    public static void ResetForTests()
    {
        s_pPeer = new NetworkingPeer();
        s_pPeer.PeerState = PeerStateValue.Disconnected;
        s_pLocalPlayer = new PhotonPlayer(true, 1);
        s_pServerSettings = new ServerSettings();
        s_pRoomList = new List<Room>();
        s_pRoom = null;
        s_pLobby = null;
        s_bJoining = false;
        s_iSession++;
        s_pPendingList = new List<Action>();
        PhotonHandler.Forget();
    }

    public static ServerSettings PhotonServerSettings
    {
        get
        {
            return s_pServerSettings;
        }
    }

    public static NetworkingPeer networkingPeer
    {
        get
        {
            return s_pPeer;
        }
    }

    public static bool connected
    {
        get
        {
            return s_pPeer.PeerState == PeerStateValue.Connected;
        }
    }

    public static bool connecting
    {
        get
        {
            return s_pPeer.PeerState == PeerStateValue.Connecting;
        }
    }

    public static bool insideLobby
    {
        get
        {
            return connected && s_pLobby != null;
        }
    }

    public static bool inRoom
    {
        get
        {
            return connected && s_pRoom != null;
        }
    }

    public static Room room
    {
        get
        {
            return inRoom ? s_pRoom : null;
        }
    }

    public static PhotonPlayer player
    {
        get
        {
            return s_pLocalPlayer;
        }
    }

    // The players of the current room; outside a room only the local player.
    public static PhotonPlayer[] playerList
    {
        get
        {
            return inRoom ? s_pRoom.m_pPlayerList.ToArray() : new PhotonPlayer[] { s_pLocalPlayer };
        }
    }

    public static bool isMasterClient
    {
        get
        {
            return inRoom && s_pRoom.MasterClientId == s_pLocalPlayer.ID;
        }
    }

    // Starts connecting; OnConnectedToMaster follows on the next frame. The version is kept as the
    // game version; the settings' address is not contacted.
    public static bool ConnectUsingSettings(string sGameVersion)
    {
        if (s_pPeer.PeerState != PeerStateValue.Disconnected)
        {
            Debug.LogWarning("ConnectUsingSettings() failed. Can only connect while disconnected. Current state: " + s_pPeer.PeerState);
            return false;
        }
        s_pPeer.GameVersion = sGameVersion;
        s_pPeer.PeerState = PeerStateValue.Connecting;
        Post(() =>
        {
            s_pPeer.PeerState = PeerStateValue.Connected;
            Notify(p => p.OnConnectedToMaster());
        });
        return true;
    }

    // Ends the connection at once; leaving a room this way still calls OnLeftRoom on the next frame.
    public static void Disconnect()
    {
        if (s_pPeer.PeerState == PeerStateValue.Disconnected)
        {
            return;
        }
        bool bWasInRoom = s_pRoom != null;
        if (bWasInRoom)
        {
            RemovePlayerFromRoom();
        }
        s_pLobby = null;
        s_bJoining = false;
        s_pPeer.PeerState = PeerStateValue.Disconnecting;
        s_iSession++;
        s_pPeer.PeerState = PeerStateValue.Disconnected;
        if (bWasInRoom)
        {
            PostAlways(() => Notify(p => p.OnLeftRoom()));
        }
    }

    // Enters the lobby; OnJoinedLobby follows on the next frame.
    public static bool JoinLobby(TypedLobby pLobby)
    {
        if (!connected || s_pRoom != null || s_bJoining)
        {
            Debug.LogWarning("JoinLobby() failed. Needs a connection outside of rooms.");
            return false;
        }
        TypedLobby pTarget = pLobby ?? TypedLobby.Default;
        Post(() =>
        {
            s_pLobby = pTarget;
            Notify(p => p.OnJoinedLobby());
        });
        return true;
    }

    // The visible rooms of the current lobby (empty outside a lobby).
    public static RoomInfo[] GetRoomList()
    {
        List<RoomInfo> pResult = new List<RoomInfo>();
        if (insideLobby)
        {
            for (int i = 0; i < s_pRoomList.Count; i++)
            {
                if (s_pRoomList[i].IsVisible && s_pRoomList[i].Lobby.SameAs(s_pLobby))
                {
                    pResult.Add(s_pRoomList[i]);
                }
            }
        }
        return pResult.ToArray();
    }

    // Joins the named room, or creates it with the options (the creator is its master client).
    // OnJoinedRoom follows on the next frame. A null lobby means the lobby the client is in.
    public static bool JoinOrCreateRoom(string sRoomName, RoomOptions pOptions, TypedLobby pLobby)
    {
        if (!connected || s_pRoom != null || s_bJoining)
        {
            Debug.LogWarning("JoinOrCreateRoom() failed. Needs a connection outside of rooms.");
            return false;
        }
        if (string.IsNullOrEmpty(sRoomName))
        {
            Debug.LogError("JoinOrCreateRoom() failed. A room name is required.");
            return false;
        }
        RoomOptions pRoomOptions = pOptions ?? new RoomOptions();
        TypedLobby pRoomLobby = pLobby ?? s_pLobby ?? TypedLobby.Default;
        s_bJoining = true;
        Post(() =>
        {
            s_bJoining = false;
            Room pRoom = s_pRoomList.Find(r => r.Name == sRoomName);
            if (pRoom == null)
            {
                pRoom = new Room(sRoomName, pRoomOptions, pRoomLobby);
                pRoom.MasterClientId = s_pLocalPlayer.ID;
                s_pRoomList.Add(pRoom);
            }
            else if (!pRoom.IsOpen || (pRoom.MaxPlayers > 0 && pRoom.PlayerCount >= pRoom.MaxPlayers))
            {
                Debug.LogWarning("JoinOrCreateRoom() failed. Room '" + sRoomName + "' is closed or full.");
                return;
            }
            pRoom.m_pPlayerList.Add(s_pLocalPlayer);
            s_pRoom = pRoom;
            s_pLobby = null;
            Notify(p => p.OnJoinedRoom());
        });
        return true;
    }

    // Leaves the room at once; OnLeftRoom follows on the next frame and, as the client goes back
    // to the master server, OnConnectedToMaster on the frame after.
    public static bool LeaveRoom()
    {
        if (s_pRoom == null)
        {
            Debug.LogWarning("LeaveRoom() failed. Not in a room.");
            return false;
        }
        RemovePlayerFromRoom();
        int iSession = s_iSession;
        PostAlways(() =>
        {
            Notify(p => p.OnLeftRoom());
            PostAlways(() =>
            {
                if (iSession == s_iSession && connected)
                {
                    Notify(p => p.OnConnectedToMaster());
                }
            });
        });
        return true;
    }

    // Drops the buffered RPCs the player sent in the current room.
    public static void RemoveRPCs(PhotonPlayer pTargetPlayer)
    {
        if (s_pRoom == null || pTargetPlayer == null)
        {
            return;
        }
        s_pRoom.m_pBufferedRpcList.RemoveAll(r => r.m_iSenderId == pTargetPlayer.ID);
    }

    // Sends an RPC from a view: the targets that are this process get the call at once; the
    // others are not in this process and so get nothing. Only possible inside a room.
    internal static void RPC(PhotonView pView, string sMethodName, PhotonTargets eTarget, object[] pParameters)
    {
        if (!inRoom)
        {
            Debug.LogWarning("RPCs can only be sent in rooms. Call of \"" + sMethodName + "\" is dropped.");
            return;
        }
        bool bLocal;
        switch (eTarget)
        {
            case PhotonTargets.All:
            case PhotonTargets.AllViaServer:
                bLocal = true;
                break;
            case PhotonTargets.AllBuffered:
            case PhotonTargets.AllBufferedViaServer:
                Buffer(pView, sMethodName, pParameters);
                bLocal = true;
                break;
            case PhotonTargets.OthersBuffered:
                Buffer(pView, sMethodName, pParameters);
                bLocal = false;
                break;
            case PhotonTargets.MasterClient:
                bLocal = isMasterClient;
                break;
            default:
                bLocal = false;
                break;
        }
        if (bLocal)
        {
            pView.ExecuteRpc(sMethodName, pParameters);
        }
    }

    internal static void RPC(PhotonView pView, string sMethodName, PhotonPlayer pTargetPlayer, object[] pParameters)
    {
        if (!inRoom)
        {
            Debug.LogWarning("RPCs can only be sent in rooms. Call of \"" + sMethodName + "\" is dropped.");
            return;
        }
        if (pTargetPlayer != null && pTargetPlayer.IsLocal)
        {
            pView.ExecuteRpc(sMethodName, pParameters);
        }
    }

    private static void Buffer(PhotonView pView, string sMethodName, object[] pParameters)
    {
        Room.BufferedRpc pRpc;
        pRpc.m_iSenderId = s_pLocalPlayer.ID;
        pRpc.m_pView = pView;
        pRpc.m_sMethodName = sMethodName;
        pRpc.m_pParameters = pParameters;
        s_pRoom.m_pBufferedRpcList.Add(pRpc);
    }

    // Takes the local player out of its room; an empty room is closed and removed, otherwise the
    // player with the lowest ID left becomes master client.
    private static void RemovePlayerFromRoom()
    {
        Room pRoom = s_pRoom;
        s_pRoom = null;
        pRoom.m_pPlayerList.Remove(s_pLocalPlayer);
        pRoom.m_pBufferedRpcList.RemoveAll(r => r.m_iSenderId == s_pLocalPlayer.ID);
        if (pRoom.PlayerCount == 0)
        {
            s_pRoomList.Remove(pRoom);
        }
        else if (pRoom.MasterClientId == s_pLocalPlayer.ID)
        {
            int iLowest = int.MaxValue;
            for (int i = 0; i < pRoom.m_pPlayerList.Count; i++)
            {
                iLowest = Math.Min(iLowest, pRoom.m_pPlayerList[i].ID);
            }
            pRoom.MasterClientId = iLowest;
        }
    }

    // Queues an answer for the next frame. Answers to requests made before a Disconnect are dropped.
    private static void Post(Action pAnswer)
    {
        int iSession = s_iSession;
        PostAlways(() =>
        {
            if (iSession == s_iSession)
            {
                pAnswer();
            }
        });
    }

    // Queues a notice for the next frame that a Disconnect does not cancel (OnLeftRoom).
    private static void PostAlways(Action pAnswer)
    {
        s_pPendingList.Add(pAnswer);
        PhotonHandler.Ensure();
    }

    // Runs the answers queued before this frame; answers they queue wait for the next one.
    internal static void DeliverPending()
    {
        int iCount = s_pPendingList.Count;
        if (iCount == 0)
        {
            return;
        }
        List<Action> pDue = s_pPendingList.GetRange(0, iCount);
        s_pPendingList.RemoveRange(0, iCount);
        for (int i = 0; i < pDue.Count; i++)
        {
            pDue[i]();
        }
    }

    // Calls the callback on every live PunBehaviour of the active objects in the engine's list.
    private static void Notify(Action<PunBehaviour> pCallback)
    {
        List<PunBehaviour> pBehaviours = new List<PunBehaviour>();
        foreach (GameObject pObject in Engine.SceneObjects())
        {
            if (pObject.activeInHierarchy)
            {
                pBehaviours.AddRange(pObject.GetComponents<PunBehaviour>());
            }
        }
        for (int i = 0; i < pBehaviours.Count; i++)
        {
            if (pBehaviours[i] == null)
            {
                continue;
            }
            try
            {
                pCallback(pBehaviours[i]);
            }
            catch (Exception e)
            {
                Engine.ReportException(e);
            }
        }
    }
}
