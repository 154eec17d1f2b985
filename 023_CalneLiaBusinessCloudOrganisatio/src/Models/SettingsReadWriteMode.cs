namespace CalneLia.BusinessCloud.Organisation.Models
{
    /// <summary>
    /// Who may read or write a setting, in the order of the service's values.
    /// </summary>
    public enum SettingsReadWriteMode
    {
        Public,
        Private
    }
}
