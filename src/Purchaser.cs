using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using System;

/// <summary>
/// Sells the four coin packs as consumables and credits TotalCoins in PlayerPrefs when the store
/// confirms a purchase.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// These references are static, so they stay set across scene loads, and Start does not
    /// initialize again once the store is ready.
    /// </summary>
    private static IStoreController m_StoreController; // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.


    /// <summary>
    /// These ids must match the product ids configured in the store. The constant names give the
    /// coin amounts that ProcessPurchase grants for each id.
    /// </summary>
    public static string PRODUCT_5000_COINS = "some_coins";
    public static string PRODUCT_10000_COINS = "bronze_pack";
    public static string PRODUCT_35000_COINS = "silver_pack";
    public static string PRODUCT_100000_COINS = "gold_pack";

    public static Purchaser Instance { get; set; }

    private void Awake()
    {
        // Whichever Purchaser wakes last becomes the instance.
        Instance = this;
    }

    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Initialization is asynchronous; the references stay null until OnInitialized is
            // called, and until then every buy only logs a failure.
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        
        if (IsInitialized())
        {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(PRODUCT_5000_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_10000_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_35000_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_100000_COINS, ProductType.Consumable);

        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Both references are set together in OnInitialized, so either check alone would behave
        // the same.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Buy5000Coins()
    {
        BuyProductID(PRODUCT_5000_COINS);
    }

    public void Buy10000Coins()
    {
        BuyProductID(PRODUCT_10000_COINS);
    }

    public void Buy35000Coins()
    {
        BuyProductID(PRODUCT_35000_COINS);
    }

    public void Buy100000Coins()
    {
        BuyProductID(PRODUCT_100000_COINS);
    }

    public void BuyNonConsumable()
    {
    }

    public void BuySubscription()
    {
    }

    static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

    /// <summary>
    /// The outcome arrives later through ProcessPurchase or OnPurchaseFailed. A failure here is
    /// only logged, and the player sees no message.
    /// </summary>
    void BuyProductID(string productId)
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

    // Forward to the relevant Apple store extension method
    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    // --- IStoreListener

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// The references stay null, so buys keep failing until a new Purchaser's Start retries.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Coins are written to PlayerPrefs before Complete is returned, because the store does not
    /// deliver a completed purchase again. For example, 1200 coins plus the silver pack gives
    /// 36200.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_5000_COINS, StringComparison.Ordinal))
        {
            int addCoins = PlayerPrefs.GetInt("TotalCoins") + 5000;
            PlayerPrefs.SetInt("TotalCoins", addCoins);

            Social.ReportProgress("ACHIEVEMENT_ID_COIN_PURCHASE", 100, (bool success) => {
 
        });
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_10000_COINS, StringComparison.Ordinal))
        {
            int addCoins = PlayerPrefs.GetInt("TotalCoins") + 10000;
            PlayerPrefs.SetInt("TotalCoins", addCoins);

            Social.ReportProgress("ACHIEVEMENT_ID_COIN_PURCHASE", 100, (bool success) => {
 
        });
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_35000_COINS, StringComparison.Ordinal))
        {
            int addCoins = PlayerPrefs.GetInt("TotalCoins") + 35000;
            PlayerPrefs.SetInt("TotalCoins", addCoins);

            Social.ReportProgress("ACHIEVEMENT_ID_COIN_PURCHASE", 100, (bool success) => {
 
        });
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_100000_COINS, StringComparison.Ordinal))
        {
            int addCoins = PlayerPrefs.GetInt("TotalCoins") + 100000;
            PlayerPrefs.SetInt("TotalCoins", addCoins);

            Social.ReportProgress("ACHIEVEMENT_ID_COIN_PURCHASE", 100, (bool success) => {
 
        });
        }
        // Or ... an unknown product has been purchased by this user.
        else
        {
            // An unrecognized id is logged and still completed, so it grants nothing and is not
            // delivered again.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }


        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// No coins are granted on failure; TotalCoins changes only in ProcessPurchase.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));
    }
}
