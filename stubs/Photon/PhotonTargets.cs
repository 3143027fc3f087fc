// Stand-in for Photon PUN classic (Photon Unity Networking), in process: who an RPC is sent to.
public enum PhotonTargets
{
    All,
    Others,
    MasterClient,
    AllBuffered,
    OthersBuffered,
    AllViaServer,
    AllBufferedViaServer,
}
