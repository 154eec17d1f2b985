/*
 * Stores a persistent mapping from a class name and property name to an alias and an alias type
 * name. Each accessor reads or writes a string through a property definition held by the nested
 * Factory. Factory declares four mandatory string properties of length 128, a primary key over
 * ClassName, PropertyName and AliasTypeName, and an index named ByAlias over ClassName and Alias,
 * and it allows direct updates. It also creates instances and typed lists of entries.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
    [Serializable]
    public sealed class UbiExportDictionaryEntryObject : UbiBaseObject, IUbiExportDictionaryEntry
    {
        /// <summary>
        /// Private, so instances come only from Factory.NewInstance.
        /// </summary>
        private UbiExportDictionaryEntryObject(Factory factory, UbiMainManager mainMng)
            : base(factory, mainMng)
        {
        }

        public string ClassName
        {
            get
            {
                return StringPropertyValue(Model().ClassNameProperty);
            }
            set
            {
                SetStringPropertyValue(Model().ClassNameProperty, value);
            }
        }

        public string PropertyName
        {
            get
            {
                return StringPropertyValue(Model().PropertyNameProperty);
            }
            set
            {
                SetStringPropertyValue(Model().PropertyNameProperty, value);
            }
        }

        public string Alias
        {
            get
            {
                return StringPropertyValue(Model().AliasProperty);
            }
            set
            {
                SetStringPropertyValue(Model().AliasProperty, value);
            }
        }

        public string AliasTypeName
        {
            get
            {
                return StringPropertyValue(Model().AliasTypeNameProperty);
            }
            set
            {
                SetStringPropertyValue(Model().AliasTypeNameProperty, value);
            }
        }

        /// <summary>
        /// Casts to the nested Factory that defines the four properties; any other factory would
        /// make the cast fail.
        /// </summary>
        private Factory Model()
        {
            return (Factory)GetFactory();
        }

        [Serializable]
        public sealed class Factory : UbiBaseObject.Factory, ISbfSystemFactory
        {
            internal readonly UbiProperty ClassNameProperty;
            internal readonly UbiProperty PropertyNameProperty;
            internal readonly UbiProperty AliasProperty;
            internal readonly UbiProperty AliasTypeNameProperty;

            internal Factory(UbiExportManagerObject.Factory managerFactory)
                : base(managerFactory.WorldObject, typeof(UbiExportDictionaryEntryObject), "UbiExportDictionaryEntry")
            {

                ClassNameProperty = new UbiProperty(this, "ClassName", UbiString.Domain.Make(128, true), UbiProperty.Flags.Mandatory);
                PropertyNameProperty = new UbiProperty(this, "PropertyName", UbiString.Domain.Make(128, true), UbiProperty.Flags.Mandatory);
                AliasProperty = new UbiProperty(this, "Alias", UbiString.Domain.Make(128, true), UbiProperty.Flags.Mandatory);
                AliasTypeNameProperty = new UbiProperty(this, "AliasTypeName", UbiString.Domain.Make(128, true), UbiProperty.Flags.Mandatory);

                // Alias is not part of the key, so a class and property can have one entry per
                // distinct AliasTypeName.
                MakePrimaryKey("IdxPrimaryKey", ClassNameProperty, PropertyNameProperty, AliasTypeNameProperty);

                // The index object is not stored in a field; the factory is passed to its
                // constructor.
                new UbiIndex(this, "ByAlias", new UbiProperty[] { ClassNameProperty, AliasProperty }, true, true, "");

                SetAllowsDirectUpdate();
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new UbiExportDictionaryEntryObject(this, mainMng);
            }

            /// <summary>
            /// Typed wrapper; the cast expects base.NewCollection() to return the
            /// UbiList&lt;IUbiExportDictionaryEntry&gt; that the override below constructs.
            /// </summary>
            public UbiList<IUbiExportDictionaryEntry> NewCollection()
            {
                return (UbiList<IUbiExportDictionaryEntry>)base.NewCollection();
            }

            public override UbiCollection NewCollection(object[] contents, Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
            {
                return new UbiList<IUbiExportDictionaryEntry>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
            }
        }
    }
}
