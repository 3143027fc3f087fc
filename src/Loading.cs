using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The boot of scene 0: picks the text language, reads the game data, connects to the game
/// server, starts the automatic sign-in when a name and session token were saved (LoginPanel
/// waits for the result), or asks LoginPanel for the form, then loads the lobby (scene 1).
/// </summary>
[XLua.LuaCallCSharp]
public class Loading : MonoBehaviour
{
    void Start()
    {
        Singleton<Translation>.Instance.Init();
        Singleton<GameConst>.Instance.Init();
        RTManager.Instance.ConnectPhotonServer();

        string sPlayerName = PlayerPrefs.GetString("PlayerName");
        string sSessionToken = PlayerPrefs.GetString("SessionToken");
        if (!string.IsNullOrEmpty(sPlayerName) && !string.IsNullOrEmpty(sSessionToken))
        {
            // Sets m_iLoginState to 2 once signed in, or to a failure state.
            Singleton<PlayerData>.Instance.OnLogin(sPlayerName, sSessionToken, true);
        }
        else
        {
            // Nothing saved: LoginPanel shows the form.
            Singleton<PlayerData>.Instance.m_iLoginState = -2;
        }

        SceneManager.LoadSceneAsync(1);
    }
}
