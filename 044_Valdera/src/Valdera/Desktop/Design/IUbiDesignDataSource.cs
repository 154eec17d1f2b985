using System.Collections;

namespace Valdera.Desktop.Design
{
    /// <summary>
    /// Provides the list of values shown at design time for a property.
    /// </summary>
    public interface IUbiDesignDataSource
    {
        /// <summary>
        /// Returns the values offered at design time for the named property.
        /// </summary>
        IList GetDesignDataSource(string propertyName);
    }
}
