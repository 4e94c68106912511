// Stand-in for Unity IAP's products (UnityEngine.Purchasing): a product with its definition (id
// and store-specific id), always available, with its localized price; the store's product list;
// and the arguments of a purchase. Product and PurchaseEventArgs have public constructors so a
// test can build a purchase and hand it to the listener's ProcessPurchase itself.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public string id { get; private set; }
        public string storeSpecificId { get; private set; }

        internal ProductDefinition(string id, string storeSpecificId)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
        }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; private set; }

        internal ProductMetadata(string localizedPriceString)
        {
            this.localizedPriceString = localizedPriceString;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; private set; }

        // storeSpecificId defaults to id.
        public Product(string id, string storeSpecificId = null, string localizedPriceString = "")
        {
            definition = new ProductDefinition(id, storeSpecificId ?? id);
            metadata = new ProductMetadata(localizedPriceString);
        }

        // Every product can be bought (and is then declined by the store).
        public bool availableToPurchase
        {
            get { return true; }
        }
    }

    public class ProductCollection
    {
        readonly List<Product> all;

        internal ProductCollection(List<Product> all)
        {
            this.all = all;
        }

        // The product with this id, or null.
        public Product WithID(string id)
        {
            foreach (Product product in all)
            {
                if (product.definition.id == id)
                {
                    return product;
                }
            }
            return null;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public enum PurchaseProcessingResult { Complete }

    // Why the stand-in store declines a purchase: it takes no payment.
    public enum PurchaseFailureReason { PaymentDeclined }

    // The stand-in store always starts, so no reason is ever given.
    public enum InitializationFailureReason { }
}
