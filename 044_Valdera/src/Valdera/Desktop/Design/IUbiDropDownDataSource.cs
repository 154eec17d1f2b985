namespace Valdera.Desktop.Design
{
    /// <summary>
    /// Provides the data source of a dropdown editor for a property.
    /// </summary>
    public interface IUbiDropDownDataSource
    {
        /// <summary>
        /// The instance lets the source choose its data per edited object.
        /// </summary>
        UbiDataSourceDescriptor GetDropDownDataSource(string propertyName, object instance);
    }
}
