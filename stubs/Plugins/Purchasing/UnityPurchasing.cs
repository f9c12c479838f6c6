// Stand-in for the in-app billing service: answers "unpaid" unless a test's own call sets StandIn_Paid.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum InitializationFailureReason { NoProductsAvailable }

    public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }

    public class ProductDefinition
    {
        public readonly string id;
        public readonly ProductType type;

        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public string receipt { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }

        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class ProductCollection
    {
        private readonly List<Product> products;

        internal ProductCollection(List<Product> products) { this.products = products; }

        public Product WithID(string id)
        {
            return products.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
    }

    /// <summary>
    /// Empty here, unlike Unity IAP's IExtensionProvider, whose GetExtension&lt;T&gt;() hands out
    /// store-specific extensions, so the Store passed in as extensions offers none.
    /// </summary>
    public interface IExtensionProvider
    {
    }

    public class StandardPurchasingModule
    {
        // The player's payment: false (the default) declines every purchase. Only a test sets it.
        public static bool StandIn_Paid;

        private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance() { return instance; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        private ConfigurationBuilder() { }

        /// <summary>
        /// The module argument is ignored here, unlike Unity IAP, which takes the stores to
        /// configure from it.
        /// </summary>
        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.RemoveAll(p => p.id == id);
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    // Callbacks are made synchronously on the caller's thread.
    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            var store = new Store(listener, builder.products.ConvertAll(d => new Product(d)));
            listener.OnInitialized(store, store);
        }

        private class Store : IStoreController, IExtensionProvider
        {
            private readonly IStoreListener listener;

            public ProductCollection products { get; private set; }

            public Store(IStoreListener listener, List<Product> list)
            {
                this.listener = listener;
                products = new ProductCollection(list);
            }

            public void InitiatePurchase(string productId)
            {
                var product = products.WithID(productId);
                if (product == null)
                {
                    listener.OnPurchaseFailed(new Product(new ProductDefinition(productId, ProductType.Consumable)), PurchaseFailureReason.ProductUnavailable);
                    return;
                }
                if (!StandardPurchasingModule.StandIn_Paid)
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                product.receipt = Receipt(product.definition.id, Guid.NewGuid().ToString("N"));
                // The value ProcessPurchase returns is dropped here, so Pending has no effect,
                // unlike Unity IAP, which keeps a Pending purchase open until
                // ConfirmPendingPurchase is called.
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }

            // The store's unified receipt for a Google Play order: the Payload string holds the
            // purchase data as a JSON string ("json") beside its signature.
            private static string Receipt(string productId, string token)
            {
                long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                string data = "{\"orderId\":" + Quote("GPA." + token.Substring(0, 20)) + ",\"packageName\":" + Quote(Application.identifier)
                    + ",\"productId\":" + Quote(productId) + ",\"purchaseTime\":" + now + ",\"purchaseState\":0,\"purchaseToken\":" + Quote(token) + "}";
                // The signature is left empty here, unlike a Google Play receipt, which carries
                // Google's signature over the json string.
                string payload = "{\"json\":" + Quote(data) + ",\"signature\":\"\"}";
                return "{\"Store\":\"GooglePlay\",\"TransactionID\":" + Quote(token) + ",\"Payload\":" + Quote(payload) + "}";
            }

            private static string Quote(string s)
            {
                var sb = new StringBuilder("\"");
                foreach (char c in s ?? "")
                {
                    if (c == '"' || c == '\\') sb.Append('\\');
                    sb.Append(c);
                }
                return sb.Append('"').ToString();
            }
        }
    }
}
