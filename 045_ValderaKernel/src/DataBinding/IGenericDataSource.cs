using System;


namespace Valdera.Kernel.DataBinding
{
    /// <summary>
    /// Specify the common interface that a datasource must implement
    /// </summary>
    public interface IGenericDataSource
    {
        /// <summary>
        /// Return the property schema for a given datasource
        /// </summary>
        /// <param name="name">The managed name </param>
        /// <returns>Return the property schema for a given datasource</returns>
        IGenericDataSourceFieldDescriptor GetPropertyDescriptor(String name);

        /// <summary>
        /// Return the value of a property for the specified name
        /// </summary>
        /// <param name="name">The managed name </param>
        /// <returns>Return the field value for the specified accessor pathFroTheName</returns>
        Object GetFieldValue(String name);

    }

}
