/*
 * Defines the persisted storage folder type, registered as "UbiStorageFolder", with a name, a
 * layer and a link to its parent folder. Each folder stores its parent's instance id, and the
 * ParentFolder property resolves that id through the folder type's own primary key index, so
 * folders form a tree within one type. The name can be assigned only from within this class.
 */
using System;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
    [Serializable]
    public sealed class StorageFolderObject : UbiBaseObject
    {
        private StorageFolderObject(Factory factory, UbiMainManager mainMng)
            : base(factory, mainMng)
        {
        }


        public string Name
        {
            get { return StringPropertyValue(Model().NameProperty); }
            // The private setter lets outside code read the name but not assign it.
            private set { SetStringPropertyValue(Model().NameProperty, value); }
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
            internal readonly UbiProperty LayerProperty;
            internal readonly UbiProperty ParentFolderProperty;

            internal Factory(StorageManagerObject.Factory managerFactory)
                : base(managerFactory.WorldObject, typeof(StorageFolderObject), "UbiStorageFolder")
            {
                InstanceIdProperty = new UbiProperty(this, InstanceIdPropertyName, InstanceIdPropertyName, UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
                NameProperty = new UbiProperty(this, "Name", UbiString.Domain.Make(255, true), UbiProperty.Flags.Mandatory);
                InstanceIdParentFolderProperty = new UbiProperty(this, "InstanceIdParentFolder", "InstanceIdParentFolder", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
                LayerProperty = new UbiProperty(this, "Layer", "Layer", UbiInteger.ByteDomain);
                // Resolves InstanceIdParentFolder through UbiStorageFolder.IdxPrimaryKey, the
                // index created below, so a folder's parent is another folder of this same type.
                ParentFolderProperty = new UbiProperty(this, "ParentFolder", UbiBaseObject.DefaultDomain, "UbiStorageFolder.IdxPrimaryKey(InstanceIdParentFolder)", UbiProperty.Flags.Mandatory);

                // IdxPrimaryKey is keyed on the instance id alone; the ParentFolder lookup above
                // depends on this index name and key.
                MakePrimaryKey("IdxPrimaryKey", InstanceIdProperty);

                SetAllowsDirectUpdate();
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new StorageFolderObject(this, mainMng);
            }
        }
    }
}
