/*
 * Defines the persisted storage entry type: a named object with a byte-array payload, linked to a
 * folder by id and keyed by its own instance id. The nested Factory declares the property
 * descriptors and the primary key index once per world. Each instance reads and writes its values
 * through the descriptors of the factory that created it.
 */
using System;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
    [Serializable]
    public sealed class StorageEntryObject : UbiBaseObject
    {
        private StorageEntryObject(Factory factory, UbiMainManager mainMng)
            : base(factory, mainMng)
        {
        }


        /// <summary>
        /// Mandatory string, limited to 255 by its domain.
        /// </summary>
        public string Name
        {
            get { return StringPropertyValue(Model().NameProperty); }
            set { SetStringPropertyValue(Model().NameProperty, value); }
        }

        /// <summary>
        /// Typed as object but backed by a byte-array domain property.
        /// </summary>
        public object Data
        {
            get { return GetPropertyValue(Model().DataProperty); }
            set { SetPropertyValue(Model().DataProperty, value); }
        }

        private Factory Model()
        {
            return ((Factory)GetFactory());
        }

        [Serializable]
        public sealed class Factory : UbiBaseObject.Factory, ISbfSystemFactory
        {
            internal readonly UbiProperty InstanceIdProperty;
            internal readonly UbiProperty NameProperty;
            internal readonly UbiProperty InstanceIdParentFolderProperty;
            internal readonly UbiProperty DataProperty;
            internal readonly UbiProperty LayerProperty;

            /// <summary>
            /// Built by the storage manager's factory and attached to the same world object. The
            /// type is registered as "UbiStorageEntry", which the manager's entry collection refers
            /// to.
            /// </summary>
            internal Factory(StorageManagerObject.Factory managerFactory)
                : base(managerFactory.WorldObject, typeof(StorageEntryObject), "UbiStorageEntry")
            {
                // The instance id is mandatory and read-only, and it becomes the sole key of
                // IdxPrimaryKey below.
                InstanceIdProperty = new UbiProperty(this, InstanceIdPropertyName, InstanceIdPropertyName, UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
                NameProperty = new UbiProperty(this, "Name", UbiString.Domain.Make(255, true), UbiProperty.Flags.Mandatory);
                // The parent folder id is mandatory and read-only; here it is only a Guid value,
                // with no reference property resolving it to a folder.
                InstanceIdParentFolderProperty = new UbiProperty(this, "InstanceIdParentFolder", "InstanceIdParentFolder", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
                DataProperty = new UbiProperty(this, "Data", "Data", UbiByteArray.DefaultDomain);
                // Layer is held in a byte-sized integer domain.
                LayerProperty = new UbiProperty(this, "Layer", "Layer", UbiInteger.ByteDomain);

                MakePrimaryKey("IdxPrimaryKey", InstanceIdProperty);

                SetAllowsDirectUpdate();
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new StorageEntryObject(this, mainMng);
            }
        }
    }
}
