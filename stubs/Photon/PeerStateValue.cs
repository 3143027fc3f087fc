// Stand-in for Photon PUN classic (Photon Unity Networking), in process: the connection state of
// the client's peer, as PhotonNetwork.networkingPeer.PeerState reports it.
namespace ExitGames.Client.Photon
{
    public enum PeerStateValue : byte
    {
        Disconnected = 0,
        Connecting = 1,
        Connected = 3,
        Disconnecting = 4,
        InitializingApplication = 10,
    }
}
