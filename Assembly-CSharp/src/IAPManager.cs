using BackEnd;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The in-app store. It registers the shop's products, and a shop button calls Buy with a product
/// id. A finished purchase has its receipt checked by the game server and is then handed to the
/// lobby's MainServer handler for that product, which grants it only when both checks pass. The
/// stage (no MainServer) sells only unlimited life, and its Item grants it once both checks pass here.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
    public const string Gem_100 = "gem_100";
    public const string Gem_312 = "gem_312";
    public const string Gem_525 = "gem_525";
    public const string Gem_1060 = "gem_1060";
    public const string Gem_3210 = "gem_3210";
    public const string Gem_5500 = "gem_5500";
    public const string Month_Gem = "month_gem";
    public const string Remove_Ad = "remove_ad";
    public const string Unlimited_Life = "unlimited_life";

    public MainServer mainServer;
    public Item item;

    IStoreController controller;

    void Start()
    {
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(Gem_100, ProductType.Consumable);
        builder.AddProduct(Gem_312, ProductType.Consumable);
        builder.AddProduct(Gem_525, ProductType.Consumable);
        builder.AddProduct(Gem_1060, ProductType.Consumable);
        builder.AddProduct(Gem_3210, ProductType.Consumable);
        builder.AddProduct(Gem_5500, ProductType.Consumable);
        builder.AddProduct(Month_Gem, ProductType.Consumable);
        builder.AddProduct(Remove_Ad, ProductType.NonConsumable);
        builder.AddProduct(Unlimited_Life, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }

    public void Buy(string productId)
    {
        if (controller == null)
        {
            Debug.Log("Store is not ready");
            return;
        }
        controller.InitiatePurchase(productId);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Store initialization failed: " + error);
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log("Purchase failed: " + product.definition.id + " " + reason);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        Product product = e.purchasedProduct;
        ObscuredBool ok = product.hasReceipt;
        BackendReturnObject bro = ok ? Backend.Receipt.IsValidateGooglePurchase(product.receipt, product.definition.id) : null;

        if (mainServer == null)
        {
            if (item != null && product.definition.id == Unlimited_Life && ok && bro.IsSuccess())
                item.Shop_Unlimited_Life();
            return PurchaseProcessingResult.Complete;
        }

        switch (product.definition.id)
        {
            case Gem_100: mainServer.InApp_Gem_100(ok, bro); break;
            case Gem_312: mainServer.InApp_Gem_312(ok, bro); break;
            case Gem_525: mainServer.InApp_Gem_525(ok, bro); break;
            case Gem_1060: mainServer.InApp_Gem_1060(ok, bro); break;
            case Gem_3210: mainServer.InApp_Gem_3210(ok, bro); break;
            case Gem_5500: mainServer.InApp_Gem_5500(ok, bro); break;
            case Month_Gem: mainServer.Shop_Month_Gem(ok, bro); break;
            case Remove_Ad: mainServer.Shop_Remove_Ad(ok, bro); break;
            case Unlimited_Life: mainServer.Shop_Unlimited_Life(ok, bro); break;
        }
        return PurchaseProcessingResult.Complete;
    }
}
