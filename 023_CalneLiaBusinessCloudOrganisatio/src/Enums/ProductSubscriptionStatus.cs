namespace CalneLia.BusinessCloud.Organisation.Enums
{
    /// <summary>
    /// Status of a product subscription.
    /// </summary>
    public enum ProductSubscriptionStatus
    {
        Active
    }
}
