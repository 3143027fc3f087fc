/*
 * Handles login and registration. Button handlers start the request, and results come back as
 * integer state flags: m_iRegisterState here and m_iLoginState on PlayerData. Update polls both
 * flags each frame, applies the outcome to the UI and resets the flag to 0 so each result is
 * handled once. On success, the player name and session token are saved to PlayerPrefs, and the
 * static m_bLoginComplete keeps the panel hidden on later loads.
 */
using UnityEngine;
using UnityEngine.UI;
using LeanCloud;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class LoginPanel : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives this component; once it is true, Start hides the panel immediately.
    /// </summary>
    public static bool m_bLoginComplete = false;

    public InputField m_pPlayerNameInputField;
    public InputField m_pPasswordInputField;
    public Animator m_pAnim;
    public Button m_pLoginButton;
    public Button m_pRegisterButton;
    public GameObject m_pBGImage;
    public AnimationReceiver m_pAnimationReceiver;
    /// <summary>
    /// Registration result written by the SignUpAsync continuation: 1 means success, -1 failure,
    /// and 0 nothing pending.
    /// </summary>
    public int m_iRegisterState = 0;

    public Text m_pPlayerNameLabelText;
    public Text m_pPasswordLabelText;
    public Text m_pLoginText;
    public Text m_pRegisterText;

    void Start()
    {
        //此处是为了防止输入框变为公开密码
        m_pPlayerNameInputField.keyboardType = TouchScreenKeyboardType.NamePhonePad;

        if (m_bLoginComplete)
        {
            gameObject.SetActive(false);
        }

        m_pPlayerNameLabelText.text = Translation.UserName + ":";
        m_pPasswordLabelText.text = Translation.Password + ":";
        m_pLoginText.text = Translation.Login;
         m_pRegisterText.text = Translation.Register;
   }

    void Update()
    {

        // A successful registration also calls SendPlayerData before InitData, which a login
        // success at state 1 does not.
        if (m_iRegisterState == 1)
        {
            m_iRegisterState = 0;

            m_pLoginButton.interactable = true;
            m_pRegisterButton.interactable = true;
            Singleton<PlayerData>.Instance.SendPlayerData();
            Singleton<PlayerData>.Instance.InitData();
            PlayerPrefs.SetString("PlayerName", m_pPlayerNameInputField.text);
            PlayerPrefs.SetString("SessionToken", AVUser.CurrentUser.SessionToken);
            m_pAnim.Play(Animator.StringToHash("Disable"));
        }
        else if (m_iRegisterState == -1)
        {
            m_iRegisterState = 0;

            m_pLoginButton.interactable = true;
            m_pRegisterButton.interactable = true;
            SingletonComponent<UISceneManager>.Instance.ShowFlowText(Translation.RegisterFailure, false);
        }

        // PlayerData's login states: 1 re-enables the buttons, saves credentials and plays
        // Disable; 2 hides the panel at once and marks login complete without animation. -1 shows
        // the background and a failure message; -2 shows the background and plays Enable but
        // leaves the buttons as they were.
        if (Singleton<PlayerData>.Instance.m_iLoginState == 1)
        {
            Singleton<PlayerData>.Instance.m_iLoginState = 0;
            
            m_pLoginButton.interactable = true;
            m_pRegisterButton.interactable = true;
            Singleton<PlayerData>.Instance.InitData();
            PlayerPrefs.SetString("PlayerName", m_pPlayerNameInputField.text);
            PlayerPrefs.SetString("SessionToken", AVUser.CurrentUser.SessionToken);
            m_pAnim.Play(Animator.StringToHash("Disable"));
        }
        else if (Singleton<PlayerData>.Instance.m_iLoginState==2)
        {
            Singleton<PlayerData>.Instance.m_iLoginState = 0;
            Singleton<PlayerData>.Instance.InitData();

            gameObject.SetActive(false);
            m_bLoginComplete = true;
        }
        else if (Singleton<PlayerData>.Instance.m_iLoginState == -1)
        {
            Singleton<PlayerData>.Instance.m_iLoginState = 0;
            m_pLoginButton.interactable = true;
            m_pRegisterButton.interactable = true;
            m_pBGImage.SetActive(true);
            SingletonComponent<UISceneManager>.Instance.ShowFlowText(Translation.LoginFailure, false);
        }
        else if (Singleton<PlayerData>.Instance.m_iLoginState == -2)
        {
            Singleton<PlayerData>.Instance.m_iLoginState = 0;
            m_pBGImage.SetActive(true);
            m_pAnim.Play(Animator.StringToHash("Enable"));

        }

        // The panel is also hidden once the animation receiver raises m_bDisablePanel. Clearing
        // the flag first makes this run only once.
        if (m_pAnimationReceiver.m_bDisablePanel)
        {
            m_pAnimationReceiver.m_bDisablePanel = false;
            gameObject.SetActive(false);
            m_bLoginComplete = true;
        }
    }

    public void OnLogin()
    {
        // Both buttons stay disabled until Update handles a login state that re-enables them.
        m_pLoginButton.interactable = false;
        m_pRegisterButton.interactable = false;

        Singleton<PlayerData>.Instance.OnLogin(m_pPlayerNameInputField.text, m_pPasswordInputField.text, false);
    }

    public void OnRegister()
    {
        m_pLoginButton.interactable = false;
        m_pRegisterButton.interactable = false;

        // An empty name or password fails locally with a message and restores the buttons, without
        // contacting the server.
        if (string.IsNullOrEmpty(m_pPlayerNameInputField.text) || string.IsNullOrEmpty(m_pPasswordInputField.text))
        {
            m_pLoginButton.interactable = true;
            m_pRegisterButton.interactable = true;
            SingletonComponent<UISceneManager>.Instance.ShowFlowText(Translation.UserNamePasswordNull, false);
            return;
        }

        AVUser user = new AVUser();
        user.Username = m_pPlayerNameInputField.text;
        user.Password = m_pPasswordInputField.text;
        // The continuation only records the outcome, and Update does all UI work for it on a later
        // frame. Failure and cancellation both map to -1, and the exception message is logged when
        // there is one.
        user.SignUpAsync().ContinueWith(t =>
        {
            if (t.IsFaulted || t.IsCanceled)

            {
                Debug.LogError(t.Exception?.Message);
                m_iRegisterState = -1;
            }
            else
            {
                m_iRegisterState = 1;
            }
        });
    }

    public void RandomName()
    {

    }
}
