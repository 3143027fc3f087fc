/*
 * Drives the hero shop screen, feeding an EnhancedScroller with six hero rows that each show a
 * render of a lobby hero model through its own camera. Awake prepares the row prefab, creates one
 * camera under each hero's lobby model and builds the skill icon dictionary that HeroItem.SetInfo
 * reads. EnablePanel moves the lobby models apart along x and turns off the lobby animator, and
 * OnClose puts the models and animator back. The first Update finds the scroll container and loads
 * the rows. After that, the scroller calls back through the delegate methods for row count, height
 * and cell content.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class HeroPanel : UIBase, IEnhancedScrollerDelegate
{
    // 相机列表
    private List<HeroItemCamera> m_pHeroCameraList = new List<HeroItemCamera>();
    // 英雄列表
	[HideInInspector]
    public List<ESpeciesType> m_pHeroItemList = new List<ESpeciesType>();
    // 英雄预设
    public HeroItem m_pHeroItemPrefab;
    // 滚动
    public EnhancedScroller m_pScrollView;
    // 子对象
    public RectTransform m_pContainerRectTransform;
    // 显示高度
    private float _preferredHeight;
    // 初始化完成
    private bool m_bInit;
    // 临时向量
    public Vector2 m_vTempVector2 = Vector2.zero;
    public Vector3 m_vTempVector3 = Vector3.zero;
    // 特性图片
    public Dictionary<ESkill, Sprite> m_pSpeciesImageList = new Dictionary<ESkill, Sprite>();

    public Text m_pCoinText;
    public Text m_pHeroText;

    private void Awake()
    {
        m_pHeroText.text = Translation.Hero;
        // 添加英雄预设
        m_pHeroItemPrefab.transform.parent = m_pScrollView.transform;
        m_pHeroItemPrefab.gameObject.SetActive(false);
        m_pScrollView.Delegate = this;
        // Every row takes this height, read from the prefab's LayoutElement minimum height.
        _preferredHeight = m_pHeroItemPrefab.GetComponent<LayoutElement>().minHeight;

        // 生成相机
        ESpeciesType pESpeciesType = ESpeciesType.BrownBear;
        // Each block creates one camera under one species' lobby model, with the same local pose,
        // so every portrait gets the same framing. The lobby dictionary must hold that species or
        // the indexer throws. The order of the blocks is the order of the rows, because
        // GetCellView indexes this list by dataIndex.
        GameObject pHeroItemCameraPrefab = ResourcesManager.Load<GameObject>("UI/HeroItemCamera");
        HeroItemCamera pHeroItemCamera = Object.Instantiate(pHeroItemCameraPrefab, Vector3.zero, Quaternion.identity, SingletonComponent<LobbyPanel>.Instance.m_pUILifeObjectDict[pESpeciesType].m_pTransform).GetComponent<HeroItemCamera>();
        pHeroItemCamera.transform.localRotation = Quaternion.Euler(33, 178, 0);
        pHeroItemCamera.transform.localPosition = new Vector3(0, 2.88f, 1.88f);
        pHeroItemCamera.m_eSpeciesType = pESpeciesType;
        m_pHeroCameraList.Add(pHeroItemCamera);

        pESpeciesType = ESpeciesType.CrabMan;
        pHeroItemCameraPrefab = ResourcesManager.Load<GameObject>("UI/HeroItemCamera");
        pHeroItemCamera = Object.Instantiate(pHeroItemCameraPrefab, Vector3.zero, Quaternion.identity, SingletonComponent<LobbyPanel>.Instance.m_pUILifeObjectDict[pESpeciesType].m_pTransform).GetComponent<HeroItemCamera>();
        pHeroItemCamera.transform.localRotation = Quaternion.Euler(33, 178, 0);
        pHeroItemCamera.transform.localPosition = new Vector3(0, 2.88f, 1.88f);
        pHeroItemCamera.m_eSpeciesType = pESpeciesType;
        m_pHeroCameraList.Add(pHeroItemCamera);

        pESpeciesType = ESpeciesType.Fanner;
        pHeroItemCameraPrefab = ResourcesManager.Load<GameObject>("UI/HeroItemCamera");
        pHeroItemCamera = Object.Instantiate(pHeroItemCameraPrefab, Vector3.zero, Quaternion.identity, SingletonComponent<LobbyPanel>.Instance.m_pUILifeObjectDict[pESpeciesType].m_pTransform).GetComponent<HeroItemCamera>();
        pHeroItemCamera.transform.localRotation = Quaternion.Euler(33, 178, 0);
        pHeroItemCamera.transform.localPosition = new Vector3(0, 2.88f, 1.88f);
        pHeroItemCamera.m_eSpeciesType = pESpeciesType;
        m_pHeroCameraList.Add(pHeroItemCamera);

        pESpeciesType = ESpeciesType.SneakerDinosaurs;
        pHeroItemCameraPrefab = ResourcesManager.Load<GameObject>("UI/HeroItemCamera");
        pHeroItemCamera = Object.Instantiate(pHeroItemCameraPrefab, Vector3.zero, Quaternion.identity, SingletonComponent<LobbyPanel>.Instance.m_pUILifeObjectDict[pESpeciesType].m_pTransform).GetComponent<HeroItemCamera>();
        pHeroItemCamera.transform.localRotation = Quaternion.Euler(33, 178, 0);
        pHeroItemCamera.transform.localPosition = new Vector3(0, 2.88f, 1.88f);
        pHeroItemCamera.m_eSpeciesType = pESpeciesType;
        m_pHeroCameraList.Add(pHeroItemCamera);

        pESpeciesType = ESpeciesType.ToyBricks;
        pHeroItemCameraPrefab = ResourcesManager.Load<GameObject>("UI/HeroItemCamera");
        pHeroItemCamera = Object.Instantiate(pHeroItemCameraPrefab, Vector3.zero, Quaternion.identity, SingletonComponent<LobbyPanel>.Instance.m_pUILifeObjectDict[pESpeciesType].m_pTransform).GetComponent<HeroItemCamera>();
        pHeroItemCamera.transform.localRotation = Quaternion.Euler(33, 178, 0);
        pHeroItemCamera.transform.localPosition = new Vector3(0, 2.88f, 1.88f);
        pHeroItemCamera.m_eSpeciesType = pESpeciesType;
        m_pHeroCameraList.Add(pHeroItemCamera);

        pESpeciesType = ESpeciesType.Witch;
        pHeroItemCameraPrefab = ResourcesManager.Load<GameObject>("UI/HeroItemCamera");
        pHeroItemCamera = Object.Instantiate(pHeroItemCameraPrefab, Vector3.zero, Quaternion.identity, SingletonComponent<LobbyPanel>.Instance.m_pUILifeObjectDict[pESpeciesType].m_pTransform).GetComponent<HeroItemCamera>();
        pHeroItemCamera.transform.localRotation = Quaternion.Euler(33, 178, 0);
        pHeroItemCamera.transform.localPosition = new Vector3(0, 2.88f, 1.88f);
        pHeroItemCamera.m_eSpeciesType = pESpeciesType;
        m_pHeroCameraList.Add(pHeroItemCamera);

        // 初始化图片
        foreach (ESpeciesType eSpeciesType in System.Enum.GetValues(typeof(ESpeciesType)))
        {
            // Null and Count are skipped. Every other species must have initial data and three
            // skill textures.
            if (eSpeciesType == ESpeciesType.Null || eSpeciesType == ESpeciesType.Count)
            {
                continue;
            }

            InitialData pInitialData = Singleton<GameConst>.Instance.GetInitialData(eSpeciesType, null);

            // Each texture is loaded from UI/ plus the skill's enum name and wrapped in a
            // full-size sprite pivoted at its centre. Dictionary.Add throws on a repeated key, so
            // no skill may appear twice across the species.
            Texture2D pTexture2D = ResourcesManager.Load<Texture2D>("UI/" + pInitialData.m_eFirstSkill);
            m_pSpeciesImageList.Add(pInitialData.m_eFirstSkill, Sprite.Create(pTexture2D, new Rect(0, 0, pTexture2D.width, pTexture2D.height), new Vector2(0.5f, 0.5f)));

            pTexture2D = ResourcesManager.Load<Texture2D>("UI/" + pInitialData.m_eSecondSkill);
            m_pSpeciesImageList.Add(pInitialData.m_eSecondSkill, Sprite.Create(pTexture2D, new Rect(0, 0, pTexture2D.width, pTexture2D.height), new Vector2(0.5f, 0.5f)));

            pTexture2D = ResourcesManager.Load<Texture2D>("UI/" + pInitialData.m_eThirdSkill);
            m_pSpeciesImageList.Add(pInitialData.m_eThirdSkill, Sprite.Create(pTexture2D, new Rect(0, 0, pTexture2D.width, pTexture2D.height), new Vector2(0.5f, 0.5f)));
        }
    }

    // 初始化
    public override void EnablePanel()
    {
        base.EnablePanel();
        int iIndex = 0;
        // Models are spread 10 units apart along world x in dictionary order, so the first entry
        // sits at x = 0 and the third at x = 20. Each child camera keeps the same local offset
        // from its own model.
        foreach (KeyValuePair<ESpeciesType, UILifeObject> pair in SingletonComponent<LobbyPanel>.Instance.m_pUILifeObjectDict)
        {
            m_vTempVector3.x = 10 * iIndex;
            m_vTempVector3.y = 0;
            m_vTempVector3.z = 0;
            pair.Value.m_pTransform.position = m_vTempVector3;
            // CrabMan and Fanner get their locomotion blend set to 0 while this panel is open, and
            // OnClose sets it back to 1.
            if (pair.Key == ESpeciesType.CrabMan)
            {
                pair.Value.m_pAnimator.SetFloat(EBlendState.BlendLocomotion.ToString(), 0);
            }
            else if (pair.Key == ESpeciesType.Fanner)
            {
                pair.Value.m_pAnimator.SetFloat(EBlendState.BlendLocomotion.ToString(), 0);
            }
            iIndex++;
        }
        // The lobby animator stays off while this panel is open, and OnClose turns it back on.
        SingletonComponent<LobbyPanel>.Instance.m_pLobbyAnimator.enabled = false;
    }

    public override void OnClose()
    {
        base.OnClose();

        foreach (KeyValuePair<ESpeciesType, UILifeObject> pair in SingletonComponent<LobbyPanel>.Instance.m_pUILifeObjectDict)
        {
            // CrabMan and Fanner go back to local zero under their parent, while every other model
            // returns to the world position stored in its m_vPos.
            if (pair.Key == ESpeciesType.CrabMan)
            {
                pair.Value.m_pAnimator.SetFloat(EBlendState.BlendLocomotion.ToString(), 1);
                pair.Value.m_pTransform.localPosition = Vector3.zero;
            }
            else if (pair.Key == ESpeciesType.Fanner)
            {
                pair.Value.m_pAnimator.SetFloat(EBlendState.BlendLocomotion.ToString(), 1);
                pair.Value.m_pTransform.localPosition = Vector3.zero;
            }
            else
            {
                pair.Value.m_pTransform.position = pair.Value.m_vPos;
            }
        }

        // Only the animator step is guarded against a missing lobby or animator. The loop above
        // reads the lobby dictionary directly.
        if (SingletonComponent<LobbyPanel>.Instance != null && SingletonComponent<LobbyPanel>.Instance.m_pLobbyAnimator != null)
        {
            SingletonComponent<LobbyPanel>.Instance.m_pLobbyAnimator.enabled = true;
        }
    }

    private void Update()
    {
        // The coin label is rewritten every frame, so a purchase made in HeroItem shows here
        // without a direct call.
        m_pCoinText.text = Singleton<PlayerData>.Instance.Coin + string.Empty;
        // Loading waits for the first Update. The container reference is replaced by the Container
        // child found here, and HeroItem.OnClick moves it after each equip.
        if (!m_bInit)
        {
            m_bInit = true;
            m_pContainerRectTransform = m_pScrollView.transform.Find("Container").GetComponent<RectTransform>();
            m_pScrollView.ReloadData();
        }
    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        // This count must match the six cameras built in Awake, because GetCellView indexes that
        // list with dataIndex from 0 to 5.
        return 6;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return _preferredHeight;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        // The scroller hands back either a recycled or a new instance of the prefab, so SetInfo
        // must overwrite everything a previous hero may have set.
        HeroItem pCellView = scroller.GetCellView(m_pHeroItemPrefab) as HeroItem;
        pCellView.SetInfo(m_pHeroCameraList[dataIndex].m_pRenderTexture, m_pHeroCameraList[dataIndex].m_eSpeciesType, this);
        return pCellView;
    }
}
