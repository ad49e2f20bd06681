// Stand-in for the Android native plug-in: AndroidInAppPurchaseManager, Google Play billing. The store connects,
// but it answers UNPAID: a purchase fails and nothing is owned, unless a test's SetPaid(sku) makes that product's
// next purchase succeed. Product details carry only the price a test registered with SetPrice. Every result
// event fires at once, inside the call.
using System;
using System.Collections.Generic;
using System.Globalization;

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;
    public static event Action<BillingResult> ActionProductPurchased;
    public static event Action<BillingResult> ActionProductConsumed;

    static List<string> s_PaidSkus = new List<string>();
    static Dictionary<string, long> s_PriceMicros = new Dictionary<string, long>();
    static Dictionary<string, string> s_Currency = new Dictionary<string, string>();

    AndroidInventory _inventory = new AndroidInventory();

    /// <summary>Test hook: the next purchase of this product is paid (once).</summary>
    public static void SetPaid(string SKU) { s_PaidSkus.Add(SKU); }

    /// <summary>Test hook: the store's price for this product, e.g. (990000, "USD") shows "0.99 USD".</summary>
    public static void SetPrice(string SKU, long priceAmountMicros, string currencyCode)
    {
        s_PriceMicros[SKU] = priceAmountMicros;
        s_Currency[SKU] = currencyCode;
    }

    public AndroidInventory Inventory { get { return _inventory; } }
    public AndroidInventory inventory { get { return _inventory; } }

    public void AddProduct(string SKU)
    {
        if (_inventory.GetProductDetails(SKU) != null) return;
        var product = new GoogleProductTemplate();
        product.SKU = SKU;
        _inventory.Products.Add(product);
    }

    public void LoadStore()
    {
        if (ActionBillingSetupFinished != null) ActionBillingSetupFinished(new BillingResult(true, null));
    }

    public void RetrieveProducDetails()
    {
        foreach (GoogleProductTemplate product in _inventory.Products)
        {
            long micros;
            if (!s_PriceMicros.TryGetValue(product.SKU, out micros)) continue;
            product.priceAmountMicros = micros;
            product.price = (micros / 1000000m).ToString("0.00", CultureInfo.InvariantCulture) + " " + s_Currency[product.SKU];
        }
        if (ActionRetrieveProducsFinished != null) ActionRetrieveProducsFinished(new BillingResult(true, null));
    }

    public void Purchase(string SKU)
    {
        var purchase = new GooglePurchaseTemplate();
        purchase.SKU = SKU;
        bool paid = !_inventory.IsProductPurchased(SKU) && s_PaidSkus.Remove(SKU);
        if (paid) _inventory.Purchases.Add(purchase);
        if (ActionProductPurchased != null) ActionProductPurchased(new BillingResult(paid, purchase));
    }

    public void Consume(string SKU)
    {
        GooglePurchaseTemplate purchase = _inventory.Purchases.Find(p => p.SKU == SKU);
        bool owned = purchase != null;
        if (owned) _inventory.Purchases.Remove(purchase);
        else
        {
            purchase = new GooglePurchaseTemplate();
            purchase.SKU = SKU;
        }
        if (ActionProductConsumed != null) ActionProductConsumed(new BillingResult(owned, purchase));
    }
}
