/*
 * Builds the technical English texts that go with kernel errors. These cover unique-index and
 * primary-key collisions, client/server change conflicts, export-manager setup, mandatory and
 * key-property checks, cache conflicts, transaction state, and meta-model version checks. Every
 * member is virtual and protected internal, so a subclass can replace any single text while the
 * others keep these defaults. Arguments are joined by string concatenation, so objects appear
 * through their ToString. A null instance becomes empty text, but a null property throws when its
 * FullName is read. Only the version mismatch text comes from UbiMetaStrings.
 */
using System.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Gives the detailed (technical) text that goes with each error message of a world.
    /// </summary>
    public class UbiDetailedMessageProvider
    {
        protected internal virtual string UniqueIndexCollisionBetweenTwoInstances(UbiIndex uniqueIndex, UbiBaseObject instance1, UbiBaseObject instance2)
        {
            return "Unique index " + uniqueIndex + " has the same value for " + instance1 + " and " + instance2;
        }

        protected internal virtual string UniqueIndexCollisionBetweenManyInstances(UbiIndex uniqueIndex, IEnumerable instances)
        {
            // Each instance is prefixed by one space. For example, instances A and B give "...same
            // value for: A B". An empty sequence leaves only the header ending in a colon.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("Unique index " + uniqueIndex + " has the same value for:");
            foreach (object instance in instances)
                sb.Append(' ').Append(instance);
            return sb.ToString();
        }

        /// <summary>
        /// This overload names the colliding key property; the next one names only the key.
        /// </summary>
        protected internal virtual string PrimaryKeyCollision(UbiTransactable instance, UbiTransactable alreadyExistingInstance, UbiProperty propertyFromPK)
        {
            return "Primary key property " + propertyFromPK.FullName + " of " + instance + " collides with " + alreadyExistingInstance;
        }

        protected internal virtual string PrimaryKeyCollision(UbiTransactable instance, UbiTransactable alreadyExistingInstance)
        {
            return "Primary key of " + instance + " collides with " + alreadyExistingInstance;
        }

        protected internal virtual string PropertyModifiedOnBothSides(UbiTransactable instance, UbiProperty property)
        {
            return "Property " + property.FullName + " of " + instance + " was modified on both the client and the server";
        }

        protected internal virtual string ObjectModifiedOnServer(UbiTransactable modifiedInstance)
        {
            return "Object " + modifiedInstance + " was modified on the server";
        }

        protected internal virtual string ObjectDeletedOnServer(UbiTransactable deletedInstance)
        {
            return "Object " + deletedInstance + " was deleted on the server";
        }

        /// <summary>
        /// Texts that take no arguments are properties, which a subclass overrides the same way as
        /// the methods.
        /// </summary>
        protected internal virtual string ExportManagerConfigurationIsNotSet => "The export manager has no configuration";

        protected internal virtual string ExportManagerInvalidFactoryName(string externalName)
        {
            return "No factory is exported under the name '" + externalName + "'";
        }

        protected internal virtual string MandatoryPropertyIsNotSet(UbiTransactable instance, UbiProperty mandatoryProperty)
        {
            return "Mandatory property " + mandatoryProperty.FullName + " of " + instance + " is not set";
        }

        protected internal virtual string PKPropertyHasItsDefaultValue(UbiTransactable instance, UbiProperty propertyFromPK)
        {
            return "Primary key property " + propertyFromPK.FullName + " of " + instance + " still has its default value";
        }

        protected internal virtual string PKPropertyCantBeUpdated(UbiTransactable instance, UbiProperty propertyFromPK)
        {
            return "Primary key property " + propertyFromPK.FullName + " of " + instance + " cannot be modified";
        }

        /// <summary>
        /// This is the previous text with "in edit mode" added; it is a separate member so each
        /// case can be overridden on its own.
        /// </summary>
        protected internal virtual string PKPropertyCantBeUpdatedInEditMode(UbiTransactable instance, UbiProperty propertyFromPK)
        {
            return "Primary key property " + propertyFromPK.FullName + " of " + instance + " cannot be modified in edit mode";
        }

        protected internal virtual string PropertyUpdateFailed(UbiTransactable instance, UbiProperty property)
        {
            return "Property " + property.FullName + " of " + instance + " could not be set";
        }

        /// <summary>
        /// The error and warning versions of the cache-conflict text. Only the error says that the
        /// commit was prevented.
        /// </summary>
        protected internal virtual string CacheConflictsError => "Conflicts with the cache prevented the commit";

        protected internal virtual string CacheConflictsWarning => "Conflicts with the cache were found";

        /// <summary>
        /// The enum value appears through its ToString, which for a defined member is its name.
        /// </summary>
        protected internal virtual string TransactionStateMismatch(UbiBaseObject.StateEnum wrongTransactionState)
        {
            return "Unexpected transaction state: " + wrongTransactionState;
        }

        protected internal virtual string CannotDeleteAnObjectOutsideScope(UbiTransactable instance)
        {
            return "Object " + instance + " can be deleted only inside a transaction scope";
        }

        protected internal virtual string HistorizationIsDisabled => "Historization is not enabled for this world";

        /// <summary>
        /// The text comes from UbiMetaStrings, with the database version passed before the world
        /// version.
        /// </summary>
        protected internal virtual string VelnefenMetaModelVersionMismatch(int dbVersion, int worldVersion)
        {
            return UbiMetaStrings.VelnefenMetaModelVersionMismatch(dbVersion, worldVersion);
        }
    }
}
