// Stand-in for Photon PUN classic (Photon Unity Networking), in process: the client's peer. Nothing
// is sent anywhere; it only holds the connection state that PhotonNetwork moves through.
using ExitGames.Client.Photon;

public class NetworkingPeer
{
    public PeerStateValue PeerState { get; internal set; }

    // The version string given to ConnectUsingSettings.
    internal string GameVersion { get; set; }
}
