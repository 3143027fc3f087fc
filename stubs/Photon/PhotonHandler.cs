// Stand-in for Photon PUN classic (Photon Unity Networking), in process: the object (PhotonMono) kept
// across scene loads whose Update delivers PhotonNetwork's queued answers, one step a frame.
using UnityEngine;

public class PhotonHandler : UnityEngine.MonoBehaviour
{
    private static PhotonHandler s_pInstance;

    // Makes sure a handler exists to deliver what was just queued.
    internal static void Ensure()
    {
        if (s_pInstance != null)
        {
            return;
        }
        GameObject pObject = new GameObject("PhotonMono");
        s_pInstance = pObject.AddComponent<PhotonHandler>();
        UnityEngine.Object.DontDestroyOnLoad(pObject);
    }

    // Lets go of the current handler (after a reset); it removes itself on its next frame.
    internal static void Forget()
    {
        s_pInstance = null;
    }

    private void Update()
    {
        if (s_pInstance != this)
        {
            UnityEngine.Object.Destroy(gameObject);
            return;
        }
        PhotonNetwork.DeliverPending();
    }
}
