/*
 * Contracts for in-app purchases. The manager is initialized with a public key and an
 * IPurchaseListener. It lists products, launches a purchase flow for one product and restores
 * purchases. Restores report each restored product, and then success or failure, to an
 * IRestorePurchaseListener. Purchase outcomes come back as cancel, failure with a message,
 * validation failure, or success with an IPurchase holding order id, product id, price and
 * currency.
 */
using System.Collections.Generic;

namespace RalneVan.IAP
{
    public interface IInAppPurchaseManager
    {
        bool PurchaseInProgress { get; }

        ITask Init(string publicKey, IPurchaseListener purchaseListener);

        IProduct[] GetProducts();
        IProduct GetProductById(string productId);
        IProduct[] GetPurchasedNonConsumables();
        void LaunchPurchaseFlow(IProduct product);
        void RestorePurchases(IRestorePurchaseListener listener);
    }

    public interface IRestorePurchaseListener
    {
        void OnPurchaseRestored(IProduct product);
        void OnRestoreFinishedSuccessfully();
        void OnRestoreFailed(string errorMessage);
    }

    public interface IPurchaseListener
    {
        void OnPurchaseCancelled(IProduct product);
        void OnPurchaseFailed(IProduct product, string errorMessage);
        void OnPurchaseValidationFailed(IProduct product);
        void OnPurchaseSucceeded(IProduct product, IPurchase purchase);
    }

    public interface IProduct
    {
        string Identifier { get; }
        string Title { get; }
        string Description { get; }
        string LocalPrice { get; }
        bool IsConsumable { get; }

        string Currency { get; }
        float Price { get; }

        /**
         * IMPORTANT: This method may fail is product was not purchased
         */
        IDictionary<string, string> Content { get; }
    }

    public interface IPurchase
    {
        string OrderId { get; }
        string ProductId { get; }
        float Price { get; }
        string Currency { get; }
    }
}
