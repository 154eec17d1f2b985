/*
 * Gives script-defined objects their kernel class, Factory, which is a UbiClass for
 * UbiScriptObject instances. CompareTo sorts null first, treats the same instance as equal and
 * orders objects of different factories by factory name. For two distinct objects of the same
 * factory, and for property reads, it throws "NIY". The factory compares values with nulls first,
 * accepts only UbiScriptObject values in ConvertValue, and throws for SQL mapping and for parsing.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiScriptObject.
	/// </summary>
	public sealed class UbiScriptObject : UbiKernelObject
	{
		public UbiScriptObject(Factory factory) : base (factory)
		{
		}
		
		public override int CompareTo(object val)
		{
		    // Any object sorts after null.
		    if (val == null)
		    {
		        return 1;
		    }
		    if (val == this)
		    {
		        return 0;
		    }
		    // Throws InvalidCastException when the value is not a UbiKernelObject, or when either
		    // factory is not a UbiScriptObject.Factory.
		    var kernelObj = (UbiKernelObject)val;
		    var thisFactory = (UbiScriptObject.Factory)GetFactory();
		    var valFactory = (UbiScriptObject.Factory)kernelObj.GetFactory();
		    if (thisFactory != valFactory)
		    {
		        // Ordinal comparison, so names order by character code, for example "Alpha" before
		        // "beta".
		        return string.CompareOrdinal(thisFactory.Name, valFactory.Name);
		    }

		    throw new UbiException("NIY");
		}

        internal override object GetPropertyValue(SbfContext context, UbiProperty property) {
			throw new UbiException("NIY");
		}
        /// <summary>
        /// Summary description for Factory.
        /// </summary>
        [Serializable]
        public sealed class Factory : UbiClass
        {
            public Factory(UbiBaseWorld world, string name) : base(world, typeof(UbiScriptObject), name)
            {
            }

            /// <summary>
            /// Identical references, including two nulls, compare equal; a null sorts before any
            /// object.
            /// </summary>
            public override int CompareValues(object val1, object val2)
            {
                if (val1 == val2)
                {
                    return 0;
                }
                if (val1 == null)
                {
                    return -1;
                }
                if (val2 == null)
                {
                    return 1;
                }
                return ((UbiScriptObject)val1).CompareTo((UbiScriptObject)val2);
            }

            public override object ConvertValue(object val)
            {
                // Values are passed through unchanged; anything else, including null, raises an
                // internal error.
                if (!(val is UbiScriptObject))
                {
                    throw UbiCore.InternalError("Cannot convert to object: " + val);
                }
                return val;
            }

            /// <summary>
            /// Script objects have no SQL mapping, so both SQL members throw.
            /// </summary>
            public override string GetSqlTypeString(Sql.SbfSqlDialect dialect)
            {
                throw UbiCore.InternalError("Unsupported SQL object type");
            }

            public override object GetSqlValue(UbiCache cache, Sql.SbfSqlDialect dialect, Sql.UbiSqlResultSet rs, int colIndex)
            {
                throw UbiCore.InternalError("Unsupported SQL object type");
            }

            public override object ParseValue(string s)
            {
                throw UbiCore.InternalError("Cannot parse as UbiKernelObject: " + s);
            }
        }

	}
}
