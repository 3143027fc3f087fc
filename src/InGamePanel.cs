/*
 * Drives the in-match HUD for the local player. Start empties the score bars, shows the loading
 * mask and loads the three skill icons for the player's species. Update then shows a matching
 * countdown on the mask until RTManager reports the match has started and the local player exists.
 * At that point it runs one setup pass: it wires the input widgets to the player, adds mushroom
 * hats and, when needed, track tiles, and initialises houses. After setup, each frame it reads
 * keyboard input, sends chat, and uses one-second and tenth-second timers to refresh the clock,
 * the connection check, skill descriptions, spores and cooldowns. SetScore adds to each team's
 * score bar, and two coroutines open the settle panel or load the lobby scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using UnityEngine.SceneManagement;

/// <summary>
/// 游戏局内界面
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class InGamePanel : SingletonComponent<InGamePanel>
{
    #region Public Attribute


    /// <summary>
    /// 移动轴
    /// </summary>
    public ETCJoystick m_pETCJoystick;

    /// <summary>
    /// 施放按键
    /// </summary>
    public ETCButton m_pETCButton;

    /// <summary>
    /// 技能按键 - A
    /// </summary>
    public ETCJoystick m_pETCJoyButtonA;

    /// <summary>
    /// 技能按键 - B
    /// </summary>
    public ETCJoystick m_pETCJoyButtonB;

    /// <summary>
    /// 技能按键 - C
    /// </summary>
    public ETCJoystick m_pETCJoyButtonC;

    #endregion Public Attribute
    #region Private Attribute
    /// <summary>
    /// 是否初始化
    /// </summary>
    private bool m_bInit;

    /// <summary>
    /// Thumb size while a skill joystick is held; onTouchStart listeners added in Update apply it
    /// and onTouchUp restores vJoyButtonUp.
    /// </summary>
    private Vector2 vJoyButtonDown = new Vector2(80, 80);

    private Vector2 vJoyButtonUp = new Vector2(90, 90);

    /// <summary>
    /// Size given to the grow image's RectTransform while the cast button is down; onUp restores
    /// vButtonUp.
    /// </summary>
    private Vector2 vButtonDown = new Vector2(80, 80);

    private Vector2 vButtonUp = new Vector2(90, 90);
    #endregion Private Attribute  
    #region Public Attribute
    /// <summary>
    /// 游戏結束倒数时钟
    /// </summary>
    public Text m_pGameEndCountdownText;

    /// <summary>
    /// 突变时钟
    /// </summary>
    public Text m_pMateExchangeTimeText;

    /// <summary>
    /// 深盖蓝色突变时钟
    /// </summary>
    public Text m_pRivalExchangeTimeText;

    /// <summary>
    /// 是否突变 - Text
    /// </summary>
    public Text m_pExchangeText;

    /// <summary>
    /// 我方咖啡杯杯进度条
    /// </summary>
    public Image m_pMateScoreBarImage;

    /// <summary>
    /// 对方咖啡杯进度条
    /// </summary>
    public Image m_pRivalScoreBarImage;

    /// <summary>
    /// 遮罩
    /// </summary>
    public Image m_pMaskImage;

    /// <summary>
    /// 遮罩倒计时
    /// </summary>
    public Text m_pMaskText;

    /// <summary>
    /// 长蘑菇
    /// </summary>
    public Image m_pGrowImage;

    /// <summary>
    /// 控制技能1
    /// </summary>
    public Image m_pSkillAImage;

    /// <summary>
    /// 控制技能2
    /// </summary>
    public Image m_pSkillBImage;

    /// <summary>
    /// 控制技能3
    /// </summary>
    public Image m_pSkillCImage;

    /// <summary>
    /// 技能1禁用
    /// </summary>
    public GameObject m_pSkillAForbid;

    /// <summary>
    /// 技能2禁用
    /// </summary>
    public GameObject m_pSkillBForbid;

    /// <summary>
    /// 技能3禁用
    /// </summary>
    public GameObject m_pSkillCForbid;

    /// <summary>
    /// 技能1说明
    /// </summary>
    public Text m_pSkillADescriptionText;

    /// <summary>
    /// 技能2说明
    /// </summary>
    public Text m_pSkillBDescriptionText;

    /// <summary>
    /// 技能3说明
    /// </summary>
    public Text m_pSkillCDescriptionText;

    /// <summary>
    /// 快捷聊天框
    /// </summary>
    public InputField m_pQuickCommunicationInputField;

    /// <summary>
    /// 技能1时间
    /// </summary>
    public Text m_pSkillAText;

    /// <summary>
    /// 技能2时间
    /// </summary>
    public Text m_pSkillBText;

    /// <summary>
    /// 技能3时间
    /// </summary>
    public Text m_pSkillCText;

    /// <summary>
    /// 孢子数量
    /// </summary>
    public Text m_pSporeCountText;

    /// <summary>
    /// 血条，边框的物体。用于动态生成至改变自身的朝向
    /// </summary>
    public Transform m_pHealthBarBorderParent;

    /// <summary>
    /// 我队分数
    /// </summary>
    public float m_fMateScore;

    /// <summary>
    /// 对方分数
    /// </summary>
    public float m_fRivalScore;

    /// <summary>
    /// 技能颜色已解锁
    /// </summary>
    private Color m_pSkillColor = new Color(1f, 1f, 1f, 0.68235294117647061f);

    /// <summary>
    /// 技能颜色未解锁
    /// </summary>
    private Color m_pSkillInactiveColor = new Color(0.5f, 0.5f, 0.5f, 0.68235294117647061f);

    /// <summary>
    /// 特殊模式立即开始按钮
    /// </summary>
    public GameObject m_pStartImmediate;
    #endregion Public Attribute
    #region Private Attribute
    /// <summary>
    /// 零向量2
    /// </summary>
    private Vector2 m_vTempVector2 = Vector2.zero;

    /// <summary>
    /// 零向量3
    /// </summary>
    private Vector3 m_vTempVector3 = Vector3.zero;

    /// <summary>
    /// 游戏开始前，假装的倒计时
    /// </summary>
    private float m_fFakeGameStartTime;

    #endregion Private Attribute
    // Use this for initialization
    void Start()
    {
        // Both score bars start empty and fill only through SetScore.
        m_pMateScoreBarImage.fillAmount = 0;
        m_pRivalScoreBarImage.fillAmount = 0;
        // The mask covers the HUD until Update finishes the one-time setup, which hides it again.
        m_pMaskImage.gameObject.SetActive(true);
        m_pQuickCommunicationInputField.keyboardType = UnityEngine.TouchScreenKeyboardType.NamePhonePad;

        #region 技能图标设置
        m_pStartImmediate.SetActive(false);
        // Skill data comes from the species the player has in use, and each icon is loaded from
        // "UI/" plus the skill enum's name.
        InitialData pInitialData = Singleton<GameConst>.Instance.GetInitialData(Singleton<PlayerData>.Instance.InUseSpeciesType);
        Texture2D pTexture2DA = ResourcesManager.Load<Texture2D>("UI/" + pInitialData.m_eFirstSkill.ToString());
        m_pSkillAImage.enabled = true;
        // The sprite covers the whole texture with a centred pivot, so icons of any size fit.
        m_pSkillAImage.sprite = Sprite.Create(pTexture2DA, new Rect(0, 0, pTexture2DA.width, pTexture2DA.height), new Vector2(0.5f, 0.5f));
        Texture2D pTexture2DB = ResourcesManager.Load<Texture2D>("UI/" + pInitialData.m_eSecondSkill.ToString());
        m_pSkillBImage.enabled = true;
        m_pSkillBImage.sprite = Sprite.Create(pTexture2DB, new Rect(0, 0, pTexture2DB.width, pTexture2DB.height), new Vector2(0.5f, 0.5f));
        Texture2D pTexture2DC = ResourcesManager.Load<Texture2D>("UI/" + pInitialData.m_eThirdSkill.ToString());
        m_pSkillCImage.enabled = true;
        m_pSkillCImage.sprite = Sprite.Create(pTexture2DC, new Rect(0, 0, pTexture2DC.width, pTexture2DC.height), new Vector2(0.5f, 0.5f));
        #endregion 技能图标设置

        // The int overload of Random.Range excludes its upper bound, so this adds 0 to 4 whole
        // seconds to the countdown shown while matching.
        m_fFakeGameStartTime = Random.Range(0, 5);
    }

    /// <summary>
    /// 每帧执行
    /// </summary>
    void Update()
    {
        // The mask text is refreshed only while it is visible, and then every 0.6 seconds rather
        // than every frame.
        if (m_pMaskText.gameObject.activeSelf)
        {
            if (m_fIsLoadingTime > 0)
            {
                m_fIsLoadingTime -= Time.deltaTime;
            }
            else
            {
                m_fIsLoadingTime = 0.6f;
                // The displayed seconds are the real start countdown plus the random offset from
                // Start, truncated; e.g. 7.8 + 3 shows 10.
                m_pMaskText.text = string.Format(Translation.MatchingRival, (int)(RTManager.Instance.m_fGameStartCoundown + m_fFakeGameStartTime));
            }
        }
        // The setup below runs once, on the first frame where the match is in Start state and the
        // local player exists; m_bInit keeps it from running again.
        if (!m_bInit)
        {
            if (RTManager.Instance.m_eMatchState == EMatchState.Start && SingletonComponent<Match>.Instance.m_pPlayer != null)
            {
                m_bInit = true;
                m_pMaskImage.gameObject.SetActive(false);
                RectTransform pButtonTransform = m_pGrowImage.transform.GetComponent<RectTransform>();
                RectTransform pJoyButtonARectTransform = m_pETCJoyButtonA.thumb.GetComponent<RectTransform>();
                RectTransform pJoyButtonBRectTransform = m_pETCJoyButtonB.thumb.GetComponent<RectTransform>();
                RectTransform pJoyButtonCRectTransform = m_pETCJoyButtonC.thumb.GetComponent<RectTransform>();
                // These resize listeners are added before SetInPutListener, so UnityEvent calls
                // them ahead of the player's handlers on the same event.
                m_pETCButton.onDown.AddListener(delegate ()
                {
                    pButtonTransform.sizeDelta = vButtonDown;
                });
                m_pETCJoyButtonA.onTouchStart.AddListener(delegate ()
                {
                    pJoyButtonARectTransform.sizeDelta = vJoyButtonDown;
                });
                m_pETCJoyButtonB.onTouchStart.AddListener(delegate ()
                {
                    pJoyButtonBRectTransform.sizeDelta = vJoyButtonDown;
                });
                m_pETCJoyButtonC.onTouchStart.AddListener(delegate ()
                {
                    pJoyButtonCRectTransform.sizeDelta = vJoyButtonDown;
                });

                m_pETCButton.onUp.AddListener(delegate ()
                {
                    pButtonTransform.sizeDelta = vButtonUp;
                });
                m_pETCJoyButtonA.onTouchUp.AddListener(delegate ()
                {
                    pJoyButtonARectTransform.sizeDelta = vJoyButtonUp;
                });
                m_pETCJoyButtonB.onTouchUp.AddListener(delegate ()
                {
                    pJoyButtonBRectTransform.sizeDelta = vJoyButtonUp;
                });
                m_pETCJoyButtonC.onTouchUp.AddListener(delegate ()
                {
                    pJoyButtonCRectTransform.sizeDelta = vJoyButtonUp;
                });
                // Skill and move handlers are bound only now, because they need the player object
                // that the condition above waited for.
                SetInPutListener();

                #region Mushroom Hat
                // Set when any life object is of the ToyBricks species; the track floor is then
                // built once after the loop, not once per object.
                bool bSetTrack = false;
                for (int i = 0; i < SingletonComponent<Match>.Instance.m_pAllLifeObjectList.Count; i++)
                {
                    LifeObject pLifeObject = SingletonComponent<Match>.Instance.m_pAllLifeObjectList[i];
                    pLifeObject.SetHealthBarColor();
                    int iIndex = Random.Range(0, 2);

                    // Each life object gets a mushroom model parented to its transform, scaled up
                    // 200 times and centred on it.
                    pLifeObject.m_pMushroom = Instantiate(ResourcesManager.Load<GameObject>("Mushroom/Mushroom0"), Vector3.zero, Quaternion.identity, pLifeObject.m_pTransform);
                    pLifeObject.m_pMushroom.transform.localScale *= 200f;
                    pLifeObject.m_pMushroom.transform.localPosition = Vector3.zero;
                    // Removing the Mushroom component leaves only the visual model on the hat.
                    Destroy(pLifeObject.m_pMushroom.GetComponent<Mushroom>());
                    #region Crab Item
                    if (pLifeObject.m_eSpeciesType == ESpeciesType.CrabMan)
                    {
                        // Crab species also get a second, hidden copy turned into a ThrowMushroom
                        // that knows its holder and team.
                        GameObject pGameObject = Instantiate(ResourcesManager.Load<GameObject>("Mushroom/Mushroom0"), Vector3.zero, Quaternion.identity, pLifeObject.m_pTransform);
                        pGameObject.transform.localScale *= 200f;
                        pGameObject.transform.localPosition = Vector3.zero;
                        Destroy(pGameObject.GetComponent<Mushroom>());
                        pGameObject.AddComponent<ThrowMushroom>();
                        pLifeObject.m_pThrowMushroom = pGameObject.GetComponent<ThrowMushroom>();
                        pLifeObject.m_pThrowMushroom.m_pHoldLifeObject = pLifeObject;
                        pLifeObject.m_pThrowMushroom.Team = pLifeObject.m_eTeam;
                        pGameObject.gameObject.SetActive(false);
                    }
                    else if (pLifeObject.m_eSpeciesType == ESpeciesType.ToyBricks)
                    {
                        bSetTrack = true;
                    }
                    #endregion Crab Item

                    #region 设置地皮
                    // The texture offset picks the left half of the texture for the local player's
                    // team and the right half (offset 0.5) for the other team.
                    if (pLifeObject.m_eTeam == SingletonComponent<Match>.Instance.m_pPlayer.m_eTeam)
                    {
                        pLifeObject.m_pMushroom.GetComponent<MeshRenderer>().material.mainTextureOffset = new Vector2(0f, 0f);
                    }
                    else
                    {
                        pLifeObject.m_pMushroom.GetComponent<MeshRenderer>().material.mainTextureOffset = new Vector2(0.5f, 0f);
                    }
                    #endregion 设置地皮
                }

                if (bSetTrack)
                {
                    string sPrefabPath = "Environment/Track";
                    // Places one track tile per unit cell, centred on half-integer coordinates;
                    // e.g. a half width of 2 gives x = -1.5, -0.5, 0.5, 1.5. The y of the shared
                    // vector is never set in this class, so it stays at its initial 0.
                    for (int i = (int)-GameConst.HalfFloorWidth; i < GameConst.HalfFloorWidth; i++)
                    {
                        for (int j = (int)-GameConst.HalfFloorHeight; j < GameConst.HalfFloorHeight; j++)
                        {
                            m_vTempVector3.x = i + 0.5f;
                            m_vTempVector3.z = j + 0.5f;
                            Instantiate(ResourcesManager.Load<GameObject>(sPrefabPath), m_vTempVector3, Quaternion.identity, SingletonComponent<Match>.Instance.m_pTrackParent);
                        }
                    }
                }

                foreach (Mushroom mushroom in SingletonComponent<Match>.Instance.m_pMushroomDict.Values)
                {
                    // Assigning each mushroom's Team to itself has an effect only through the Team
                    // setter, which runs once for every mushroom here.
                    mushroom.Team = mushroom.Team;
                }
                #endregion Mushroom Hat

                for (int i = 0; i < SingletonComponent<Match>.Instance.m_pHouseList.Count; i++)
                {
                    // Houses are initialised last, after the hats and tiles exist.
                    SingletonComponent<Match>.Instance.m_pHouseList[i].Init();
                }
            }
        }
        else
        {
            // Keyboard movement applies only to Windows standalone builds; zero on both axes stops
            // the player.
            if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                vAxis.x = Input.GetAxis("Horizontal");
                vAxis.y = Input.GetAxis("Vertical");
                if (vAxis.x == 0 && vAxis.y == 0)
                {
                    SingletonComponent<Match>.Instance.m_pPlayer.Stop();
                }
                else
                {
                    vAxis.x = Input.GetAxis("Horizontal");
                    vAxis.y = Input.GetAxis("Vertical");
                    SingletonComponent<Match>.Instance.m_pPlayer.OnMove(vAxis);
                }
            }
            // Chat is sent once the field loses focus and still holds text, and the field is
            // cleared so the same text is not sent twice.
            if (!m_pQuickCommunicationInputField.isFocused && !string.IsNullOrEmpty(m_pQuickCommunicationInputField.text))
            {
                string sText = m_pQuickCommunicationInputField.text;
                // Adds a newline after every 10 characters of the original text. Each earlier
                // insert shifts the later positions by one, which is why i is added. E.g. a
                // 25-character text gets breaks at 10 and 21. A text whose length is an exact
                // multiple of 10 gets no trailing break.
                for (int i = 0; i < m_pQuickCommunicationInputField.text.Length / 10; i++)
                {
                    if (m_pQuickCommunicationInputField.text.Length == 10 * (i + 1))
                    {
                        continue;
                    }
                    sText = sText.Insert(10 * (i + 1) + i, "\n");
                }

                // Broadcasts the wrapped text and the sender's Photon player ID, cast to short, to
                // every client, this one included.
                RTManager.Instance.m_pPhotonView.RPC(ERequestType.PlayerChat.ToString(), PhotonTargets.All, new object[] { sText, (short)PhotonNetwork.player.ID });
                m_pQuickCommunicationInputField.text = string.Empty;
            }

            OnInput();
            // Each timer counts down by frame time and runs its work on the first frame it reaches
            // zero or below, then resets. So the clock and connection check update about once a
            // second.
            if (m_fOneSecond > 0)
            {
                m_fOneSecond -= Time.deltaTime;
            }
            else
            {
                m_fOneSecond = 1f;
                if (RTManager.Instance.m_eMatchState == EMatchState.End)
                {
                    m_pGameEndCountdownText.text = Translation.MatchOver;
                }
                else
                {
                    // Formats minutes:seconds with zero-padded seconds; e.g. 125.4 gives 2
                    // minutes, and (int)125.4 % 60 = 5 is padded to "2:05".
                    m_pGameEndCountdownText.text = string.Empty
                        + (int)(SingletonComponent<Match>.Instance.m_fGameOverCountdown / 60)
                        + ":" + (SingletonComponent<Match>.Instance.m_fGameOverCountdown % 60 < 10 ? "0" : string.Empty) + (int)SingletonComponent<Match>.Instance.m_fGameOverCountdown % 60;
                }
                // Checked once a second, so the dialog is requested again every second while the
                // connection or the room is lost.
                if (!PhotonNetwork.connected || !PhotonNetwork.inRoom)
                {
                    UISceneManager.Instance.ShowDialog(Translation.BreakConnect);
                }
            }
            // Skill descriptions, spores and cooldowns refresh every 0.1 seconds.
            if (m_fTenthOfSecond > 0)
            {
                m_fTenthOfSecond -= Time.deltaTime;
            }
            else
            {
                m_fTenthOfSecond = 0.1f;
                // A press time of -1 means the skill is not held. Holding it for more than one
                // second shows its description, and releasing it (back to -1) hides it.
                if (SingletonComponent<Match>.Instance.m_pPlayer.m_fSkillAPressTime != -1 && Time.time - SingletonComponent<Match>.Instance.m_pPlayer.m_fSkillAPressTime > 1)
                {
                    m_pSkillADescriptionText.transform.parent.gameObject.SetActive(true);
                    m_pSkillADescriptionText.text = Translation.ConvertLanguage(SingletonComponent<Match>.Instance.m_pPlayer.m_pInitialData.m_sSkillADescription);
                }
                else if (SingletonComponent<Match>.Instance.m_pPlayer.m_fSkillAPressTime == -1)
                {
                    m_pSkillADescriptionText.transform.parent.gameObject.SetActive(false);
                }

                if (SingletonComponent<Match>.Instance.m_pPlayer.m_fSkillBPressTime != -1 && Time.time - SingletonComponent<Match>.Instance.m_pPlayer.m_fSkillBPressTime > 1)
                {
                    m_pSkillBDescriptionText.transform.parent.gameObject.SetActive(true);
                    m_pSkillBDescriptionText.text = Translation.ConvertLanguage(SingletonComponent<Match>.Instance.m_pPlayer.m_pInitialData.m_sSkillBDescription);
                }
                else if (SingletonComponent<Match>.Instance.m_pPlayer.m_fSkillBPressTime == -1)
                {
                    m_pSkillBDescriptionText.transform.parent.gameObject.SetActive(false);
                }

                if (SingletonComponent<Match>.Instance.m_pPlayer.m_fSkillCPressTime != -1 && Time.time - SingletonComponent<Match>.Instance.m_pPlayer.m_fSkillCPressTime > 1)
                {
                    m_pSkillCDescriptionText.transform.parent.gameObject.SetActive(true);
                    m_pSkillCDescriptionText.text = Translation.ConvertLanguage(SingletonComponent<Match>.Instance.m_pPlayer.m_pInitialData.m_sSkillCDescription);
                }
                else if (SingletonComponent<Match>.Instance.m_pPlayer.m_fSkillCPressTime == -1)
                {
                    m_pSkillCDescriptionText.transform.parent.gameObject.SetActive(false);
                }
                // Spore count is shown as a plain integer, and the grow icon dims when it is zero.
                m_pSporeCountText.text = SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.Spore + string.Empty;

                if (SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.Spore == 0)
                {
                    m_pGrowImage.color = m_pSkillInactiveColor;
                }
                else
                {
                    m_pGrowImage.color = m_pSkillColor;
                }
                if (SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.m_fSkillATimeCD > 0)
                {
                    m_pSkillAImage.color = m_pSkillInactiveColor;
                    // A cooldown shows as its whole seconds, e.g. 3.7 shows 3. Values above 1000
                    // dim the icon but show no number.
                    m_pSkillAText.text = SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.m_fSkillATimeCD > 1000 ? string.Empty : (int)SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.m_fSkillATimeCD + string.Empty;
                }
                else
                {
                    m_pSkillAImage.color = m_pSkillColor;
                    m_pSkillAText.text = string.Empty;
                }
                if (SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.m_fSkillBTimeCD > 0)
                {
                    m_pSkillBImage.color = m_pSkillInactiveColor;
                    m_pSkillBText.text = SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.m_fSkillBTimeCD > 1000 ? string.Empty : (int)SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.m_fSkillBTimeCD + string.Empty;
                }
                else
                {
                    m_pSkillBImage.color = m_pSkillColor;
                    m_pSkillBText.text = string.Empty;
                }
                if (SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.m_fSkillCTimeCD > 0)
                {
                    m_pSkillCImage.color = m_pSkillInactiveColor;
                    m_pSkillCText.text = SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.m_fSkillCTimeCD > 1000 ? string.Empty : (int)SingletonComponent<Match>.Instance.m_pPlayer.m_pCurrentData.m_fSkillCTimeCD + string.Empty;
                }
                else
                {
                    m_pSkillCImage.color = m_pSkillColor;
                    m_pSkillCText.text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// 按键输入 - 测试用
    /// </summary>
    private void OnInput()
    {
        if (Input.GetKeyDown(KeyCode.J))
        {
            m_pETCJoyButtonA.onTouchStart.Invoke();
            return;
        }

        if (Input.GetKeyDown(KeyCode.I))
        {
            m_pETCJoyButtonB.onTouchStart.Invoke();
            return;
        }

        if (Input.GetKeyDown(KeyCode.O))
        {
            m_pETCJoyButtonC.onTouchStart.Invoke();
            return;
        }

        if (Input.GetKeyUp(KeyCode.K))
        {
            m_pETCButton.onDown.Invoke();
            return;
        }

        if (Input.GetKeyUp(KeyCode.J))
        {
            m_pETCJoyButtonA.onTouchUp.Invoke();
            return;
        }

        if (Input.GetKeyUp(KeyCode.I))
        {
            m_pETCJoyButtonB.onTouchUp.Invoke();
            return;
        }

        if (Input.GetKeyUp(KeyCode.O))
        {
            m_pETCJoyButtonC.onTouchUp.Invoke();
            return;
        }
    }
    /// <summary>
    /// 测试模式
    /// </summary>
    public void OnStartImmediateButton()
    {
        // Setting the start countdown to 3 seconds makes the match begin shortly; the button
        // holding it is hidden in Start.
        RTManager.Instance.m_fGameStartCoundown = 3f;
    }

    /// <summary>
    /// 设置积分
    /// </summary>
    /// <param name="eTeam">对应队伍</param>
    /// <param name="iScore">分数</param>
    public void SetScore(ETeam eTeam, float iScore)
    {
        // Scores are split by whether the team matches the local player's team, not by a fixed
        // team. Each bar's fill is the accumulated score divided by GameConst.WinScoreCount; e.g.
        // 50 out of 100 gives 0.5.
        if (eTeam == SingletonComponent<Match>.Instance.m_pPlayer.m_eTeam)
        {
            m_fMateScore += iScore;
            float fScore = m_fMateScore / GameConst.WinScoreCount;
            if (fScore >= GameConst.WinScoreCount)
            {
                fScore = GameConst.WinScoreCount;
            }
            m_pMateScoreBarImage.fillAmount = fScore;
        }
        else
        {
            m_fRivalScore += iScore;
            float fScore = m_fRivalScore / GameConst.WinScoreCount;
            if (fScore >= GameConst.WinScoreCount)
            {
                fScore = GameConst.WinScoreCount;
            }
            m_pRivalScoreBarImage.fillAmount = fScore;
        }
    }

    /// <summary>
    /// 输入监听
    /// </summary>
    public void SetInPutListener()
    {
        // Joystick move and move-end go straight to the player's OnMove and Stop, and the cast
        // button goes to OnGrow.
        m_pETCJoystick.onMove.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnMove);
        m_pETCJoystick.onMoveEnd.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.Stop);
        m_pETCButton.onDown.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnGrow);

        m_pETCJoyButtonA.onTouchStart.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnTouchStartA);
        m_pETCJoyButtonB.onTouchStart.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnTouchStartB);
        m_pETCJoyButtonC.onTouchStart.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnTouchStartC);

        m_pETCJoyButtonA.onTouchUp.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnTouchUpA);
        m_pETCJoyButtonB.onTouchUp.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnTouchUpB);
        m_pETCJoyButtonC.onTouchUp.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnTouchUpC);

        // Dragging a skill joystick reports its direction to the player through OnMoveA, OnMoveB
        // and OnMoveC.
        m_pETCJoyButtonA.onMove.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnMoveA);
        m_pETCJoyButtonB.onMove.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnMoveB);
        m_pETCJoyButtonC.onMove.AddListener(SingletonComponent<Match>.Instance.m_pPlayer.OnMoveC);
    }

    /// <summary>
    /// 展示对局结算
    /// </summary>
    public void ShowMatchSettleForSeconds()
    {
        StartCoroutine(MatchSettle());
    }
    /// <summary>
    /// Waits 0.3 seconds of scaled time before opening the match settle panel.
    /// </summary>
    private IEnumerator MatchSettle()
    {
        yield return new WaitForSeconds(0.3f);
        UISceneManager.Instance.ShowSignalSurface(UIType.MatchSettlePanel);
    }

    /// <summary>
    /// 返回大厅
    /// </summary>
    public void BackToLobbyForSeconds()
    {
        StartCoroutine(BackToLobby());
    }
    /// <summary>
    /// 返回大厅
    /// </summary>
    public IEnumerator BackToLobby()
    {
        // Loads the scene at build index 1 asynchronously, and the coroutine ends when loading
        // finishes.
        AsyncOperation async = SceneManager.LoadSceneAsync(1);
        yield return async;
    }

    /// <summary>
    /// Reused each frame for keyboard axes, so no new vector is created per frame.
    /// </summary>
    private Vector2 vAxis = Vector2.zero;

    /// <summary>
    /// Counts down to the next mask text refresh; starts at 0.6 so the first refresh comes after
    /// that delay.
    /// </summary>
    private float m_fIsLoadingTime = 0.6f;

    private float m_fTenthOfSecond = 0.1f;

    private float m_fOneSecond = 1f;
}
