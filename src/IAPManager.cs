/*
 * Sells in-app products through Unity IAP and turns each completed purchase into saved game
 * values. Start calls InitializePurchasing, which registers every product ID with the store and
 * starts asynchronous initialization; the store then calls OnInitialized, which keeps the
 * controller and extension provider in static fields. UI buttons call BuyConsumable with an ID,
 * and BuyProductID asks the store to start that purchase. The store reports the outcome through
 * ProcessPurchase or OnPurchaseFailed. ProcessPurchase adds to Gold, Money or spin counters in
 * ObscuredPrefs, may set the NoCommercial flag, and reloads the active scene so the new values are
 * shown.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public class IAPManager : MonoBehaviour, IStoreListener
{	
    public GameObject AddFreeBtnGO;
    public GameObject MyAdsGO;
    public GameObject ThankYouBorderGO;
    public Text DebugLogText;
    public GameObject SpecialOfferGO;

    /// <summary>
    /// These are static, so they outlive scene reloads. After ProcessPurchase reloads the scene,
    /// the new instance's Start finds the controller already set and does not initialize the store
    /// again.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    public bool FullVersionBool;
    public string fighterString;

    public static string kProductIDConsumable = "consumable";
   
    
    /// <summary>
    /// These are the store product IDs. Each one must be registered in InitializePurchasing and
    /// matched in ProcessPurchase, or a purchase of it is never granted.
    /// </summary>
    public static string SKU1 = "gold1500";
    public static string SKU2 = "gold5000";
    public static string SKU3 = "gold10000";
    public static string SKU9 = "gold25000";
    public static string SKU4 = "gold50000";
    public static string SKU5 = "gold100000";
    public static string SKU6 = "gold200000";
    public static string SKU8 = "gold500";    
    public static string SKU10 = "money50";

    public static string SKU11 = "money150";
    public static string SKU12 = "money500";
    public static string SKU13 = "money1500";
    public static string SKU14 = "money1999";
    public static string SKU15 = "money10000";
    public static string SKU16 = "money25000";
    public static string SKU17 = "money60000";
    public static string SKU18 = "normalspin";
    public static string SKU19 = "premiumspin";
    public static string SKU20 = "addfree";

    public static string gKeyPro = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
    public static string googleKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";



    // Use this for initialization
    void Start()
    {
        // This check only skips a second initialization once OnInitialized has run. A Start that
        // happens while initialization is still pending reaches InitializePurchasing again.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
        
    }

    /// <summary>
    /// Initialize IAP and add all available products to IAP
    /// </summary>
    public void InitializePurchasing()
    {
        // IsInitialized needs both the controller and the extension provider. Both are set
        // together in OnInitialized, so a failed initialization leaves this false, and later calls
        // try again.
        if (IsInitialized())
        {
            return;
        }        
        // Every ID, SKU20 included, is registered as Consumable. An ID that is left out here is
        // missing from m_StoreController.products, so BuyProductID logs its not-found failure for
        // it.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(SKU1, ProductType.Consumable);
        builder.AddProduct(SKU2, ProductType.Consumable);
        builder.AddProduct(SKU3, ProductType.Consumable);
        builder.AddProduct(SKU4, ProductType.Consumable);
        builder.AddProduct(SKU5, ProductType.Consumable);
        builder.AddProduct(SKU6, ProductType.Consumable);
        builder.AddProduct(SKU8, ProductType.Consumable);
        builder.AddProduct(SKU9, ProductType.Consumable);
        builder.AddProduct(SKU10, ProductType.Consumable);
        builder.AddProduct(SKU11, ProductType.Consumable);        
        builder.AddProduct(SKU12, ProductType.Consumable);        
        builder.AddProduct(SKU13, ProductType.Consumable);        
        builder.AddProduct(SKU14, ProductType.Consumable);     
        builder.AddProduct(SKU15, ProductType.Consumable);
        builder.AddProduct(SKU16, ProductType.Consumable);

        builder.AddProduct(SKU17, ProductType.Consumable);
        builder.AddProduct(SKU18, ProductType.Consumable);

        builder.AddProduct(SKU19, ProductType.Consumable);
        builder.AddProduct(SKU20, ProductType.Consumable); 
        // Initialization is asynchronous and this method returns at once. The result comes back to
        // this object through OnInitialized on success or OnInitializeFailed on failure.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    /// <summary>
    /// What fighter will Player try to purchase
    /// </summary>
    public void FighterToPurchase(string FighterNameString)
    {
        // Stores the name passed in. None of the purchase paths shown here read it.
        fighterString = FighterNameString;
    }

    /// <summary>
    /// Initiate consumable purchase
    /// </summary>
    public void BuyConsumable(string SKU_String)
    {
        // Buy the consumable 
        BuyProductID(SKU_String);
    }

    /// <summary>
    /// Initiate Non-Consumable purchase
    /// </summary>
    public void BuyNonConsumable()
    {
    }

    /// <summary>
    /// Initiate subscription Purchase
    /// </summary>
    public void BuySubscription()
    {
    }

    /// <summary>
    /// Purchase product
    /// </summary>
    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            // WithID gives null for an ID that was not registered, and the null check below covers
            // that case. A product can also exist but have availableToPurchase false if the store
            // did not confirm it.
            Product product = m_StoreController.products.WithID(productId);
            
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // Only starts the transaction. Success later arrives in ProcessPurchase, and
                // cancellation or error arrives in OnPurchaseFailed.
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
            // Restarts store initialization but does not queue the requested purchase. The player
            // has to press buy again after OnInitialized has run.
            InitializePurchasing();
        }
    }

    /// <summary>
    /// Restore purchases
    /// </summary>
    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // Restoring is only attempted on iOS and macOS players. Every other platform only logs
        // that restoring is not supported.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // The callback only logs the boolean result. Any transactions that are restored are
            // delivered one by one through ProcessPurchase, like new purchases.
            apple.RestoreTransactions((result) => {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore."); 
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        // Both references must be kept here. IsInitialized, BuyProductID and RestorePurchases all
        // depend on them being non-null.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Nothing is retried automatically. The next BuyProductID call starts initialization
        // again.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Process purchased Product by adding the bought amount
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Each product ID is checked by its own if, with ordinal (exact, case-sensitive)
        // comparison, so the ID the store sends must match the SKU string exactly. The method
        // always returns Complete, which tells the store the purchase is finished and should not
        // be delivered again. Any grant must therefore be saved before this method returns.
        if (string.Equals(args.purchasedProduct.definition.id, SKU1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Reads the saved total, adds the pack size and writes it back. For example, a stored
            // Gold of 2000 becomes 3500 after this branch.
            int Gold_Int = ObscuredPrefs.GetInt("Gold");
            Gold_Int += 1500;
            ObscuredPrefs.SetInt("Gold", Gold_Int);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            // Reloads the current scene by name so every object rebuilds from the updated prefs.
            // This object is reloaded as well, but the static store fields survive.
            SceneManager.LoadSceneAsync(scene.name);

            // The consumable item has been successfully purchased, add 1500 gold to the user's inventory.
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Gold_Int = ObscuredPrefs.GetInt("Gold");            
            Gold_Int += 5000;
            ObscuredPrefs.SetInt("Gold", Gold_Int);
            // The larger gold packs from SKU2 up also set NoCommercial to 1. SKU1, SKU8 and SKU9
            // change only Gold.
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);

            // The consumable item has been successfully purchased, add 5000 gold to the user's inventory.
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU3, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Gold_Int = ObscuredPrefs.GetInt("Gold");
            Gold_Int += 10000;
            ObscuredPrefs.SetInt("Gold", Gold_Int);
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
            // The consumable item has been successfully purchased, add 10000 gold to the user's inventory.
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU4, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Gold_Int = ObscuredPrefs.GetInt("Gold");
            Gold_Int += 50000;
            ObscuredPrefs.SetInt("Gold", Gold_Int);
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
            // The consumable item has been successfully purchased, add 50000 gold to the user's inventory.
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU5, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Gold_Int = ObscuredPrefs.GetInt("Gold");
            Gold_Int += 100000;
            ObscuredPrefs.SetInt("Gold", Gold_Int);
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
            // The consumable item has been successfully purchased, add 100000 gold to the user's inventory.
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU6, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Gold_Int = ObscuredPrefs.GetInt("Gold");
            Gold_Int += 200000;
            ObscuredPrefs.SetInt("Gold", Gold_Int);
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
            // The consumable item has been successfully purchased, add 200000 gold to the user's inventory.
        }
        // SKU8 is checked after SKU6 and SKU9 after SKU8, in the same order as the if chain. The
        // order has no effect because exactly one ID can match.
        if (string.Equals(args.purchasedProduct.definition.id, SKU8, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Gold_Int = ObscuredPrefs.GetInt("Gold");
            Gold_Int += 500;
            ObscuredPrefs.SetInt("Gold", Gold_Int);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU9, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Gold_Int = ObscuredPrefs.GetInt("Gold");
            Gold_Int += 25000;
            ObscuredPrefs.SetInt("Gold", Gold_Int);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
            // The consumable item has been successfully purchased, add 25000 gold to the user's inventory.
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU10, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Money packs follow the same read-add-write pattern on the "Money" key. SKU13 through
            // SKU17 also set NoCommercial, while SKU10 to SKU12 do not.
            int Money_Int = ObscuredPrefs.GetInt("Money");
            Money_Int += 50;            
            ObscuredPrefs.SetInt("Money", Money_Int);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU11, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Money_Int = ObscuredPrefs.GetInt("Money");
            Money_Int += 120;
            ObscuredPrefs.SetInt("Money", Money_Int);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU12, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Money_Int = ObscuredPrefs.GetInt("Money");
            Money_Int += 250;
            ObscuredPrefs.SetInt("Money", Money_Int);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU13, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Money_Int = ObscuredPrefs.GetInt("Money");
            Money_Int += 550;            
            ObscuredPrefs.SetInt("Money", Money_Int);
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU14, StringComparison.Ordinal))
        {
            // This branch and the SKU16, SKU17 and SKU18 branches grant without writing a
            // ProcessPurchase log line.
            int Money_Int = ObscuredPrefs.GetInt("Money");
            Money_Int += 1500;
            ObscuredPrefs.SetInt("Money", Money_Int);
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU15, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int Money_Int = ObscuredPrefs.GetInt("Money");
            Money_Int += 3000;
            ObscuredPrefs.SetInt("Money", Money_Int);
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU16, StringComparison.Ordinal))
        {
            int Money_Int = ObscuredPrefs.GetInt("Money");
            Money_Int += 5000;     
            ObscuredPrefs.SetInt("Money", Money_Int);
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU17, StringComparison.Ordinal))
        {
            int Money_Int = ObscuredPrefs.GetInt("Money");
            Money_Int += 10000;            
            ObscuredPrefs.SetInt("Money", Money_Int);
            ObscuredPrefs.SetInt("NoCommercial", 1);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU18, StringComparison.Ordinal))
        {
            // Spin products add one to a purchased-spins counter for each purchase. A value of 2
            // becomes 3.
            int SpinsBoughtNormal_Int = ObscuredPrefs.GetInt("SpinsBoughtNormal");
            SpinsBoughtNormal_Int += 1;
            ObscuredPrefs.SetInt("SpinsBoughtNormal", SpinsBoughtNormal_Int);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);

        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU19, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int SpinsBoughtSpecial_Int = ObscuredPrefs.GetInt("SpinsBoughtSpecial");
            SpinsBoughtSpecial_Int += 1;
            ObscuredPrefs.SetInt("SpinsBoughtSpecial", SpinsBoughtSpecial_Int);

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);

        }
        if (string.Equals(args.purchasedProduct.definition.id, SKU20, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));            
            // SKU20 only sets the NoCommercial flag and grants no currency.
            ObscuredPrefs.SetInt("NoCommercial", 1); 

            //// Refresh Scene
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadSceneAsync(scene.name);
        }
        // Or ... an unknown product has been purchased by this user. Fill in additional products here....
        else 
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Is useful when saving purchased products to the cloud, and when that save is delayed.
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// Show of a purchase failed and get the reason
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific ID, which may differ from the definition ID used everywhere else
        // in this class. No saved values change on failure.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", 
            product.definition.storeSpecificId, failureReason));
    }
}
