using System;

using Valdera.Kernel.Domains;

namespace Valdera.Kernel.DataBinding
{
    /// <summary>
    /// Field schema interface
    /// </summary>
    public interface IGenericDataSourceFieldDescriptor
    {
        /// <summary>
        /// The property type
        /// </summary>
        Type DataType{ get; }

        /// <summary>
        /// The property display name
        /// </summary>
        String DisplayName { get; }

        /// <summary>
        /// When the property is readonly, no access to 'SetValue Method is allowed'
        /// </summary>
        Boolean IsReadOnly { get; }
        
        /// <summary>
        /// The length of the property
        /// </summary>
        Int32 Length { get; }

        /// <summary>
        /// The precision of the property (when numeric)
        /// </summary>
        Int32 Precision { get; }

        /// <summary>
        /// The scale of the property
        /// </summary>
        Int32 Scale { get; }

        /// <summary>
        /// Is the property is nullable
        /// </summary>
        Boolean Nullable { get; }
                
        /// <summary>
        /// (optional)A null value validator, by default return null 
        /// </summary>
        UbiValidateElement MandatoryElement { get; }

    }
}
