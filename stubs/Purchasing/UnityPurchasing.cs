// Stand-in for UnityEngine.Purchasing (Unity IAP, billing), plain: initialises the store at once
// and hands the listener a controller for the catalogue. Purchases are answered at once: unpaid
// (OnPurchaseFailed, PaymentDeclined), or paid (ProcessPurchase) only after a test's own
// StandardPurchasingModule.TestAnswerPaid(true).
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (listener == null || builder == null)
            {
                throw new ArgumentNullException(listener == null ? "listener" : "builder");
            }
            if (builder.m_pProductList.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            StoreController pController = new StoreController(listener, builder.m_pProductList);
            listener.OnInitialized(pController, pController);
        }

        private class StoreController : IStoreController, IExtensionProvider
        {
            private readonly IStoreListener m_pListener;
            private readonly ProductCollection m_pProducts;

            public StoreController(IStoreListener pListener, List<ProductDefinition> pDefinitionList)
            {
                m_pListener = pListener;
                List<Product> pProductList = new List<Product>();
                for (int i = 0; i < pDefinitionList.Count; i++)
                {
                    pProductList.Add(new Product(pDefinitionList[i]));
                }
                m_pProducts = new ProductCollection(pProductList);
            }

            public ProductCollection products
            {
                get
                {
                    return m_pProducts;
                }
            }

            public void InitiatePurchase(Product product)
            {
                if (product == null || !product.availableToPurchase || m_pProducts.WithID(product.definition.id) != product)
                {
                    m_pListener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                    return;
                }
                if (!StandardPurchasingModule.AnswersPaid)
                {
                    m_pListener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                // The PurchaseProcessingResult that comes back is ignored, so Pending changes
                // nothing here, whereas in Unity IAP a pending purchase stays open and is handed
                // to ProcessPurchase again until it is confirmed.
                m_pListener.ProcessPurchase(new PurchaseEventArgs(product));
            }
        }
    }
}
