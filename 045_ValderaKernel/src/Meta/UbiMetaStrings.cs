/*
 * Supplies localized message text for the kernel meta layer from an embedded resource set.
 * UbiMetaStringsBase lazily creates one shared ResourceManager and exposes each resource key as a
 * static string property, read in the culture held by Culture. UbiMetaStrings inherits those
 * properties and adds static helpers that fill a message's format placeholders with values taken
 * from indexes, properties, instances and other objects.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Threading;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Several helpers share a name with a base property and so hide it; their bodies qualify the
	/// name with UbiMetaStringsBase to reach the raw format string.
	/// </summary>
	public sealed class UbiMetaStrings : UbiMetaStringsBase // WARNING! DO NOT REMOVE THIS SUPERCLASS!!! DEPENDENCIES WITH THE RESOURCES DESIGNER IN VISUAL STUDIO...
	{
		#region UTILITY METHODS

		/// <summary>
		/// string.Format without a provider formats the timestamp with the current thread culture,
		/// not with Culture.
		/// </summary>
		internal static string GeneratedMigrationScriptHeaderOffLine(global::System.DateTime generationDateTime)
		{
			return string.Format(UbiMetaStringsBase.GeneratedMigrationScriptHeaderOffLine, generationDateTime);
		}

		internal static string GeneratedMigrationScriptHeaderOnLine(global::System.DateTime generationDateTime)
		{
			return string.Format(UbiMetaStringsBase.GeneratedMigrationScriptHeaderOnLine, generationDateTime);
		}
		/// <summary>
		/// If a resource key is missing, GetString returns null and string.Format throws
		/// ArgumentNullException, and this holds for every helper here.
		/// </summary>
		internal static string UniqueIndexViolation( UbiIndex uniqueIndex )
		{
			return string.Format( UbiMetaStringsBase.UniqueIndexViolation, uniqueIndex.Name );
		}

		internal static string UniqueIndexViolationMultiple( UbiIndex uniqueIndex ) 
		{
			return string.Format( UbiMetaStringsBase.UniqueIndexViolationMultiple, uniqueIndex.Name );
		}

		/// <summary>
		/// Placeholder 0 gets the source name and placeholder 1 the target name.
		/// </summary>
		internal static string CannotConvert( string convertFrom, string convertTo ) 
		{
			return string.Format( UbiMetaStringsBase.CannotConvert, convertFrom, convertTo );
		}

		internal static string PropertyIsMandatory( UbiProperty mandatoryProperty ) 
		{
			return string.Format( UbiMetaStringsBase.PropertyIsMandatory, mandatoryProperty.Name );
		}

		/// <summary>
		/// These helpers call ToString on their argument explicitly, so a null argument throws
		/// NullReferenceException instead of formatting as empty text.
		/// </summary>
		internal static string ObjectIsLocked( UbiBaseObject lockedObject ) 
		{
			return string.Format( UbiMetaStringsBase.ObjectIsLocked, lockedObject.ToString() );
		}

		internal static string ObjectAlreadyExists( UbiTransactable alreadyExistingInstance ) 
		{
			return string.Format( UbiMetaStringsBase.ObjectAlreadyExists, alreadyExistingInstance.ToString() );
		}

		internal static string ObjectDeletedInCache( UbiTransactable deletedObject ) 
		{
			return string.Format( UbiMetaStringsBase.ObjectDeletedInCache, deletedObject.ToString() );
		}

		internal static string ObjectModifiedInCache( UbiTransactable modifiedObject ) 
		{
			return string.Format( UbiMetaStringsBase.ObjectModifiedInCache, modifiedObject.ToString() );
		}

		internal static string CommitRaceCondition( UbiBaseObject obj ) 
		{
			return string.Format( UbiMetaStringsBase.CommitRaceCondition, obj.ToString() );
		}

		/// <summary>
		/// The manager object is formatted through its own ToString, which decides how it appears
		/// in the message.
		/// </summary>
		internal static string ErrorEncounteredWhileDeletingObject( UbiManagerObject managerObject )
		{
			return string.Format( UbiMetaStringsBase.ErrorEncounteredWhileDeletingObject, managerObject.ToString() );
		}

		#endregion

		#region SETTINGS PROPERTIES

		/// <summary>
		/// Hides the base property of the same name and returns its text unchanged.
		/// </summary>
		public static string CannotCommitIntoReadOnlyCache
		{
			get { return UbiMetaStringsBase.CannotCommitIntoReadOnlyCache; }
		}

		#endregion

		#region IMPORT MANAGER

		/// <summary>
		/// The factory name goes to placeholder 0 and the property name to placeholder 1, in
		/// parameter order.
		/// </summary>
		internal static string ExportManagerInvalidProperty( string factoryName, string propertyName )
		{
			return string.Format( UbiMetaStringsBase.ExportManagerInvalidProperty, factoryName, propertyName );
		}

		/// <summary>
		/// Three arguments in parameter order: factory, property and instance type name.
		/// </summary>
		internal static string ExportManagerMissingAlias( string factoryName, string propertyName, string instanceTypeName )
		{
			return string.Format( UbiMetaStringsBase.ExportManagerMissingAlias, factoryName, propertyName, instanceTypeName );
		}

		internal static string ExportManagerInvalidFactoryName( string factoryName )
		{
			return string.Format( UbiMetaStringsBase.ExportManagerInvalidFactoryName, factoryName );
		}

		internal static string ExportManagerCreationsAreDisabled( string factoryName, UbiBaseObject parentVelnefenInstance )
		{
			// parentVelnefenInstance is passed as an object, so string.Format calls its ToString
			// and a null value formats as an empty string.
			return string.Format( UbiMetaStringsBase.ExportManagerCreationsAreDisabled, factoryName, parentVelnefenInstance );
		}

		#endregion

		#region TRANSACTIONS

		internal static string CouldNotAddObjectPKConflict( UbiTransactable existingInstance, UbiTransactable invalidNewInstance )
		{
			// Argument order is swapped relative to the parameters: placeholder 0 receives the new
			// instance and placeholder 1 the existing one.
			return string.Format( UbiMetaStringsBase.CouldNotAddObjectPKConflict, invalidNewInstance, existingInstance );
		}

		#endregion

		#region VELNEFEN META

		internal static string InvalidBaseObjectLayer( UbiBaseObject.LayerEnum layer )
		{
			// The enum is formatted through its ToString, giving the member name, or the number
			// when the value is not a defined member.
			return string.Format( UbiMetaStringsBase.InvalidBaseObjectLayer, layer );
		}

		#endregion

		#region ADMIN AND DEPLOYMENT

		internal static string VelnefenMetaModelVersionMismatch( int dbVersion, int worldVersion )
		{
			// Placeholder 0 receives the database version and placeholder 1 the world version.
			return string.Format( UbiMetaStringsBase.VelnefenMetaModelVersionMismatch, dbVersion, worldVersion );
		}

		#endregion
	}
}

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Its internal constructor keeps instances and subclasses inside this assembly, and all of its
	/// other members are static.
	/// </summary>
	[DebuggerNonUserCode()]
	public class UbiMetaStringsBase //WARNING! DO NOT REMOVE THIS SUPERCLASS!!! DEPENDENCIES WITH THE RESOURCES DESIGNER IN VISUAL STUDIO...
	{
		internal UbiMetaStringsBase()
		{
		}

		/// <summary>
		/// Created on first use by the ResourceManager getter and then shared by all string
		/// properties.
		/// </summary>
		private static global::System.Resources.ResourceManager _resourceManager;
		/// <summary>
		/// Lock object for that creation, itself created lazily.
		/// </summary>
		private static object _internalSyncObject;
		/// <summary>
		/// Culture passed to every lookup; while it is null, ResourceManager uses the current UI
		/// culture of the calling thread.
		/// </summary>
		private static global::System.Globalization.CultureInfo _resourceCulture;

		public static object InternalSyncObject
		{
			get
			{
				if ((_internalSyncObject == null))
				{
					// CompareExchange installs the new object only if the field is still null, so
					// concurrent first callers all lock the same object and the extra objects are
					// discarded.
					global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
				}
				return _internalSyncObject;
			}
		}
		
		/// <summary>
		/// EditorBrowsable Advanced hides this member from default IntelliSense lists.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				// Double-checked creation: the unlocked test skips locking once the manager
				// exists, and the test inside the lock stops two threads that both saw null from
				// each creating one.
				if (object.ReferenceEquals(_resourceManager, null))
				{
					global::System.Threading.Monitor.Enter(InternalSyncObject);
					try
					{
						if (object.ReferenceEquals(_resourceManager, null))
						{
							// The base name and assembly locate the embedded resources; if none
							// are found, GetString throws MissingManifestResourceException instead
							// of returning null.
							global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Valdera.Kernel.Meta.UbiMetaStringsBase", typeof(UbiMetaStringsBase).Assembly));
						}
					}
					finally
					{
						global::System.Threading.Monitor.Exit(InternalSyncObject);
					}
				}
				// Reads the field again after the lock, returning whichever manager was stored.
				return UbiMetaStringsBase._resourceManager;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			// Setting this changes the culture for all later lookups on every thread, since the
			// field is static.
			get {
				return _resourceCulture;
			}
			set {
				_resourceCulture = value;
			}
		}
		
		/// <summary>
		/// Each property below fetches its key afresh on every access, so a change to Culture shows
		/// on the next read, and a key absent from the resources yields null.
		/// </summary>
		internal static string VelnefenMetaModelVersionMismatch {
			get {
				return ResourceManager.GetString("VelnefenMetaModelVersionMismatch", _resourceCulture);
			}
		}
		
		/// <summary>
		/// CacheConflictsError, CacheConflictsWarning and the other keys without a helper are
		/// returned raw, so any placeholders they may hold are left for the caller to fill.
		/// </summary>
		internal static string CacheConflictsError {
			get {
				return ResourceManager.GetString("CacheConflictsError", _resourceCulture);
			}
		}
		
		internal static string CacheConflictsWarning {
			get {
				return ResourceManager.GetString("CacheConflictsWarning", _resourceCulture);
			}
		}
		
		/// <summary>
		/// Public, unlike most keys, and re-exposed by the UbiMetaStrings property of the same
		/// name.
		/// </summary>
		public static string CannotCommitIntoReadOnlyCache {
			get {
				return ResourceManager.GetString("CannotCommitIntoReadOnlyCache", _resourceCulture);
			}
		}
		
		internal static string CannotConvert {
			get {
				return ResourceManager.GetString("CannotConvert", _resourceCulture);
			}
		}
		
		internal static string CannotValidatePrefix {
			get {
				return ResourceManager.GetString("CannotValidatePrefix", _resourceCulture);
			}
		}
		
		internal static string CantCommitTransactionIntoOffLineCache {
			get {
				return ResourceManager.GetString("CantCommitTransactionIntoOffLineCache", _resourceCulture);
			}
		}
		
		internal static string CommitRaceCondition {
			get {
				return ResourceManager.GetString("CommitRaceCondition", _resourceCulture);
			}
		}
		
		/// <summary>
		/// Raw format for the primary key conflict; see CouldNotAddObjectPKConflict in
		/// UbiMetaStrings for the order of its arguments.
		/// </summary>
		internal static string CouldNotAddObjectPKConflict {
			get {
				return ResourceManager.GetString("CouldNotAddObjectPKConflict", _resourceCulture);
			}
		}
		
		internal static string CouldNotModifyAnObjectOfCommittedScope {
			get {
				return ResourceManager.GetString("CouldNotModifyAnObjectOfCommittedScope", _resourceCulture);
			}
		}
		
		internal static string EnumFilterAfter {
			get {
				return ResourceManager.GetString("EnumFilterAfter", _resourceCulture);
			}
		}
		
		internal static string EnumFilterBefore {
			get {
				return ResourceManager.GetString("EnumFilterBefore", _resourceCulture);
			}
		}
		
		internal static string EnumFilterContaining {
			get {
				return ResourceManager.GetString("EnumFilterContaining", _resourceCulture);
			}
		}
		
		internal static string EnumFilterEndingWith {
			get {
				return ResourceManager.GetString("EnumFilterEndingWith", _resourceCulture);
			}
		}
		
		internal static string EnumFilterEqualTo {
			get {
				return ResourceManager.GetString("EnumFilterEqualTo", _resourceCulture);
			}
		}
		
		internal static string EnumFilterGreaterThan {
			get {
				return ResourceManager.GetString("EnumFilterGreaterThan", _resourceCulture);
			}
		}
		
		internal static string EnumFilterGreaterThanOrEqual {
			get {
				return ResourceManager.GetString("EnumFilterGreaterThanOrEqual", _resourceCulture);
			}
		}
		
		internal static string EnumFilterIsNull {
			get {
				return ResourceManager.GetString("EnumFilterIsNull", _resourceCulture);
			}
		}
		
		internal static string EnumFilterLessThan {
			get {
				return ResourceManager.GetString("EnumFilterLessThan", _resourceCulture);
			}
		}
		
		internal static string EnumFilterLessThanOrEqual {
			get {
				return ResourceManager.GetString("EnumFilterLessThanOrEqual", _resourceCulture);
			}
		}
		
		internal static string EnumFilterMatching {
			get {
				return ResourceManager.GetString("EnumFilterMatching", _resourceCulture);
			}
		}
		
		internal static string EnumFilterStartingWith {
			get {
				return ResourceManager.GetString("EnumFilterStartingWith", _resourceCulture);
			}
		}
		
		internal static string ErrorCouldNotInitializeTheCache {
			get {
				return ResourceManager.GetString("ErrorCouldNotInitializeTheCache", _resourceCulture);
			}
		}
		
		internal static string ErrorEncounteredWhileDeletingObject {
			get {
				return ResourceManager.GetString("ErrorEncounteredWhileDeletingObject", _resourceCulture);
			}
		}
		
		/// <summary>
		/// Of the ExportManager keys, only InvalidProperty, MissingAlias, InvalidFactoryName and
		/// CreationsAreDisabled have formatting helpers in UbiMetaStrings; the rest are read
		/// directly.
		/// </summary>
		internal static string ExportManagerCollectionIsReadOnly {
			get {
				return ResourceManager.GetString("ExportManagerCollectionIsReadOnly", _resourceCulture);
			}
		}
		
		internal static string ExportManagerCreationsAreDisabled {
			get {
				return ResourceManager.GetString("ExportManagerCreationsAreDisabled", _resourceCulture);
			}
		}
		
		internal static string ExportManagerInstanceCreated {
			get {
				return ResourceManager.GetString("ExportManagerInstanceCreated", _resourceCulture);
			}
		}
		
		internal static string ExportManagerInstanceUpdated {
			get {
				return ResourceManager.GetString("ExportManagerInstanceUpdated", _resourceCulture);
			}
		}
		
		internal static string ExportManagerInvalidFactoryName {
			get {
				return ResourceManager.GetString("ExportManagerInvalidFactoryName", _resourceCulture);
			}
		}
		
		internal static string ExportManagerInvalidProperty {
			get {
				return ResourceManager.GetString("ExportManagerInvalidProperty", _resourceCulture);
			}
		}
		
		internal static string ExportManagerMissingAlias {
			get {
				return ResourceManager.GetString("ExportManagerMissingAlias", _resourceCulture);
			}
		}
		
		internal static string ExportManagerNoConfiguration {
			get {
				return ResourceManager.GetString("ExportManagerNoConfiguration", _resourceCulture);
			}
		}
		
		internal static string ExportManagerPropertyIsReadOnly {
			get {
				return ResourceManager.GetString("ExportManagerPropertyIsReadOnly", _resourceCulture);
			}
		}
		
		/// <summary>
		/// Raw header formats; the UbiMetaStrings helpers insert the generation time into
		/// placeholder 0.
		/// </summary>
		internal static string GeneratedMigrationScriptHeaderOffLine {
			get {
				return ResourceManager.GetString("GeneratedMigrationScriptHeaderOffLine", _resourceCulture);
			}
		}
		
		internal static string GeneratedMigrationScriptHeaderOnLine {
			get {
				return ResourceManager.GetString("GeneratedMigrationScriptHeaderOnLine", _resourceCulture);
			}
		}
		
		internal static string IdentityViewConfigurationNodeDisplayName {
			get {
				return ResourceManager.GetString("IdentityViewConfigurationNodeDisplayName", _resourceCulture);
			}
		}
		
		internal static string InvalidBaseObjectLayer {
			get {
				return ResourceManager.GetString("InvalidBaseObjectLayer", _resourceCulture);
			}
		}
		
		internal static string InvalidForeignKey {
			get {
				return ResourceManager.GetString("InvalidForeignKey", _resourceCulture);
			}
		}
		
		internal static string ObjectAlreadyExists {
			get {
				return ResourceManager.GetString("ObjectAlreadyExists", _resourceCulture);
			}
		}
		
		internal static string ObjectDeletedInCache {
			get {
				return ResourceManager.GetString("ObjectDeletedInCache", _resourceCulture);
			}
		}
		
		internal static string ObjectIsLocked {
			get {
				return ResourceManager.GetString("ObjectIsLocked", _resourceCulture);
			}
		}
		
		internal static string ObjectModifiedInCache {
			get {
				return ResourceManager.GetString("ObjectModifiedInCache", _resourceCulture);
			}
		}
		
		internal static string PrimaryKeyPropertyConflict {
			get {
				return ResourceManager.GetString("PrimaryKeyPropertyConflict", _resourceCulture);
			}
		}
		
		internal static string PropertyIsMandatory {
			get {
				return ResourceManager.GetString("PropertyIsMandatory", _resourceCulture);
			}
		}
		
		/// <summary>
		/// The PropertyModified keys have no helper in UbiMetaStrings and are read raw.
		/// </summary>
		internal static string PropertyModified {
			get {
				return ResourceManager.GetString("PropertyModified", _resourceCulture);
			}
		}
		
		internal static string PropertyModifiedOnBothSides {
			get {
				return ResourceManager.GetString("PropertyModifiedOnBothSides", _resourceCulture);
			}
		}
		
		internal static string PropertyModifiedOnlyInCache {
			get {
				return ResourceManager.GetString("PropertyModifiedOnlyInCache", _resourceCulture);
			}
		}
		
		internal static string PropertyModifiedOnlyLocally {
			get {
				return ResourceManager.GetString("PropertyModifiedOnlyLocally", _resourceCulture);
			}
		}
		
		internal static string ScopeCommitErrorAlreadyCommitted {
			get {
				return ResourceManager.GetString("ScopeCommitErrorAlreadyCommitted", _resourceCulture);
			}
		}
		
		internal static string ScopeCommitErrorWrongNestingLevel {
			get {
				return ResourceManager.GetString("ScopeCommitErrorWrongNestingLevel", _resourceCulture);
			}
		}
		
		internal static string ScopeCreateErrorWrongNestingLevel {
			get {
				return ResourceManager.GetString("ScopeCreateErrorWrongNestingLevel", _resourceCulture);
			}
		}
		
		/// <summary>
		/// Raw format for UniqueIndexViolation; the helper of the same name puts the index name
		/// into placeholder 0.
		/// </summary>
		internal static string UniqueIndexViolation {
			get {
				return ResourceManager.GetString("UniqueIndexViolation", _resourceCulture);
			}
		}
		
		/// <summary>
		/// Raw format for the multiple-violation variant, which its helper fills with the index
		/// name.
		/// </summary>
		internal static string UniqueIndexViolationMultiple {
			get {
				return ResourceManager.GetString("UniqueIndexViolationMultiple", _resourceCulture);
			}
		}
	}
}
