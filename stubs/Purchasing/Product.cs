// Stand-in for UnityEngine.Purchasing (Unity IAP, billing), plain: the products of the catalogue
// and what a purchase reports.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }

        public string id { get; private set; }

        public ProductType type { get; private set; }
    }

    public class Product
    {
        internal Product(ProductDefinition pDefinition)
        {
            definition = pDefinition;
            // Every product starts purchasable here, whereas in Unity IAP availableToPurchase
            // follows what the store reports for that product.
            availableToPurchase = true;
        }

        public ProductDefinition definition { get; private set; }

        public bool availableToPurchase { get; internal set; }
    }

    public class ProductCollection
    {
        private readonly List<Product> m_pProductList;

        internal ProductCollection(List<Product> pProductList)
        {
            m_pProductList = pProductList;
        }

        // The product with this catalogue id, or null.
        public Product WithID(string id)
        {
            return m_pProductList.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product pProduct)
        {
            purchasedProduct = pProduct;
        }

        public Product purchasedProduct { get; private set; }
    }
}
