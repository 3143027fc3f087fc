// Stand-in for UnityEngine.Purchasing (Unity IAP, billing), plain: the catalogue given to
// UnityPurchasing.Initialize.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> m_pProductList = new List<ProductDefinition>();

        private ConfigurationBuilder(IPurchasingModule pModule)
        {
            Module = pModule;
        }

        internal IPurchasingModule Module { get; private set; }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder(first);
        }

        // Adds a product; its store id is the same as its id. Adding an id again replaces it.
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            m_pProductList.RemoveAll(p => p.id == id);
            m_pProductList.Add(new ProductDefinition(id, id, type));
            return this;
        }
    }
}
