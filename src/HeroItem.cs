/*
 * Shows one purchasable hero as a row of the hero scroll list and handles its buy-or-select
 * button. HeroPanel's scroller calls SetInfo whenever it shows or reuses the cell. SetInfo fills
 * the name, description, price, in-use badge and three skill rows from the species' initial data
 * and the player's owned set. The button is renamed to the species so that OnClick can recover
 * which hero was pressed. A click either marks an owned hero as in use and reloads the whole list,
 * or opens a purchase dialog whose confirm callback spends coins and records ownership.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class HeroItem : EnhancedScrollerCellView, IBeginDragHandler, IEndDragHandler
{
    /// <summary>
    /// Pairs the text and icon of one skill row so that SetInfo can fill them by index.
    /// </summary>
    public struct HeroDescription
    {
        public Text m_pText;
        public Image m_pImage;
    }

    // 主面板
    private HeroPanel m_pHeroPanel;
    // RawImage
    [HideInInspector]
    public RawImage m_pRawImage;
    // 角色名称
    public Text m_pHeroNameText;
    // 角色特性描述
    public Text m_pHeroDescriptionText;
    // 价格
    public Text m_pPriceText;
    // 购买或选择按钮
    public Button m_pBuyOrUseButton;
    // 购买或选择按钮文本
    public Text m_pBuyOrUseText;
    // 特性描述父级
    public Transform m_pSkillDescriptionGroup;
    // 特性描述列表
    public List<HeroDescription> m_pSkillDescriptionGroupList = new List<HeroDescription>();
    // 使用中物体
    public GameObject m_pInUse;
    // 金币物体
    public GameObject m_pCoin;
    // 使用中文本
    public Text m_pInUseText;

    // 是否拖拽
    private bool _isDragging;

    /// <summary>
    /// Collects one entry per child of the skill group, taking the first Text and first Image found
    /// in that child or below it. List order follows child order, and SetInfo writes only the first
    /// three entries.
    /// </summary>
    private void Awake()
    {
        // 初始化特性列表
        for (int i = 0; i < m_pSkillDescriptionGroup.childCount; i++)
        {
            HeroDescription pHeroDescription = new HeroDescription
            {
                m_pText = m_pSkillDescriptionGroup.GetChild(i).GetComponentInChildren<Text>(),
                m_pImage = m_pSkillDescriptionGroup.GetChild(i).GetComponentInChildren<Image>()
            };
            m_pSkillDescriptionGroupList.Add(pHeroDescription);
        }

        m_pInUseText.text = Translation.InUse;
    }

    private void Update()
    {
    }

    // 拖拽结束回调
    public void OnEndDrag(PointerEventData eventData)
    {
        _isDragging = false;
    }

    // 拖拽开始回调
    public void OnBeginDrag(PointerEventData eventData)
    {
        _isDragging = true;
    }

    // 点击回调
    public void OnClick(GameObject gameObject)
    {
        SingletonComponent<UISceneManager>.Instance.PlayAudio(ESoundType.ButtonClick);

        // SetInfo renamed the button to the species name, so parsing the name back gives the
        // species. A name that is not a member of the enum makes Enum.Parse throw.
        ESpeciesType eSpeciesType = (ESpeciesType)System.Enum.Parse(typeof(ESpeciesType), gameObject.name);
        // Ownership is keyed by the enum's string form, so the hash set must always be written
        // with ToString() as on the purchase path below. A price of zero counts as owned, as in SetInfo.
        if (Singleton<GameProtocol>.Instance.m_pGameData.m_pSpeciesInitialData[eSpeciesType].m_iPrice == 0 || Singleton<PlayerData>.Instance.m_pHoldingHeroHashSet.Contains(eSpeciesType.ToString()))
        {
            m_pBuyOrUseButton.gameObject.SetActive(false);
            m_pInUse.SetActive(true);
            Singleton<PlayerData>.Instance.InUseSpeciesType = eSpeciesType;

            // Only this cell is changed directly. Reloading the scroller reruns SetInfo on every
            // visible cell, so the previously equipped hero gets its Select button back and loses
            // its badge.
            m_pHeroPanel.m_pScrollView.ReloadData();
            m_pHeroPanel.m_pContainerRectTransform.anchoredPosition = new Vector2(0, m_pHeroPanel.m_pContainerRectTransform.anchoredPosition.y + 1);
        }
        else
        {
            InitialData pInitialData = Singleton<GameProtocol>.Instance.m_pGameData.m_pSpeciesInitialData[eSpeciesType];
            // Coins are checked before the dialog opens, and the deduction happens only if the
            // player confirms.
            if (Singleton<PlayerData>.Instance.Coin >= pInitialData.m_iPrice)
            {
                // The first callback runs on confirm and the second on cancel, and both close the
                // dialog themselves.
                SingletonComponent<UISceneManager>.Instance.ShowDialog(string.Format(Translation.BuyHeroWarning, Translation.ConvertLanguage(pInitialData.m_sName)), () =>
                {
                    Singleton<PlayerData>.Instance.Coin -= pInitialData.m_iPrice;
                    Singleton<PlayerData>.Instance.m_pHoldingHeroHashSet.Add(eSpeciesType.ToString());
                    Singleton<PlayerData>.Instance.SendPlayerData();
                    // Only this cell's labels change after buying. The price and coin icon
                    // disappear and the button reads Select, so the next click takes the owned
                    // branch and equips the hero.
                    m_pPriceText.text = string.Empty;
                    m_pBuyOrUseText.text = Translation.Select;
                    SingletonComponent<UISceneManager>.Instance.ShowFlowText(Translation.BuySuccess, false);
                    SingletonComponent<UISceneManager>.Instance.HideDialog();
                    m_pCoin.SetActive(false);
                }, () =>
                {
                    SingletonComponent<UISceneManager>.Instance.HideDialog();
                });
            }
            else
            {
                SingletonComponent<UISceneManager>.Instance.ShowFlowText(Translation.CoinNotEnough, false);
            }
        }
    }

    // 设置信息
    public void SetInfo(RenderTexture pRenderTexture, ESpeciesType eSpeciesType, HeroPanel pHeroPanel)
    {
        // 空判断
        if (m_pRawImage == null)
        {
            // The field is hidden from the inspector, so it is found among the children the first
            // time the cell is filled and reused afterwards.
            m_pRawImage = GetComponentInChildren<RawImage>();
        }

        m_pHeroPanel = pHeroPanel;
        m_pRawImage.texture = pRenderTexture;
        gameObject.SetActive(true);
        if ((Singleton<PlayerData>.Instance.InUseSpeciesType == eSpeciesType))
        {
            m_pInUse.SetActive(true);
        }
        else
        {
            m_pInUse.SetActive(false);
        }

        InitialData pInitialData = Singleton<GameProtocol>.Instance.m_pGameData.m_pSpeciesInitialData[eSpeciesType];
        m_pHeroNameText.text = Translation.ConvertLanguage(pInitialData.m_sName);
        m_pHeroDescriptionText.text = Translation.ConvertLanguage(pInitialData.m_sFeatureDescription);
        m_pBuyOrUseButton.name = eSpeciesType.ToString();
        // There are three button states. Owned and in use hides the button, owned but not in use
        // shows Select, and not owned shows Buy with the price. For example, a price of 500 gives
        // 500 followed by two spaces and the coin label.
        if (pInitialData.m_iPrice == 0 || Singleton<PlayerData>.Instance.m_pHoldingHeroHashSet.Contains(eSpeciesType.ToString()))
        {
            m_pCoin.SetActive(false);
            m_pPriceText.text = string.Empty;
            if (eSpeciesType == Singleton<PlayerData>.Instance.InUseSpeciesType)
            {
                m_pBuyOrUseButton.gameObject.SetActive(false);
            }
            else
            {
                m_pBuyOrUseText.text = Translation.Select;
                m_pBuyOrUseButton.gameObject.SetActive(true);
            }
        }
        else
        {
            m_pCoin.SetActive(true);
            m_pBuyOrUseText.text = Translation.Buy;
            m_pPriceText.text = pInitialData.m_iPrice + "  " + Translation.Coin;
            m_pBuyOrUseButton.gameObject.SetActive(true);
        }

        // Entries 0, 1 and 2 take the first, second and third skill's description and icon. The
        // icon lookup throws if HeroPanel.Awake did not load that skill, and any further entries
        // keep their old content.
        for (int i = 0; i < m_pSkillDescriptionGroupList.Count; i++)
        {
            if (i == 0)
            {
                m_pSkillDescriptionGroupList[i].m_pText.text = Translation.ConvertLanguage(pInitialData.m_sSkillADescription);
                m_pSkillDescriptionGroupList[i].m_pImage.sprite = pHeroPanel.m_pSpeciesImageList[pInitialData.m_eFirstSkill];
            }
            else if (i == 1)
            {
                m_pSkillDescriptionGroupList[i].m_pText.text = Translation.ConvertLanguage(pInitialData.m_sSkillBDescription);
                m_pSkillDescriptionGroupList[i].m_pImage.sprite = pHeroPanel.m_pSpeciesImageList[pInitialData.m_eSecondSkill];
            }
            else if (i == 2)
            {
                m_pSkillDescriptionGroupList[i].m_pText.text = Translation.ConvertLanguage(pInitialData.m_sSkillCDescription);
                m_pSkillDescriptionGroupList[i].m_pImage.sprite = pHeroPanel.m_pSpeciesImageList[pInitialData.m_eThirdSkill];
            }
        }
    }
}
