/*
 * Owns the storage schema. Its factory creates the folder and entry factories plus a collection
 * property over storage entries. An instance exposes those factories and finds an entry by
 * filtering that collection on its Name property.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta
{
    [Serializable]
    public sealed class StorageManagerObject : UbiManagerObject
    {
        private StorageManagerObject(Factory factory, UbiMainManager mainMng)
            : base(factory, mainMng)
        {
        }

        public StorageFolderObject.Factory StorageFolderFactory
        {
            get
            {
                return Model().StorageFolderFactory;
            }
        }

        public StorageEntryObject.Factory StorageEntryFactory
        {
            get
            {
                return Model().StorageEntryFactory;
            }
        }

        public UbiCollection GetAllStorageEntries()
        {
            return CollectionPropertyValue(Model().ColStorageEntryProperty);
        }

        public StorageEntryObject GetStorageEntryByName(string name)
        {
            // The name is quoted so it is embedded as a string literal in the filter text. If
            // several entries share a name, the collection's first match is returned.
            return (StorageEntryObject)GetAllStorageEntries().SuchThat("Name = " + UbiString.Quote(name)).FirstElement;
        }

        private Factory Model()
        {
            return ((Factory)GetFactory());
        }

        [Serializable]
        public class Factory : UbiManagerObject.Factory
        {
            internal readonly StorageFolderObject.Factory StorageFolderFactory;
            internal readonly StorageEntryObject.Factory StorageEntryFactory;

            public readonly UbiProperty ColStorageEntryProperty;

            public Factory(UbiBaseWorld world)
                : base(world, typeof(StorageManagerObject), "StorageManager")
            {
                // The folder and entry factories are created here so each can take this factory's
                // world object.
                StorageFolderFactory = new StorageFolderObject.Factory(this);
                StorageEntryFactory = new StorageEntryObject.Factory(this);
                // Collection property bound to the entry type's primary key index;
                // GetAllStorageEntries reads it and GetStorageEntryByName filters it.
                ColStorageEntryProperty = new UbiProperty(this, "StorageEntry", UbiCollection.DefaultDomain, "UbiStorageEntry.IdxPrimaryKey(*)");
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new StorageManagerObject(this, mainMng);
            }
        }
    }
}
