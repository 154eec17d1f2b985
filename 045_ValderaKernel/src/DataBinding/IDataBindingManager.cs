using System;
using System.Linq;
using System.Windows.Forms;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Core;



namespace Valdera.Kernel.DataBinding
{
    /// <summary>
    /// Provide accessors for data binding with an UI object
    /// </summary>
    public interface IDataBindingManager
    {
        /// <summary>
        /// The managed object type
        /// </summary>
        Type DataBindingObjectType { get; }

        /// <summary>
        /// Return the main manager of the database binding manager
        /// </summary>
        UbiMainManager MainManager { get; }

        /// <summary>
        /// Get the property field schema from a given property path
        /// </summary>
        /// <param name="propertyPath">The property path declaration </param>
        /// <returns>Returns the property filed schema</returns>
        UbiDataSourceFieldSchema GetPropertyDescriptorFromType(System.String propertyPath);
    }
}
