/// <summary>
/// Shows and persists a sound on/off setting, stored as the PlayerPrefs string "Mute", where an
/// empty value means sound is on. Start reads the flag, sets the label and icon tint, and enables
/// or disables two audio sources. SwitchSound later flips the flag and updates the same label, tint
/// and sources, so it depends on Start having cached them first.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SystemPanel : UIBase
{
#region Public/Internal 字段、属性

    public UnityEngine.UI.Text m_pSoundText;
    public UnityEngine.UI.Image m_pSoundImage;

#endregion

#region Private 字段、属性

    private UnityEngine.AudioSource m_pBGListener;
    private UnityEngine.AudioSource m_pButtonSoundListener;
    public UnityEngine.UI.Text m_pSoundLabelText;
    public UnityEngine.UI.Text m_pEmailLabelText;

#endregion

#region Public/Internal 方法

    private void Start()
    {
        bool isMute;
        // GetString returns an empty string for a missing key, so a fresh install counts as
        // unmuted; any non-empty value counts as muted.
        if (string.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("Mute")))
        {
            this.m_pSoundText.text = Translation.Close;
            this.m_pSoundImage.color = UnityEngine.Color.white;
            isMute = false;
        }
        else
        {
            this.m_pSoundText.text = Translation.Open;
            this.m_pSoundImage.color = UnityEngine.Color.gray;
            isMute = true;
        }

        // Background audio comes from the main camera, and button clicks come from the UI root;
        // both sources follow the same flag.
        this.m_pBGListener = UnityEngine.Camera.main.gameObject.GetComponent<UnityEngine.AudioSource>();
        this.m_pBGListener.enabled = !isMute;
        this.m_pButtonSoundListener = SingletonComponent<UISceneManager>.Instance.GetUIRoot().
            GetComponent<UnityEngine.AudioSource>();
        this.m_pButtonSoundListener.enabled = !isMute;

        this.m_pSoundLabelText.text = Translation.Sound;
        this.m_pEmailLabelText.text = Translation.ContactEmail;
    }

    private void Update()
    {
    }

    public void SwitchSound()
    {
        // The same emptiness test as Start is used, so a stored "1" is read back as muted on the
        // next launch.
        if (string.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("Mute")))
        {
            this.m_pSoundText.text = Translation.Open;
            this.m_pSoundImage.color = UnityEngine.Color.gray;
            UnityEngine.PlayerPrefs.SetString("Mute", "1");
            this.m_pBGListener.enabled = false;
            this.m_pButtonSoundListener.enabled = false;
        }
        else
        {
            this.m_pSoundText.text = Translation.Close;
            this.m_pSoundImage.color = UnityEngine.Color.white;
            UnityEngine.PlayerPrefs.SetString("Mute", string.Empty);
            this.m_pBGListener.enabled = true;
            this.m_pButtonSoundListener.enabled = true;

            // The click sound plays only when sound is turned back on, after both sources have
            // been re-enabled.
            SingletonComponent<UISceneManager>.Instance.PlayAudio(ESoundType.ButtonClick);
        }
    }

#endregion
}
