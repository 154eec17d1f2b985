/*
 * Declares the abstract contract for reading and writing one property's value on an object
 * instance; each call names both the instance and the property, and subclasses decide where the
 * values live.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;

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
            public abstract class UbiPropertyAccessors
			{
				public abstract object GetPropertyValue (
					UbiBaseObject velnefenInstance, 
					UbiProperty property);
					
				public abstract void SetPropertyValue (
					UbiBaseObject velnefenInstance, 
					UbiProperty property, 
					object val);
			}
		}
	}
}
