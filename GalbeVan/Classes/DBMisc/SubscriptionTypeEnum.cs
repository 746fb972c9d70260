namespace GalbeVan.Classes.DBMisc
{
    /// <summary>The kind of subscription last bought.</summary>
    public enum SubscriptionTypeEnum
    {
        NotYetBought,
        Month,
        Year
    }
}
