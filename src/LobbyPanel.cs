/*
 * Drives the lobby screen. Start builds a 3D scene of display characters and props, Update
 * refreshes the coin and ladder labels and runs the matchmaking timers, and StartMatch begins a
 * Photon room search. While a search is running, which is marked only by m_pIsMatchingText being
 * active, the panel buttons ignore clicks. During that time Update counts down both the 30-second
 * match timeout and the 0.6-second dot animation. A timeout or a lost connection restores the
 * match button and hides the indicator.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LobbyPanel : SingletonComponent<LobbyPanel>
{
    /// <summary>
    /// Display handles for each lobby character, keyed by species and filled once in Start.
    /// Dictionary.Add throws on a repeated key, so each species block below must use a distinct
    /// species.
    /// </summary>
    public Dictionary<ESpeciesType, UILifeObject> m_pUILifeObjectDict = new Dictionary<ESpeciesType, UILifeObject>();

    /// <summary>
    /// Seconds until the next tick of the "Matching" dot animation and connection check. It counts
    /// down in Update and is reset to 0.6 at each tick.
    /// </summary>
    private float m_fIsMatchingTime = 0.6f;
    /// <summary>
    /// Remaining matchmaking time in seconds, set to 30 by StartMatch. When it reaches zero or
    /// below while the indicator is visible, Update abandons the search.
    /// </summary>
    private float m_fMatchingTime = 0;
    /// <summary>
    /// Only reset to None in StartMatch, together with the public m_eJoinTypeTemp. Being static,
    /// both keep their values across panel instances.
    /// </summary>
    private static EJoinType m_eJoinType = EJoinType.None;

    public static EJoinType m_eJoinTypeTemp = EJoinType.None;

    public Transform m_pLobbyAnimationTransform;
    public Animator m_pLobbyAnimator;
    public Animator m_pGuideButtonAnimator;
    public Button m_pMatchButton;
    Animator m_pMatchButtonAnim;
    public Text m_pIsMatchingText;
    public Text m_pCoinText;
    public Text m_pLadderIntegralText;
    public Text m_pStartMatchText;

	// Use this for initialization
	void Start()
    {
        // Cached once because Update and StartMatch switch the button's Enable and Disable states
        // repeatedly.
        m_pMatchButtonAnim=m_pMatchButton.GetComponent<Animator>();

        //判断是否开启静音
        bool bIsMute = string.IsNullOrEmpty(PlayerPrefs.GetString("Mute"));
        // Audio stays on only when no "Mute" preference string is stored. Any non-empty value
        // switches off both the main camera's and the UI root's AudioSource.
        Camera.main.gameObject.GetComponent<AudioSource>().enabled = bIsMute;
        SingletonComponent<UISceneManager>.Instance.GetUIRoot().GetComponent<AudioSource>().enabled = bIsMute;

        //------------------棕熊-----------------
        ESpeciesType eId = ESpeciesType.BrownBear;
        // Spawned at a fixed world pose with no parent, unlike the crab and farmer, which are
        // placed under lobby animation children.
        GameObject pObj = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Charactor/" + eId), new Vector3(-0.96f, 0, 1), Quaternion.Euler(0, 138f, 0));
        LifeObject pLifeObject = pObj.GetComponent<LifeObject>();
        UILifeObject pUILifeObject;
        // UILifeObject is filled field by field without construction, so it is a struct. Each Add
        // stores a copy, which lets one variable be reused for every species.
        pUILifeObject.m_pTransform = pLifeObject.transform;
        pUILifeObject.m_vPos = pLifeObject.transform.position;
        pUILifeObject.m_pAnimator = pLifeObject.m_pAnim;
        m_pUILifeObjectDict.Add(eId, pUILifeObject);
        // Only the model and its animator are kept. The behaviour tree, nav agent and LifeObject
        // component are removed so the figure serves purely as a lobby display.
        Destroy(pLifeObject.m_pBehaviourTree);
        Destroy(pLifeObject.m_pNavMeshAgent);
        Destroy(pLifeObject);

        //------------------螃蟹-----------------
        Transform pParent1 = m_pLobbyAnimationTransform.Find("CrabMan");
        Transform pParent2 = m_pLobbyAnimationTransform.Find("Fanner");
        eId = ESpeciesType.CrabMan;
        pObj = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Charactor/" + eId), new Vector3(2.48f, 0, 4.8f), Quaternion.Euler(0, -254.9f, 0), pParent1);
        pLifeObject = pObj.GetComponent<LifeObject>();
        // The locomotion blend parameter is set to 1 for the two parented figures only; the other
        // figures keep their prefab default.
        pLifeObject.m_pAnim.SetFloat(EBlendState.BlendLocomotion.ToString(), 1.0f);
        // This overrides the spawn position passed to Instantiate. Zeroing the local position puts
        // the figure exactly on its parent, so m_vPos records the parent's world position.
        pLifeObject.transform.localPosition = Vector3.zero;
        pUILifeObject.m_pTransform = pLifeObject.transform;
        pUILifeObject.m_vPos = pLifeObject.transform.position;
        pUILifeObject.m_pAnimator = pLifeObject.m_pAnim;
        m_pUILifeObjectDict.Add(eId, pUILifeObject);
        Destroy(pLifeObject.m_pBehaviourTree);
        Destroy(pLifeObject.m_pNavMeshAgent);
        Destroy(pLifeObject);

        //------------------农夫-----------------
        eId = ESpeciesType.Fanner;
        pObj = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Charactor/" + eId), new Vector3(-0.76f, 0, 5.93f), Quaternion.Euler(0, 97f, 0), pParent2);
        pLifeObject = pObj.GetComponent<LifeObject>();
        pLifeObject.m_pAnim.SetFloat(EBlendState.BlendLocomotion.ToString(), 1.0f);
        pLifeObject.transform.localPosition = Vector3.zero;
        pUILifeObject.m_pTransform = pLifeObject.transform;
        pUILifeObject.m_vPos = pLifeObject.transform.position;
        pUILifeObject.m_pAnimator = pLifeObject.m_pAnim;
        m_pUILifeObjectDict.Add(eId, pUILifeObject);
        Destroy(pLifeObject.m_pBehaviourTree);
        Destroy(pLifeObject.m_pNavMeshAgent);
        Destroy(pLifeObject);

        //------------------飞毛腿-----------------
        eId = ESpeciesType.SneakerDinosaurs;
        pObj = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Charactor/" + eId), new Vector3(-0.99f, 0, -0.17f), Quaternion.Euler(0, 47.659f, 0));
        pLifeObject = pObj.GetComponent<LifeObject>();
        pUILifeObject.m_pTransform = pLifeObject.transform;
        pUILifeObject.m_vPos = pLifeObject.transform.position;
        pUILifeObject.m_pAnimator = pLifeObject.m_pAnim;
        m_pUILifeObjectDict.Add(eId, pUILifeObject);
        Destroy(pLifeObject.m_pBehaviourTree);
        Destroy(pLifeObject.m_pNavMeshAgent);
        Destroy(pLifeObject);

        //------------------积木人-----------------
        eId = ESpeciesType.ToyBricks;
        pObj = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Charactor/" + eId), new Vector3(1.29f, 0, 0.9f), Quaternion.Euler(0, -143.98f, 0));
        pLifeObject = pObj.GetComponent<LifeObject>();
        pUILifeObject.m_pTransform = pLifeObject.transform;
        pUILifeObject.m_vPos = pLifeObject.transform.position;
        pUILifeObject.m_pAnimator = pLifeObject.m_pAnim;
        m_pUILifeObjectDict.Add(eId, pUILifeObject);
        Destroy(pLifeObject.m_pBehaviourTree);
        Destroy(pLifeObject.m_pNavMeshAgent);
        Destroy(pLifeObject);

        //------------------女巫-----------------
        eId = ESpeciesType.Witch;
        pObj = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Charactor/" + eId), new Vector3(0.97f, 0f, -0.1f), Quaternion.Euler(0f, 333.331f, 0f));
        pLifeObject = pObj.GetComponent<LifeObject>();
        pUILifeObject.m_pTransform = pLifeObject.transform;
        pUILifeObject.m_vPos = pLifeObject.transform.position;
        pUILifeObject.m_pAnimator = pLifeObject.m_pAnim;
        m_pUILifeObjectDict.Add(eId, pUILifeObject);
        Destroy(pLifeObject.m_pBehaviourTree);
        Destroy(pLifeObject.m_pNavMeshAgent);
        Destroy(pLifeObject);

        //------------------------大锅------------------------
        Pot pPot = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Environment/" + "Pot"), new Vector3(0.04f, 0, 0.42f), Quaternion.Euler(0, 399.79f, 0)).GetComponent<Pot>();
        // Shrinks the pot to two thirds of its prefab scale; for example, a scale of 1.5 becomes
        // 1.
        pPot.transform.localScale /= 1.5f;
        // Removing the Pot and House components leaves only their visuals in the lobby.
        Destroy(pPot);

        //------------------------小屋------------------------
        House pHouse = GameObject.Instantiate(ResourcesManager.Load<GameObject>("Environment/" + "House"), new Vector3(-0.9f, 0, 5.98f), Quaternion.Euler(0, 0, 0)).GetComponent<House>();
        Destroy(pHouse);

        m_pStartMatchText.text=Translation.OnlineGame;

        // Players with a ladder integral below 350 get the guide button's "Enable" animation. At
        // 350 or more the button is left in its default state.
        if (Singleton<PlayerData>.Instance.LadderIntegral<350)
        {
            m_pGuideButtonAnimator.Play("Enable");
        }
    }
	
	// Update is called once per frame
	void Update()
    {
        // Both labels are rebuilt every frame, so coin or ladder changes made elsewhere, such as
        // by the settlement panel, appear without an explicit refresh.
        m_pCoinText.text = Singleton<PlayerData>.Instance.Coin + string.Empty;
        m_pLadderIntegralText.text = Translation.LadderIntegral + "  " + Singleton<PlayerData>.Instance.LadderIntegral;


        // The visible matching text is the only flag for an active search, and both timers below
        // run only while it is shown.
        if (m_pIsMatchingText.gameObject.activeSelf)
        {
            if (m_fMatchingTime>0)
            {
                m_fMatchingTime -= Time.deltaTime;
            }
            else
            {
                // On timeout this re-enables matching, hides the indicator, drops the Photon
                // connection and shows the server-full dialog. The visibility check above was made
                // once, so the dot-timer block below still runs in this same frame.
                m_pMatchButton.interactable = true;
                m_pMatchButtonAnim.Play(Animator.StringToHash("Enable"));
                m_pIsMatchingText.gameObject.SetActive(false);
                PhotonNetwork.Disconnect();
                SingletonComponent<UISceneManager>.Instance.ShowDialog(Translation.ServerFull);
            }

            if (m_fIsMatchingTime>0)
            {
                m_fIsMatchingTime -= Time.deltaTime;
            }
            else
            {
                m_fIsMatchingTime = 0.6f;
                // The connection is checked once per 0.6-second tick rather than every frame. On
                // loss, the indicator is hidden but m_fMatchingTime keeps its value until the next
                // StartMatch.
                if (!PhotonNetwork.connected)
                {
                    Debug.LogError(PhotonNetwork.connected + string.Empty + PhotonNetwork.insideLobby);
                    SingletonComponent<UISceneManager>.Instance.ShowDialog(Translation.BreakConnect);
                    m_pMatchButton.interactable = true;
                    m_pMatchButtonAnim.Play(Animator.StringToHash("Enable"));
                    m_pIsMatchingText.gameObject.SetActive(false);
                }
                // Cycles the suffix from "." to ".." to "..." and back to ".". Any other text,
                // including the label's initial content, becomes a single dot.
                if (m_pIsMatchingText.text == Translation.Matching + ".")
                {
                    m_pIsMatchingText.text = Translation.Matching + "..";
                }
                else if (m_pIsMatchingText.text == Translation.Matching + "..")
                {
                    m_pIsMatchingText.text = Translation.Matching + "...";
                }
                else
                {
                    m_pIsMatchingText.text = Translation.Matching + ".";
                }
            }
        }
    }

    /// <summary>
    /// Needs network reachability and a Photon lobby. If not connected, it only starts a connection
    /// (unless one is already in progress), so the player must press again once connected. If
    /// connected but outside the lobby or already in a room, the call does nothing.
    /// </summary>
    public void StartMatch()
    {
        if (RTManager.Instance.NetReachable())
        {
            if (PhotonNetwork.connected)
            {
                if (PhotonNetwork.insideLobby && !PhotonNetwork.inRoom)
                {
                    // From here the match button and all four panel buttons stay locked until
                    // Update's timeout or disconnect path restores them.
                    m_pMatchButton.interactable = false;
                    SingletonComponent<UISceneManager>.Instance.PlayAudio(ESoundType.ButtonClick);
                    m_pMatchButtonAnim.Play(Animator.StringToHash("Disable"));
                    m_pIsMatchingText.gameObject.SetActive(true);
                    m_fMatchingTime = 30f;
                    m_eJoinType = EJoinType.None;
                    m_eJoinTypeTemp = EJoinType.None;
                    bool bNoFreeRoom = true;
                    RoomInfo[] pRoomList = PhotonNetwork.GetRoomList();
                    // Joins the first listed room with a free slot; if the limit were 4, a room
                    // holding 3 is picked and one holding 4 is skipped. JoinOrCreateRoom creates
                    // the room with the same limit if it no longer exists.
                    for (int i = 0; i < pRoomList.Length; i++)
                    {
                        if (pRoomList[i].PlayerCount < GameConst.MaxRoomPlayer)
                        {
                            PhotonNetwork.JoinOrCreateRoom(pRoomList[i].Name, new RoomOptions() { MaxPlayers = GameConst.MaxRoomPlayer }, null);
                            bNoFreeRoom = false;
                            break;
                        }
                    }
                    // When the room list is empty or every room is full, joining or creating a
                    // room is left to RTManager.
                    if (bNoFreeRoom)
                    {
                        RTManager.Instance.CustomJoinOrCreateRoom();
                    }
                }
            }
            else
            {
                if (!PhotonNetwork.connecting)
                {
                    PhotonNetwork.ConnectUsingSettings(GameConst.PhotonRTVersion);
                }
            }
        }
        else
        {
            // Only logged: an unreachable network shows no dialog and changes no state.
            Debug.LogError("没网络");
        }
    }

    public void ShowHeroPanel()
    {
        // All four panel openers refuse to act while a match search is in progress, so the player
        // cannot leave the lobby mid-search.
        if (m_pIsMatchingText.gameObject.activeSelf)
        {
            return;
        }
        SingletonComponent<UISceneManager>.Instance.PlayAudio(ESoundType.ButtonClick);
        SingletonComponent<UISceneManager>.Instance.ShowSignalSurface(UIType.HeroPanel);
    }

    public void ShowShopPanel()
    {
        if (m_pIsMatchingText.gameObject.activeSelf)
        {
            return;
        }
        SingletonComponent<UISceneManager>.Instance.PlayAudio(ESoundType.ButtonClick);
        SingletonComponent<UISceneManager>.Instance.ShowSignalSurface(UIType.ShopPanel);
    }

    public void ShowSystemPanel()
    {
        if (m_pIsMatchingText.gameObject.activeSelf)
        {
            return;
        }
        SingletonComponent<UISceneManager>.Instance.PlayAudio(ESoundType.ButtonClick);
        SingletonComponent<UISceneManager>.Instance.ShowSignalSurface(UIType.SystemPanel);
    }

    public void ShowGuidePanel()
    {
        if (m_pIsMatchingText.gameObject.activeSelf)
        {
            return;
        }
        SingletonComponent<UISceneManager>.Instance.PlayAudio(ESoundType.ButtonClick);
        SingletonComponent<UISceneManager>.Instance.ShowSignalSurface(UIType.GuidePanel);
    }
}
