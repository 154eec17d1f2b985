namespace CalneLia.BusinessCloud.Organisation.Enums
{
    /// <summary>
    /// Status of a product instance.
    /// </summary>
    public enum ProductInstanceStatus
    {
        Active,
        Current
    }
}
