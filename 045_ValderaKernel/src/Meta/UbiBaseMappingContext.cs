/*
 * Base for mapping contexts that record which objects were changed during an edit and which object
 * types those changes touch. Each recorded key goes into an ordered list, a set for duplicate
 * checks and a per-factory list. Each new key also stamps its factory and all ancestors with a
 * rising modification tick. NeedsPatch compares a caller's tick with those stamps to tell whether
 * a factory's data changed since then, and nested contexts made by Clone continue the parent's
 * tick count.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta
{
    public abstract class UbiBaseMappingContext : IUbiMappingContext
    {
        private UbiBaseObject _primaryObject;
        /// <summary>
        /// Maps each factory to the tick of its latest change; MarkFactoryAsModified writes it for
        /// the factory and its ancestors.
        /// </summary>
        protected Dictionary<UbiBaseObject.Factory, long> _modifiedFactories;
        /// <summary>
        /// Counter raised by one per marked change; ResetModifiedFactories does not reset it.
        /// </summary>
        protected long _lastModificationTick;

        protected abstract UbiBaseMappingContext CreateMappingContext(UbiObjectBuilder builder);
        internal abstract void UpdateFromNestedMappingContext(UbiBaseMappingContext nestedMappingCtx, bool isolatedMode);
        public abstract UbiTransactable CreateObject(UbiInterface interf);
        internal abstract UbiTransactable LookupEditClone(SbfContext context, UbiTransactable objToClone);
        internal abstract UbiTransactable CloneForEdit(SbfContext context, UbiTransactable objToClone);
        public abstract UbiTransactable CloneForEdit(UbiTransactable objToClone);
        public abstract void Add(UbiTransactable obj, UbiTransactable nextObj);
        public abstract void Update(UbiTransactable obj);
        internal abstract void Delete(SbfContext context, UbiTransactable transactable, UbiTransactable nextTransactable, SbfBulkDeleteInfos bulkDelete, bool skipHistoryManagement);
        public abstract System.Collections.ICollection ModifiedObjects { get; }
        public abstract int ModifiedObjectsCount { get; }
        public abstract UbiTransactable Submit(UbiErrorContainer errors, bool acceptWarnings);

        protected UbiBaseMappingContext(UbiObjectBuilder builder)
        {
            Builder = builder;
            _modifiedFactories = new Dictionary<UbiBaseObject.Factory, long>();
        }

        /// <summary>
        /// The clone is linked to this context as its parent and inherits the current tick, so
        /// ticks issued later in the clone exceed every tick this context had issued at cloning
        /// time.
        /// </summary>
        internal virtual UbiBaseMappingContext Clone(UbiObjectBuilder builder)
        {
            var cloneMappingCtx = CreateMappingContext(builder);
            cloneMappingCtx.SetParentMappingContext(this);

            return cloneMappingCtx;
        }

        internal UbiBaseMappingContext ParentMappingContext { get; private set; }

        protected void SetParentMappingContext(UbiBaseMappingContext parentMappingContext)
        {
            ParentMappingContext = parentMappingContext;
            _lastModificationTick = parentMappingContext._lastModificationTick;
        }

        protected internal UbiObjectBuilder Builder { get; }

        internal virtual void OnScopeDisposed(UbiTransactionScope scope)
        {
        }

        /// <summary>
        /// Example: with factory B whose parent is A and the counter at 4, the counter becomes 5
        /// and both B and A are stamped 5, so a check on the parent sees changes made to a
        /// subclass.
        /// </summary>
        protected internal void MarkFactoryAsModified(UbiBaseObject.Factory factory)
        {
            _lastModificationTick += 1;

            while (factory != null)
            {
                _modifiedFactories[factory] = _lastModificationTick;
                factory = (UbiBaseObject.Factory)factory.ParentClass;
            }
        }

        protected void ResetModifiedFactories()
        {
            _modifiedFactories.Clear();
        }

        /// <summary>
        /// Example: with B stamped 5, NeedsPatch(3, B) and NeedsPatch(-1, B) are true and
        /// NeedsPatch(5, B) is false. A factory never stamped gives false, even for -1.
        /// </summary>
        internal bool NeedsPatch(long tick, UbiBaseObject.Factory factory)
        {
            if (_modifiedFactories.TryGetValue(factory, out long factoryTick))
            {
                if (factoryTick > tick || tick == -1)
                {
                    return true;
                }
            }

            return false;
        }

        public UbiTransactable PrimaryObject
        {
            get
            {
                return _primaryObject;
            }

            internal set
            {
                _primaryObject = (UbiBaseObject)value;
            }
        }

        /// <summary>
        /// Wraps the call in a pooled SbfContext built from the object's main manager and disposed
        /// on return. The object must be a UbiBaseObject, or the cast throws.
        /// </summary>
        public UbiTransactable LookupEditClone(UbiTransactable objToClone)
        { 
            using (var scCtx = SbfContext.FromMainManager(((UbiBaseObject)objToClone).MainManager))
            {
                return LookupEditClone(scCtx, objToClone);
            }
        }

        /// <summary>
        /// Duplicates are rejected before anything is recorded, so a key appears once in each of
        /// the three structures and a repeated key does not raise the tick. The caller passes all
        /// three structures and must keep them in step.
        /// </summary>
        protected void AddModifiedKey<KeyType>(KeyType newKey
           , UbiBaseObject.Factory factory
           , UbiArrayList orderedModifiedKeys
           , HashSet<KeyType> unorderedModifiedKeys
           , Dictionary<UbiBaseObject.Factory, List<KeyType>> modifiedKeysByFactory
           )
        {
            if (unorderedModifiedKeys.Contains(newKey))
            {
                return;
            }

            orderedModifiedKeys.Add(newKey);
            unorderedModifiedKeys.Add(newKey);
            MarkFactoryAsModified(factory);
            GetWritableModifiedObjectsByFactory(factory, true, modifiedKeysByFactory).Add(newKey);
        }

        /// <summary>
        /// Returns a new list, so callers cannot alter the stored per-factory lists through it.
        /// </summary>
        protected static IEnumerable<KeyType> GetReadOnlyModifiedObjectsByFactory<KeyType>(UbiBaseObject.Factory factory, Dictionary<UbiBaseObject.Factory, List<KeyType>> modifiedKeysByFactory)
        {
            List<KeyType> res = new List<KeyType>();
            AppendReadOnlyModifiedKeysByFactory(factory, res, modifiedKeysByFactory);

            return res;
        }

        /// <summary>
        /// Appends the factory's own keys, then recurses into each subclass, but only for an
        /// abstract factory. Example: abstract A with subclasses B and C yields A's keys, then B's,
        /// then C's. Subclasses of a concrete factory are not visited.
        /// </summary>
        private static void AppendReadOnlyModifiedKeysByFactory<KeyType>(UbiBaseObject.Factory factory, List<KeyType> modifiedObjects, Dictionary<UbiBaseObject.Factory, List<KeyType>> modifiedKeysByFactory)
        {
            if (modifiedKeysByFactory.TryGetValue(factory, out List<KeyType> list))
            {
                modifiedObjects.AddRange(list);
            }

            if (factory.IsAbstract)
            {
                foreach (UbiBaseObject.Factory f in factory.Subclasses)
                {
                    AppendReadOnlyModifiedKeysByFactory(f, modifiedObjects, modifiedKeysByFactory);
                }
            }
        }


        /// <summary>
        /// With createIfNotExist false, a missing factory yields null. With true, an empty list is
        /// stored and returned, so additions go straight into the dictionary.
        /// </summary>
        protected static List<KeyType> GetWritableModifiedObjectsByFactory<KeyType>(UbiBaseObject.Factory factory, bool createIfNotExist, Dictionary<UbiBaseObject.Factory, List<KeyType>> modifiedKeysByFactory)
        {
            if (!modifiedKeysByFactory.TryGetValue(factory, out List<KeyType> res))
            {
                if (!createIfNotExist)
                {
                    return null;
                }

                res = new List<KeyType>();
                modifiedKeysByFactory[factory] = res;
            }

            return res;
        }

        /// <summary>
        /// Removes the key from all three structures and drops a factory's list once it is empty,
        /// so the dictionary holds no empty lists. Modification ticks are left unchanged.
        /// </summary>
        protected static void UnregisterKey<KeyType>(UbiBaseObject.Factory factory, KeyType keyToUnregister, UbiArrayList modifiedKeys, HashSet<KeyType> unorderedModifiedKeys, Dictionary<UbiBaseObject.Factory, List<KeyType>> modifiedKeysByFactory)
        {
            modifiedKeys.Remove(keyToUnregister);
            unorderedModifiedKeys.Remove(keyToUnregister);

            var factoryModifiedKeys = GetWritableModifiedObjectsByFactory(factory, false, modifiedKeysByFactory);

            if (factoryModifiedKeys != null)
            {
                factoryModifiedKeys.Remove(keyToUnregister);
                if (factoryModifiedKeys.Count == 0)
                {
                    modifiedKeysByFactory.Remove(factory);
                }
            }
        }
    }
}
