// Stand-in for the Android native plug-in: the billing data types (BillingResult, GooglePurchaseTemplate,
// GoogleProductTemplate, AndroidInventory).
using System.Collections.Generic;

public class BillingResult
{
    public BillingResult(bool isSuccess, GooglePurchaseTemplate purchase)
    {
        this.isSuccess = isSuccess;
        this.purchase = purchase;
    }

    public bool isSuccess { get; private set; }
    public GooglePurchaseTemplate purchase { get; private set; }
}

public class GooglePurchaseTemplate
{
    public string SKU;
}

public class GoogleProductTemplate
{
    public string SKU;
    public string title = string.Empty;
    public string description = string.Empty;
    /// <summary>The store's price text; empty until the store returned a price.</summary>
    public string price = string.Empty;
    public long priceAmountMicros;

    public string Title { get { return title; } }
}

public class AndroidInventory
{
    public List<GoogleProductTemplate> Products = new List<GoogleProductTemplate>();
    public List<GooglePurchaseTemplate> Purchases = new List<GooglePurchaseTemplate>();

    public bool IsProductPurchased(string SKU) { return Purchases.Exists(p => p.SKU == SKU); }

    public GoogleProductTemplate GetProductDetails(string SKU) { return Products.Find(p => p.SKU == SKU); }
}
