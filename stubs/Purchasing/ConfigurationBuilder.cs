// Stand-in for UnityEngine.Purchasing (Unity IAP, billing), plain: the catalogue given to
// UnityPurchasing.Initialize.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> m_pProductList = new List<ProductDefinition>();

        private ConfigurationBuilder()
        {
        }

        // The module only names the store; the stand-in has one, so the catalogue is all it keeps.
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        // Adds a product to the catalogue. Adding an id again replaces it.
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            m_pProductList.RemoveAll(p => p.id == id);
            m_pProductList.Add(new ProductDefinition(id, type));
            return this;
        }
    }
}
