// Billing stand-in for Unity IAP (UnityEngine.Purchasing): no store is reached and nothing is paid.
// Initialize hands the listener a controller with the configured products; every purchase is
// answered unpaid (OnPurchaseFailed). Only a test's own call, CompletePurchaseForTest, completes one.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable = 0, NonConsumable = 1, Subscription = 2 }
    public enum PurchaseProcessingResult { Complete = 0, Pending = 1 }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public class ProductDefinition
    {
        public readonly string id, storeSpecificId;
        public readonly ProductType type;
        public ProductDefinition(string id, ProductType type) { this.id = id; storeSpecificId = id; this.type = type; }
    }

    public class Product
    {
        public readonly ProductDefinition definition;
        public bool availableToPurchase { get { return true; } }
        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) { return all.Find(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public readonly Product purchasedProduct;
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type) { definitions.Add(new ProductDefinition(id, type)); return this; }
    }

    public static class UnityPurchasing
    {
        static StoreController store;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            store = new StoreController(listener);
            foreach (ProductDefinition d in builder.definitions) store.products.all.Add(new Product(d));
            // The listener is told at once, inside Initialize, and OnInitializeFailed is never
            // called, unlike Unity IAP, which answers later, once the store has replied, and can
            // report a failure.
            listener.OnInitialized(store, store);
        }

        /// <summary>For tests only: completes a purchase of the product as if the store had been paid.</summary>
        public static PurchaseProcessingResult CompletePurchaseForTest(string productId)
        {
            return store.listener.ProcessPurchase(new PurchaseEventArgs(store.products.WithID(productId)));
        }

        class StoreController : IStoreController, IExtensionProvider
        {
            internal readonly IStoreListener listener;
            readonly ProductCollection all = new ProductCollection();
            internal StoreController(IStoreListener listener) { this.listener = listener; }
            public ProductCollection products { get { return all; } }
            /// <summary>Nothing is paid here: the purchase is answered unpaid.</summary>
            public void InitiatePurchase(Product product) { listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable); }
            /// <summary>
            /// Gives null for any interface asked for, so a call such as RestoreTransactions on the
            /// result throws, unlike Unity IAP, which hands back the store's own implementation of
            /// the extension.
            /// </summary>
            public T GetExtension<T>() where T : IStoreExtension { return default(T); }
        }
    }
}
