// Stand-in for Unity IAP's configuration (UnityEngine.Purchasing): the purchasing module, the
// product types, store-specific ids, the store names, and the builder that lists the products.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public class StandardPurchasingModule
    {
        StandardPurchasingModule()
        {
        }

        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public static class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    public static class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    // A product's id in each store, by store name.
    public class IDs : IEnumerable
    {
        internal readonly Dictionary<string, string> ByStore = new Dictionary<string, string>();

        public void Add(string id, string store)
        {
            ByStore[store] = id;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ByStore.GetEnumerator();
        }
    }

    public class ConfigurationBuilder
    {
        // Each product's id and its id in the store this stand-in plays.
        internal readonly List<KeyValuePair<string, string>> Products = new List<KeyValuePair<string, string>>();

        ConfigurationBuilder()
        {
        }

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            Products.Add(new KeyValuePair<string, string>(id, id));
            return this;
        }

        // The store plays Google Play on Android, the Apple App Store elsewhere.
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            string store = Application.platform == RuntimePlatform.Android ? GooglePlay.Name : AppleAppStore.Name;
            string storeSpecificId;
            if (!storeIDs.ByStore.TryGetValue(store, out storeSpecificId))
            {
                storeSpecificId = id;
            }
            Products.Add(new KeyValuePair<string, string>(id, storeSpecificId));
            return this;
        }
    }
}
