// Stand-in for Photon PUN classic (Photon Unity Networking), in process: the behaviour whose
// virtual callbacks PhotonNetwork calls, on a later frame, after a connection or room change.
using UnityEngine;

namespace Photon
{
    public class PunBehaviour : UnityEngine.MonoBehaviour
    {
        // Called once the connection asked for by ConnectUsingSettings is up, and again after
        // leaving a room (the client is then back on the master server, outside the lobby).
        public virtual void OnConnectedToMaster()
        {
        }

        // Called after JoinLobby; PhotonNetwork.insideLobby is then true.
        public virtual void OnJoinedLobby()
        {
        }

        // Called after JoinOrCreateRoom; PhotonNetwork.room and PhotonNetwork.inRoom are then set.
        public virtual void OnJoinedRoom()
        {
        }

        // Called after LeaveRoom, or after Disconnect while in a room.
        public virtual void OnLeftRoom()
        {
        }
    }
}
