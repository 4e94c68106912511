// Stand-in for Unity IAP's store (UnityEngine.Purchasing and UnityEngine.Purchasing.Extension):
// UnityPurchasing.Initialize starts a store with the products the builder lists, priced from the
// environment variable STORE_PRICES (`id=price;id=price`, empty when unset), and tells the
// listener. The store answers unpaid: every purchase is declined (OnPurchaseFailed) and printed
// in one line, and a restore restores nothing. Nothing here ever calls ProcessPurchase; only a
// test may, by calling the listener's ProcessPurchase itself.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Dictionary<string, string> prices = ReadPrices();
            List<Product> products = new List<Product>();
            foreach (KeyValuePair<string, string> entry in builder.Products)
            {
                string price;
                if (!prices.TryGetValue(entry.Key, out price))
                {
                    price = "";
                }
                products.Add(new Product(entry.Key, entry.Value, price));
            }
            Store store = new Store(listener, new ProductCollection(products));
            listener.OnInitialized(store, store);
        }

        // STORE_PRICES holds `id=price;id=price`.
        static Dictionary<string, string> ReadPrices()
        {
            Dictionary<string, string> prices = new Dictionary<string, string>();
            string text = Environment.GetEnvironmentVariable("STORE_PRICES") ?? "";
            foreach (string pair in text.Split(';'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                {
                    prices[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1).Trim();
                }
            }
            return prices;
        }

        class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            readonly IStoreListener listener;

            public Store(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; private set; }

            // Unpaid: every purchase is declined.
            public void InitiatePurchase(Product product)
            {
                EngineHost.Print("[store] purchase of " + product.definition.id + " declined: unpaid");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }

            public T GetExtension<T>()
            {
                return this is T extension ? extension : default(T);
            }

            // Nothing was ever bought, so nothing is restored.
            public void RestoreTransactions(Action<bool> callback)
            {
                callback(true);
            }
        }
    }
}
