/*
 * Holds a column's table name, field name, numeric type and length as plain auto-properties. A
 * nested factory, shared through the static FACTORY field, describes the same four values as named
 * properties with string and 32-bit integer domains, and it builds new descriptors for a given
 * parent.
 */
namespace Valdera.Kernel.Meta
{
    using Valdera.Kernel.Core;

    public class UbiColumnDescriptor : UbiSerializableObject
    {
        /// <summary>
        /// Created once when the type is first used and passed to every constructor call, so all
        /// descriptors share one factory and one set of property definitions.
        /// </summary>
        public static readonly UbiSerializableObject.Factory FACTORY = new UbiColumnDescriptorFactory();


        public UbiColumnDescriptor(object parent)
            : base(FACTORY, parent)
        {
        }

        public string TableName { get; set; }
        public string FieldName { get; set; }
        public int FieldType { get; set; }
        public int FieldLength { get; set; }


        internal class UbiColumnDescriptorFactory : UbiSerializableObject.Factory
        {
            private readonly UbiProperty _tableNameProperty;
            private readonly UbiProperty _fieldNameProperty;
            private readonly UbiProperty _fieldTypeProperty;
            private readonly UbiProperty _fieldLengthProperty;

            /// <summary>
            /// The base receives the external name and the concrete type, and CreateObject returns
            /// that same type, so both identify one class.
            /// </summary>
            public UbiColumnDescriptorFactory() : base("UbiColumnDescriptor", typeof(UbiColumnDescriptor))
            {
                _tableNameProperty = new UbiProperty(this, "TableName", UbiString.DefaultDomain);
                _fieldNameProperty = new UbiProperty(this, "FieldName", UbiString.DefaultDomain);
                // Type and length use the 32-bit integer domain, as their int properties do.
                _fieldTypeProperty = new UbiProperty(this, "FieldType", UbiInteger.Int32Domain);
                _fieldLengthProperty = new UbiProperty(this, "FieldLength", UbiInteger.Int32Domain);
            }

            /// <summary>
            /// The parent is passed through unchanged, so a descriptor made by the factory matches
            /// one built with the public constructor.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                return new UbiColumnDescriptor(parent);
            }
        }
    }
}
