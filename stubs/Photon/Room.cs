// Stand-in for Photon PUN classic (Photon Unity Networking), in process: rooms, the lobby they are
// listed in, and the options a room is created with. Rooms live in this process (PhotonNetwork).
using System.Collections.Generic;

public class RoomInfo
{
    internal readonly List<PhotonPlayer> m_pPlayerList = new List<PhotonPlayer>();

    internal RoomInfo(string sName, RoomOptions pOptions)
    {
        Name = sName;
        MaxPlayers = pOptions.MaxPlayers;
        IsOpen = true;
        IsVisible = true;
    }

    public string Name { get; private set; }

    public int PlayerCount
    {
        get
        {
            return m_pPlayerList.Count;
        }
    }

    // 0 means no limit.
    public byte MaxPlayers { get; set; }

    // A closed room can't be joined.
    public bool IsOpen { get; set; }

    // An invisible room is left out of PhotonNetwork.GetRoomList.
    public bool IsVisible { get; set; }
}

public class Room : RoomInfo
{
    // RPCs sent with a buffered target, replayed for players joining later; RemoveRPCs drops them.
    internal readonly List<BufferedRpc> m_pBufferedRpcList = new List<BufferedRpc>();

    internal Room(string sName, RoomOptions pOptions, TypedLobby pLobby) : base(sName, pOptions)
    {
        Lobby = pLobby;
    }

    internal TypedLobby Lobby { get; private set; }

    // The ID of the master client: the player who created the room, or the lowest ID left.
    internal int MasterClientId { get; set; }

    internal struct BufferedRpc
    {
        public int m_iSenderId;
        public PhotonView m_pView;
        public string m_sMethodName;
        public object[] m_pParameters;
    }
}

public class RoomOptions
{
    public byte MaxPlayers;
}

public enum LobbyType : byte
{
    Default = 0,
    SqlLobby = 2,
    AsyncRandomLobby = 3,
}

public class TypedLobby
{
    public static readonly TypedLobby Default = new TypedLobby(string.Empty, LobbyType.Default);

    public TypedLobby(string sName, LobbyType eType)
    {
        Name = sName ?? string.Empty;
        Type = eType;
    }

    public string Name { get; private set; }

    public LobbyType Type { get; private set; }

    internal bool SameAs(TypedLobby pOther)
    {
        TypedLobby pLobby = pOther ?? Default;
        return Name == pLobby.Name && Type == pLobby.Type;
    }
}
