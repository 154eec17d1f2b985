/*
 * Builds UbiError.ExtendedMessage values for kernel error cases, each pairing a short text with a
 * longer one obtained from the world's DetailedMessageProvider for the same case and arguments.
 * The short text comes from one of three places: a formatting method on UbiMetaStrings that takes
 * the same arguments, a fixed string from UbiMetaStringsBase, or an English literal concatenated
 * here. The provider holds only the world it was created with and reads its
 * DetailedMessageProvider on every call, so no message is cached and each property getter returns
 * a new object.
 */
using System.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core
{
    public sealed class UbiErrorMessageProvider
    {
        /// <summary>
        /// Set once by the internal constructor; every member dereferences it, so a provider built
        /// with a null world throws NullReferenceException on first use.
        /// </summary>
        private readonly UbiBaseWorld _world;

        internal UbiErrorMessageProvider(UbiBaseWorld world)
        {
            _world = world;
        }

        internal UbiError.ExtendedMessage UniqueIndexCollisionBetweenTwoInstances(UbiIndex uniqueIndex, UbiBaseObject instance1,
            UbiBaseObject instance2)
        {
            // The short text is formatted from the index alone, while only the detailed text
            // receives both colliding instances.
            return new UbiError.ExtendedMessage(UbiMetaStrings.UniqueIndexViolation(uniqueIndex),
                _world.DetailedMessageProvider.UniqueIndexCollisionBetweenTwoInstances(uniqueIndex, instance1, instance2));
        }

        internal UbiError.ExtendedMessage UniqueIndexCollisionBetweenManyInstances(UbiIndex uniqueIndex, IEnumerable instances)
        {
            return new UbiError.ExtendedMessage(UbiMetaStrings.UniqueIndexViolationMultiple(uniqueIndex),
                _world.DetailedMessageProvider.UniqueIndexCollisionBetweenManyInstances(uniqueIndex, instances));
        }

        /// <summary>
        /// With the colliding key property known, the short text is the fixed
        /// PrimaryKeyPropertyConflict string; the overload below, without that property, formats
        /// ObjectAlreadyExists from the instance instead.
        /// </summary>
        internal UbiError.ExtendedMessage PrimaryKeyCollision(UbiTransactable instance, UbiTransactable alreadyExistingInstance, UbiProperty propertyFromPK)
        {
            return new UbiError.ExtendedMessage(UbiMetaStringsBase.PrimaryKeyPropertyConflict,
                _world.DetailedMessageProvider.PrimaryKeyCollision(instance, alreadyExistingInstance, propertyFromPK));
        }

        internal UbiError.ExtendedMessage PrimaryKeyCollision(UbiTransactable instance, UbiTransactable alreadyExistingInstance)
        {
            return new UbiError.ExtendedMessage(UbiMetaStrings.ObjectAlreadyExists(instance),
                _world.DetailedMessageProvider.PrimaryKeyCollision(instance, alreadyExistingInstance));
        }

        internal UbiError.ExtendedMessage PropertyModifiedOnBothSides(UbiTransactable instance, UbiProperty property)
        {
            return new UbiError.ExtendedMessage(UbiMetaStringsBase.PropertyModifiedOnBothSides,
                _world.DetailedMessageProvider.PropertyModifiedOnBothSides(instance, property));
        }

        internal UbiError.ExtendedMessage ObjectModifiedOnServer(UbiTransactable modifiedInstance)
        {
            return new UbiError.ExtendedMessage(UbiMetaStrings.ObjectModifiedInCache(modifiedInstance),
                _world.DetailedMessageProvider.ObjectModifiedOnServer(modifiedInstance));
        }

        internal UbiError.ExtendedMessage ObjectDeletedOnServer(UbiTransactable deletedInstance)
        {
            return new UbiError.ExtendedMessage(UbiMetaStrings.ObjectDeletedInCache(deletedInstance),
                _world.DetailedMessageProvider.ObjectDeletedOnServer(deletedInstance));
        }

        /// <summary>
        /// A property rather than a method because the case takes no arguments; each get still
        /// allocates a new message.
        /// </summary>
        internal UbiError.ExtendedMessage ExportManagerConfigurationIsNotSet
        {
            get
            {
                return new UbiError.ExtendedMessage(UbiMetaStringsBase.ExportManagerNoConfiguration,
                    _world.DetailedMessageProvider.ExportManagerConfigurationIsNotSet);
            }
        }

        internal UbiError.ExtendedMessage ExportManagerInvalidFactoryName(string externalName)
        {
            return new UbiError.ExtendedMessage(UbiMetaStrings.ExportManagerInvalidFactoryName(externalName),
                _world.DetailedMessageProvider.ExportManagerInvalidFactoryName(externalName));
        }

        internal UbiError.ExtendedMessage MandatoryPropertyIsNotSet(UbiTransactable instance, UbiProperty mandatoryProperty)
        {
            return new UbiError.ExtendedMessage(UbiMetaStrings.PropertyIsMandatory(mandatoryProperty),
                _world.DetailedMessageProvider.MandatoryPropertyIsNotSet(instance, mandatoryProperty));
        }

        internal UbiError.ExtendedMessage PKPropertyHasItsDefaultValue(UbiTransactable instance, UbiProperty propertyFromPK)
        {
            // Reads propertyFromPK.Name before the detailed provider is called, so a null property
            // throws NullReferenceException here; for a property named Price the short text is:
            // The property 'Price' is not set.
            return new UbiError.ExtendedMessage(
                "The property '" + propertyFromPK.Name + "' is not set",
                _world.DetailedMessageProvider.PKPropertyHasItsDefaultValue(instance, propertyFromPK));
        }

        internal UbiError.ExtendedMessage PKPropertyCantBeUpdated(UbiTransactable instance, UbiProperty propertyFromPK)
        {
            return new UbiError.ExtendedMessage(
                "Invalid attempt to modify primary key: " + propertyFromPK.FullName,
                _world.DetailedMessageProvider.PKPropertyCantBeUpdated(instance, propertyFromPK));
        }

        internal UbiError.ExtendedMessage PKPropertyCantBeUpdatedInEditMode(UbiTransactable instance, UbiProperty propertyFromPK)
        {
            // Unlike the two methods above, the short text names the instance, not the property:
            // concatenation calls its ToString, and a null instance adds nothing.
            return new UbiError.ExtendedMessage(
                "invalid attempt to modify primary key in edit mode: " + instance,
                _world.DetailedMessageProvider.PKPropertyCantBeUpdatedInEditMode(instance, propertyFromPK));
        }

        internal UbiError.ExtendedMessage PropertyUpdateFailed(UbiTransactable instance, UbiProperty property)
        {
            return new UbiError.ExtendedMessage("cannot set " + property.FullName,
                _world.DetailedMessageProvider.PropertyUpdateFailed(instance, property));
        }


        internal UbiError.ExtendedMessage CacheConflictsError
        {
            get
            {
                return new UbiError.ExtendedMessage(UbiMetaStringsBase.CacheConflictsError,
                    _world.DetailedMessageProvider.CacheConflictsError);
            }
        }

        internal UbiError.ExtendedMessage CacheConflictsWarning
        {
            get
            {
                return new UbiError.ExtendedMessage(UbiMetaStringsBase.CacheConflictsWarning,
                    _world.DetailedMessageProvider.CacheConflictsWarning);
            }
        }

        internal UbiError.ExtendedMessage TransactionStateMismatch(UbiBaseObject.StateEnum wrongTransactionState)
        {
            // Concatenating the enum appends its member name, or its numeric value when the value
            // matches no defined member.
            return new UbiError.ExtendedMessage("bad transaction state: " + wrongTransactionState,
                _world.DetailedMessageProvider.TransactionStateMismatch(wrongTransactionState));
        }

        internal UbiError.ExtendedMessage CannotDeleteAnObjectOutsideScope(UbiTransactable instance)
        {
            // The short text is fixed and ignores instance, which only the detailed provider
            // receives.
            return new UbiError.ExtendedMessage("cannot delete object: transactionScope is missing",
                _world.DetailedMessageProvider.CannotDeleteAnObjectOutsideScope(instance));
        }

        internal UbiError.ExtendedMessage HistorizationIsDisabled
        {
            get
            {
                // The short text is a literal, so it does not follow Culture or any resource
                // lookup.
                return new UbiError.ExtendedMessage("Historization is not enabled.", _world.DetailedMessageProvider.HistorizationIsDisabled);
            }
        }
    }
}
