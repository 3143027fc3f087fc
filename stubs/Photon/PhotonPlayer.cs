// Stand-in for Photon PUN classic (Photon Unity Networking), in process: a player of a room. The
// only player of this process is the local one, PhotonNetwork.player, with ID 1.
public class PhotonPlayer
{
    internal PhotonPlayer(bool bIsLocal, int iId)
    {
        IsLocal = bIsLocal;
        ID = iId;
    }

    public int ID { get; private set; }

    internal bool IsLocal { get; private set; }

    // The player with this ID in the current room, or null outside a room or if no one has it.
    public static PhotonPlayer Find(int iId)
    {
        Room pRoom = PhotonNetwork.room;
        if (pRoom == null)
        {
            return null;
        }
        for (int i = 0; i < pRoom.m_pPlayerList.Count; i++)
        {
            if (pRoom.m_pPlayerList[i].ID == iId)
            {
                return pRoom.m_pPlayerList[i];
            }
        }
        return null;
    }
}
