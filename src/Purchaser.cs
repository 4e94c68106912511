/*
 * Sets up Unity Purchasing with seven product IDs and gives UI buttons one public buy method per
 * product, each passing its ID to BuyProductID. Initialization is asynchronous:
 * UnityPurchasing.Initialize later calls OnInitialized, which stores the controller and extension
 * provider in static fields shared by every Purchaser instance. Buying, restoring and abc all need
 * that stored state. When a purchase completes, ProcessPurchase adds cash packs to the "totalCash"
 * PlayerPrefs value or sets the "RemoveAds" flag, then refreshes the linked truck_selection and
 * GA_FREE_Demo02 objects.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using UnityEngine.UI;

// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.

public class Purchaser : MonoBehaviour, IStoreListener
{
    public GA_FREE_Demo02 main;
    public truck_selection car;

    /// <summary>
    /// Static, so a controller stored in one scene stays available to Purchaser instances created
    /// later; it is null until OnInitialized runs.
    /// </summary>
    private static IStoreController m_StoreController;
    // The Unity Purchasing system.

    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
    /// <summary>
    /// ProcessPurchase compares incoming IDs against these strings with ordinal, case-sensitive
    /// equality.
    /// </summary>
    public static string kProductIDConsumable = "consumable";
    public static string kProductIDNonConsumable = "nonconsumable";
    public static string kProductIDSubscription = "subscription";
    public static string GetCash500 = "cash_500";
    public static string GetCash1000 = "cash_1000";
    public static string GetCash1500 = "cash_1500";
    public static string Removeads = "removeads";
    private static string kProductNameAppleSubscription = "com.solrenex.prado.car.adventure";
    private static string kProductNameGooglePlaySubscription = "com.solrenex.prado.car.adventure";

    public Text Pack1;
    public Text Pack2;
    public Text Pack3;
    public Text Pack4;

    /// <summary>
    /// Skips initialization when a controller is already stored from an earlier instance.
    /// </summary>
    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        if (IsInitialized())
        { return; }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(kProductIDConsumable, ProductType.Consumable);
        builder.AddProduct(GetCash500, ProductType.Consumable);
        builder.AddProduct(GetCash1000, ProductType.Consumable);
        builder.AddProduct(GetCash1500, ProductType.Consumable);
        builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);
        builder.AddProduct(Removeads, ProductType.NonConsumable);
        // The subscription maps its generic ID to store-specific IDs for the Apple and Google Play
        // stores; the other products are added with only their own ID.
        builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs()
        {
            { kProductNameAppleSubscription, AppleAppStore.Name },
            { kProductNameGooglePlaySubscription, GooglePlay.Name },
        });

        // Returns at once; the result arrives later through OnInitialized or OnInitializeFailed on
        // this object.
        UnityPurchasing.Initialize(this, builder);
    }
    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyConsumable()
    {
        BuyProductID(kProductIDConsumable);
    }
    public void BuyCash500()
    {
        BuyProductID(GetCash500);
    }
    public void BuyCash1000()
    {
        BuyProductID(GetCash1000);
    }
    public void BuyCash1500()
    {
        BuyProductID(GetCash1500);
    }
    public void BuyRemoveads()
    {
        BuyProductID(Removeads);
    }

    public void BuyNonConsumable()
    {
        BuyProductID(kProductIDNonConsumable);
    }

    public void BuySubscription()
    {
        BuyProductID(kProductIDSubscription);
    }

    /// <summary>
    /// Every Buy method ends here. It looks the ID up in the controller's product collection and
    /// starts an asynchronous purchase, whose outcome arrives in ProcessPurchase or
    /// OnPurchaseFailed. If the store is not initialized, or the product is missing or not
    /// purchasable, it only logs.
    /// </summary>
    private void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // Restoring is attempted only on iPhone and macOS players; every other platform only logs
        // a failure, and the callback only logs the result.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

            apple.RestoreTransactions((result) =>
            {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    /// <summary>
    /// Storing both references here is what makes IsInitialized return true and enables buying,
    /// restoring and abc.
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    /// <summary>
    /// The static fields stay null, so later buy calls log "Not initialized", and Start on a new
    /// instance tries to initialize again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Each cash pack adds its amount to "totalCash": a stored 250 plus cash_1000 becomes 1250. The
    /// truck_selection labels are then redrawn and main.OnButton_UpperEdge9 is called. Remove-ads
    /// stores 1 under "RemoveAds", the other known IDs only log, and an unknown ID calls
    /// main.OnButton_UpperEdge10.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id,
            GetCash500, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // GetInt returns 0 when the key has never been written, so the first purchase starts
            // from zero.
            int purchasescore = PlayerPrefs.GetInt("totalCash");
            purchasescore += 500;

            PlayerPrefs.SetInt("totalCash", purchasescore);
            car.UI_text();
            main.OnButton_UpperEdge9();
        }
        else if (String.Equals(args.purchasedProduct.definition.id,
           GetCash1000, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int purchasescore = PlayerPrefs.GetInt("totalCash");
            purchasescore += 1000;

            PlayerPrefs.SetInt("totalCash", purchasescore);
            car.UI_text();
            main.OnButton_UpperEdge9();
        }
        else if (String.Equals(args.purchasedProduct.definition.id,
           GetCash1500, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int purchasescore = PlayerPrefs.GetInt("totalCash");
            purchasescore += 1500;

            PlayerPrefs.SetInt("totalCash", purchasescore);
            car.UI_text();
            main.OnButton_UpperEdge9();
        }
        else if (String.Equals(args.purchasedProduct.definition.id,
           Removeads, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));


            PlayerPrefs.SetInt("RemoveAds", 1);

        }
        else if (String.Equals(args.purchasedProduct.definition.id,
            kProductIDNonConsumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        else if (String.Equals(args.purchasedProduct.definition.id,
            kProductIDSubscription, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            main.OnButton_UpperEdge10();
        }

        // Every branch, including the unrecognized one, reports Complete, which tells Unity
        // Purchasing the transaction is finished.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));

        main.OnButton_UpperEdge10();

    }

    /// <summary>
    /// Fills the four price labels with the store's localized price strings. It uses
    /// m_StoreController directly, so it must run only after OnInitialized, and all four IDs must
    /// be present in the product collection.
    /// </summary>
    public void abc()
    {



        // Concatenating with the empty string turns a null price string into an empty label.
        Pack1.text = "" + m_StoreController.products.WithID("cash_500").metadata.localizedPriceString;
        Pack2.text = "" + m_StoreController.products.WithID("cash_1000").metadata.localizedPriceString;
        Pack3.text = "" + m_StoreController.products.WithID("cash_1500").metadata.localizedPriceString;
        Pack4.text = "" + m_StoreController.products.WithID("removeads").metadata.localizedPriceString;
    }


}
