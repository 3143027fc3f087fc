/*
 * Shop screen. Start fills the labels, with the offer text fixed at 3000 coins, and BuyConsumable
 * passes the consumable product ID to the SDK. Update mirrors the player's coin total every frame,
 * so any change to it shows at once.
 */
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class ShopPanel : UIBase
{
    public GameObject m_pCoinType2;
    public Text m_pCoinType1Text;
    public Text m_pCoinType2Text;
    public Text m_pCoinType3Text;

    public Text m_pGotCoinText;
    public Text m_pShopText;
    public Text m_pRationalConsumptionText;

    void Start()
    {
        m_pCoinType2Text.text=Translation.Coin+" x "+3000;

        m_pShopText.text = Translation.Shop;
        m_pRationalConsumptionText.text = Translation.RationalConsumption;
    }

    public void BuyConsumable()
    {
        SingletonComponent<SDK>.Instance.BuyProductID(SDK.kProductIDConsumable);
    }

    void Update()
    {
        m_pGotCoinText.text = Singleton<PlayerData>.Instance.Coin + string.Empty;
    }
}
