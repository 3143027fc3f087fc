using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// In-app purchase of coins through Unity IAP: one consumable product that adds
/// GameConst.BuyCoin coins when the store reports it paid.
/// </summary>
public class SDK : SingletonComponent<SDK>, IStoreListener
{
    public static string kProductIDConsumable = "coin3000";

    private IStoreController m_pStoreController;
    private IExtensionProvider m_pStoreExtensionProvider;

    private void Start()
    {
        InitializePurchasing();
    }

    public void InitializePurchasing()
    {
        if (m_pStoreController != null)
        {
            return;
        }
        ConfigurationBuilder pBuilder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        pBuilder.AddProduct(kProductIDConsumable, ProductType.Consumable);
        UnityPurchasing.Initialize(this, pBuilder);
    }

    public void BuyProductID(string productId)
    {
        Product pProduct = m_pStoreController == null ? null : m_pStoreController.products.WithID(productId);
        if (pProduct == null || !pProduct.availableToPurchase)
        {
            Debug.LogError("BuyProductID: " + productId + " not available");
            return;
        }
        m_pStoreController.InitiatePurchase(pProduct);
    }

    public void RestorePurchases()
    {
        // The only product is consumable, and consumables are not restored.
        Debug.Log("RestorePurchases: nothing to restore");
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_pStoreController = controller;
        m_pStoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.LogError("OnInitializeFailed: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (args.purchasedProduct.definition.id == kProductIDConsumable)
        {
            Singleton<PlayerData>.Instance.Coin += GameConst.BuyCoin;
            Singleton<PlayerData>.Instance.SendPlayerData();
        }
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// The store's answer for a purchase that was not paid (declined, cancelled, unavailable): the
    /// coins stay as they were. An ordinary answer, so it is logged, not reported as an error.
    /// </summary>
    public void OnPurchaseFailed(Product item, PurchaseFailureReason reason)
    {
        Debug.Log("OnPurchaseFailed: " + (item == null ? string.Empty : item.definition.id) + " " + reason);
    }
}
