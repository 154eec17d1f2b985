/*
 * Uses the same get/set contract for property values as the accessor base, but each mapper is
 * bound at construction to one UbiDomain, exposed through the get-only SqlDomain.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using Valdera.Kernel.Core;

namespace Valdera
{
    namespace Kernel
    {
        namespace Meta
        {
            /// <summary>
            /// Encapsulate data access. 
            /// </summary>
            /// 
            /// <remarks> 
            /// Store property values.  
            /// </remarks>
            ///
            public abstract class UbiPropertyMapper
            {
                public UbiPropertyMapper(UbiDomain domain) {
                    SqlDomain = domain;
                }

                /// <summary>
                /// Get-only auto-property, assigned once by the constructor and never changed
                /// afterwards.
                /// </summary>
                public UbiDomain SqlDomain { get; }

                public abstract object GetPropertyValue (
                    UbiBaseObject instance, 
                    UbiProperty property);
					
                public abstract void SetPropertyValue (
                    UbiBaseObject instance, 
                    UbiProperty property, 
                    object val);
            }
        }
    }
}
