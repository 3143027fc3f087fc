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

        private class StoreController : IStoreController, IExtensionProvider, IAppleExtensions
        {
            private readonly IStoreListener m_pListener;
            private readonly ProductCollection m_pProducts;
            private readonly List<Product> m_pPendingList = new List<Product>();
            // Paid non-consumables and subscriptions, which a restore reports again.
            private readonly List<Product> m_pOwnedList = new List<Product>();
            private int m_iTransactionCount;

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

            public void InitiatePurchase(string productId)
            {
                Product pProduct = m_pProducts.WithID(productId);
                if (pProduct == null)
                {
                    pProduct = new Product(new ProductDefinition(productId, productId, ProductType.Consumable));
                    pProduct.availableToPurchase = false;
                }
                InitiatePurchase(pProduct);
            }

            public void InitiatePurchase(Product product)
            {
                if (product == null || !product.availableToPurchase || m_pProducts.WithID(product.definition.id) != product)
                {
                    m_pListener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                    return;
                }
                if (m_pPendingList.Contains(product))
                {
                    m_pListener.OnPurchaseFailed(product, PurchaseFailureReason.ExistingPurchasePending);
                    return;
                }
                if (!StandardPurchasingModule.AnswersPaid)
                {
                    m_pListener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                m_iTransactionCount++;
                product.transactionID = "TEST-" + m_iTransactionCount;
                product.receipt = "{\"Store\":\"TestStore\",\"TransactionID\":\"" + product.transactionID + "\",\"Payload\":\"" + product.definition.storeSpecificId + "\"}";
                if (product.definition.type != ProductType.Consumable && !m_pOwnedList.Contains(product))
                {
                    m_pOwnedList.Add(product);
                }
                Deliver(product);
            }

            public void ConfirmPendingPurchase(Product product)
            {
                m_pPendingList.Remove(product);
            }

            public T GetExtension<T>() where T : IStoreExtension
            {
                if (this is T)
                {
                    return (T)(object)this;
                }
                return default(T);
            }

            // Reports every owned product to ProcessPurchase again, then the result.
            public void RestoreTransactions(Action<bool> callback)
            {
                for (int i = 0; i < m_pOwnedList.Count; i++)
                {
                    if (!m_pPendingList.Contains(m_pOwnedList[i]))
                    {
                        Deliver(m_pOwnedList[i]);
                    }
                }
                if (callback != null)
                {
                    callback(true);
                }
            }

            private void Deliver(Product pProduct)
            {
                if (m_pListener.ProcessPurchase(new PurchaseEventArgs(pProduct)) == PurchaseProcessingResult.Pending)
                {
                    m_pPendingList.Add(pProduct);
                }
            }
        }
    }
}
