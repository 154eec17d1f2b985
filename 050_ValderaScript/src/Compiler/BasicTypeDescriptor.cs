/*
 * Provides one shared descriptor for each built-in framework type the script language uses, along
 * with a registry that maps a framework type back to its descriptor. Each descriptor adds itself
 * to the dictionary as it is constructed, so Lookup and Find work for every static field below.
 * Lookup returns null for an unregistered type, while Find throws.
 */
using System;
using System.Collections.Generic;
namespace Valdera.Script.Compiler
{
    public class BasicTypeDescriptor : TypeDescriptor
    {
        #region Fields
        /// <summary>
        /// Static initializers run in textual order, so this dictionary must stay above the
        /// descriptor fields; otherwise their constructors would write into a null dictionary.
        /// </summary>
        private static readonly Dictionary<System.Type, BasicTypeDescriptor> _byType = new Dictionary<System.Type, BasicTypeDescriptor>();
        public static readonly TypeDescriptor Boolean = new BasicTypeDescriptor(typeof(Boolean));
        public static readonly TypeDescriptor Integer = new BasicTypeDescriptor(typeof(Int64));
        public static readonly TypeDescriptor Decimal = new BasicTypeDescriptor(typeof(Decimal));
        public static readonly TypeDescriptor Double = new BasicTypeDescriptor(typeof(Double));
        public static readonly TypeDescriptor String = new BasicTypeDescriptor(typeof(String));
        public static readonly TypeDescriptor DateTime = new BasicTypeDescriptor(typeof(DateTime));
        public static readonly TypeDescriptor TimeSpan = new BasicTypeDescriptor(typeof(TimeSpan));
        public static readonly TypeDescriptor Object = new BasicTypeDescriptor(typeof(Object));
        public static readonly TypeDescriptor Nothing = new BasicTypeDescriptor(typeof(DBNull));
        public static readonly TypeDescriptor Void = new BasicTypeDescriptor(typeof(void));
        #endregion
        #region Construction
        internal BasicTypeDescriptor(System.Type type)
          : base(type)
        {
            // The indexer overwrites, so a second descriptor for the same framework type replaces
            // the first in the registry.
            _byType[type] = this;
        }
        #endregion
        #region TypeDescriptor Members
        public override String ToString()
        {
            return Type.Name;
        }
        public static BasicTypeDescriptor Lookup(Type frameworkType)
        {
            return _byType.TryGetValue(frameworkType, out var obj) ? obj : null;
        }
        public static BasicTypeDescriptor Find(Type frameworkType)
        {
            return _byType[frameworkType];
        }
        #endregion
    }
}
