/*
 * Keeps a cached business object's context in step with the shared cache and the database. It
 * reconciles an edit clone with the cached instance and runs transactions from an object builder.
 * It also refreshes stale instances from the cache or from distributed change records, and
 * computes primary keys, identity strings and remote keys. TransactionTick drives synchronisation:
 * a context whose tick equals the cached instance's tick, or the class map's tick, is taken as
 * current, and otherwise its values are merged, copied or reread. Edit clones point back through
 * ClonedFrom, and CurrentInCache follows that chain to the cached copy. Deletes walk vital
 * relationships recursively, and bulk deletes remove each related row under a fresh context.
 */
#region namespaces






#endregion namespaces

namespace Valdera.Kernel.Meta;

using System;
using System.Collections.Generic;
using System.Data;

using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

using Sage.Common.Tools.Configuration;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta.Marker;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;

partial class UbiBaseObject
{
	public sealed partial class VelnefenContextClass : AbstractContext
	{
		/// <summary>
		/// Does a three-way merge for each stored property, comparing the local value (from
		/// Instance) with the cached copy's value and, when present, with BeforeUpdates. Take old=1
		/// from BeforeUpdates. Local 3 with cached 1 gives Information, and the local 3 is kept.
		/// Local 1 with cached 2 gives a Warning, and 2 is written. Local 3 with cached 2 gives an
		/// Error, and 2 is still written.
		/// </summary>
		private void SyncCheckUpdateCollision( SbfContext context, UbiErrorContainer errors )
		{
			UbiBaseObject currentInCache = this.CurrentInCache;
			// An equal tick means the cached copy has not moved since this context last
			// synchronised, so nothing is compared.
			if ( this.TransactionTick == currentInCache.VelnefenContext.TransactionTick )
			{
				return;
			}

			// A cached copy in the Deleted state ends the check with one error. The context is
			// marked Forgotten, its clone links are dropped and its tick is aligned, so properties
			// are not compared.
			if ( currentInCache.VelnefenContext.TransactionState == StateEnum.Deleted )
			{
				errors.AddError( Instance, "", Instance.World.ErrorMessageProvider.ObjectDeletedOnServer( Instance ) );
				this.TransactionState = StateEnum.Forgotten;
				ClonedFrom = null;
				BeforeUpdates = null;
				this.TransactionTick = currentInCache.VelnefenContext.TransactionTick;
				return;
			}

			int countReadOnly = 0;
			int countModifiedByDb = 0;
			int countModifiedByBoth = 0;
			foreach ( UbiProperty prop in Factory.Properties )
			{
				// Computed, system and opted-out properties are never compared; BuildDebugLine
				// uses the same filter, so the debug dump lists exactly the compared properties.
				if ( prop.ExpressionStr == null
					&& !prop.IsSystem
					&& !prop.SkipCheckCollisions )
				{
					object valueInCache = Instance.GetPropertyValue( context, prop );
					object valueInDb;
					// The cached value is read under its own context, built from a null scope and
					// disposed straight after, rather than under the caller's context.
					using ( SbfContext myContext = SbfContext.FromScope( null ) )
					{
						valueInDb = currentInCache.VelnefenContext.GetPropertyValue( myContext, prop );
					}
					if ( !prop.RawDomain.AreValuesEqual( valueInCache, valueInDb ) )
					{
						// Without BeforeUpdates there is no base value to tell which side changed,
						// so every difference is treated as a change in the cache and the cached
						// value overwrites the local one.
						if ( BeforeUpdates != null )
						{
							object oldValueInCache = BeforeUpdates.GetPropertyValue( context, prop );
							if ( prop.RawDomain.AreValuesEqual( valueInDb, oldValueInCache ) )
							{
								errors.AddInformation( Instance, prop, UbiMetaStringsBase.PropertyModifiedOnlyLocally );
								countReadOnly++;
							}
							else if ( prop.RawDomain.AreValuesEqual( valueInCache, oldValueInCache ) )
							{
								errors.AddWarning( Instance, prop, UbiMetaStringsBase.PropertyModifiedOnlyInCache );
								countModifiedByDb++;
								WritePropertyValue( context, prop, valueInDb );
							}
							else
							{
								errors.AddError( Instance, prop, Instance.World.ErrorMessageProvider.PropertyModifiedOnBothSides( Instance, prop ) );
								countModifiedByBoth++;
								WritePropertyValue( context, prop, valueInDb );
							}
						}
						else
						{
							errors.AddWarning( Instance, prop, UbiMetaStringsBase.PropertyModified );
							countModifiedByDb++;
							WritePropertyValue( context, prop, valueInDb );
						}

					}
				}
			}

			// The summary entry takes the worst category seen: any both-sides change makes it an
			// Error, else any cache-side change a Warning, else Information. Computed properties
			// are reset first because stored values may have been overwritten.
			if ( countReadOnly + countModifiedByDb + countModifiedByBoth > 0 )
			{
				ResetComputedProperties();
				UbiError.SeverityEnum severityLevel;
				if ( countModifiedByBoth > 0 )
				{
					severityLevel = UbiError.SeverityEnum.Error;
				}
				else if ( countModifiedByDb > 0 )
				{
					severityLevel = UbiError.SeverityEnum.Warning;
				}
				else
				{
					severityLevel = UbiError.SeverityEnum.Information;
				}
				errors.Add( new UbiError( severityLevel, Instance, "", Instance.World.ErrorMessageProvider.ObjectModifiedOnServer( Instance ).Message ) );

				// The configuration switch defaults to false; when on, one debug line per side is
				// added at the same severity, built by BuildDebugLine.
				if ( SctConfiguration.GetBooleanValue( "Debug.Conflicts.LogAllProperties", false ) )
				{
					using ( SbfContext myContext = SbfContext.FromScope( null ) )
					{
						errors.Add( new UbiError( severityLevel, Instance, "", "DEBUG.Instance : " + BuildDebugLine( context, Instance ) ) );
						errors.Add( new UbiError( severityLevel, Instance, "", "DEBUG.CurrentInCache : " + BuildDebugLine( myContext, currentInCache ) ) );
						if ( BeforeUpdates != null )
						{
							errors.Add( new UbiError( severityLevel, Instance, "", "DEBUG.BeforeUpdates : " + BuildDebugLine( context, BeforeUpdates ) ) );
						}
					}
				}
			}

			// The tick is aligned after every comparison, so a second call on the same state
			// returns at the first test.
			if ( currentInCache != null )
			{
				TransactionTick = currentInCache.VelnefenContext.TransactionTick;
			}
		}

		/// <summary>
		/// Builds "tick=…, state=…" followed by ",Name=value" for each compared property. A null
		/// value shows as empty, and longer text is cut to its first 50 characters, so a
		/// 60-character string shows only 50.
		/// </summary>
		private string BuildDebugLine( SbfContext context, UbiBaseObject instance )
		{
			string result = "tick=" + instance.VelnefenContext.TransactionTick.ToString() + ", state=" + instance.VelnefenContext.TransactionState.ToString();
			foreach ( UbiProperty prop in Factory.Properties )
			{
				if ( prop.ExpressionStr == null
					&& !prop.IsSystem
					&& !prop.SkipCheckCollisions )
				{
					object value = instance.VelnefenContext.GetPropertyValue( context, prop );
					string stringValue = value != null ? value.ToString() : null;
					if ( stringValue == null )
					{
						stringValue = "";
					}
					const int MaxLengthDebugString = 50;
					string valueToDisplay = stringValue;
					if ( valueToDisplay.Length > MaxLengthDebugString )
					{
						valueToDisplay = valueToDisplay.Substring( 0, MaxLengthDebugString );
					}
					result += "," + prop.Name + "=" + valueToDisplay;
				}
			}
			return result;
		}

		/// <summary>
		/// Runs the builder's work as one transaction on Instance. Tolerant retry and skip are only
		/// ever switched on here, copied from the source scope. A non-null result triggers mapping
		/// cleanup and refreshes the cache's last access date.
		/// </summary>
		internal override UbiTransactable ProcessObjectBuilder( UbiObjectBuilder builder, UbiErrorContainer errorContainer, bool acceptWarnings )
		{
			try
			{
				UbiTransaction transaction = new( builder, Instance, errorContainer, acceptWarnings );
				if ( builder.SourceScope != null )
				{
					if ( builder.SourceScope.TolerantRetry )
					{
						transaction.TolerantRetry = true;
					}
					if ( builder.SourceScope.TolerantSkip )
					{
						transaction.TolerantSkip = true;
					}
				}
				UbiBaseObject result = (UbiBaseObject) transaction.ExecuteWithResult();
				if ( result != null )
				{
					GetCacheMappingContext( builder ).CleanupAfterTransaction();
					Cache.UpdateLastAccessDate();
				}
				return result;
			}
			catch ( Exception exc )
			{
				// GetBaseException reaches the innermost exception, so a lock error wrapped by
				// other layers is still recognised.
				UbiException ourException = exc.GetBaseException() as UbiException;
				if ( ourException != null
					&& ourException.ExtraData is UbiLockManager.ErrorInfo )
				{
					UbiLockManager.ErrorInfo lockInfo = (UbiLockManager.ErrorInfo) ourException.ExtraData;
					// Only a lock conflict that names the conflicting object becomes an error
					// entry with a null result; every other exception is rethrown unchanged.
					if (lockInfo.Code == UbiLockManager.ErrorCode.Conflict
						&& lockInfo.ConflictingObject != null )
					{
						errorContainer.AddError( lockInfo.ConflictingObject, "", ourException.Message );
						errorContainer.GlobalMessage = UbiMetaStringsBase.CannotValidatePrefix + UbiException.GetFullMessage( exc );
						return null;
					}
				}
				throw;
			}
		}

		/// <summary>
		/// Turns a non-cached context into the cached copy. Computed values, the builder and the
		/// clone link are dropped, and the context is stamped with the given tick; the assertion
		/// rejects a context that is already cached.
		/// </summary>
		internal void PrepareForCache( long tick )
		{
			UbiCore.Assert( !IsCached );
			ResetComputedProperties();
			TransactionState = StateEnum.Cached;
			_builder = null;
			ClonedFrom = null;
			TransactionTick = tick;
		}

		/// <summary>
		/// Does nothing for Created instances. For each computed property it reads the stored basic
		/// value and re-links it in the forward direction, either as a single object or element by
		/// element for a collection.
		/// </summary>
		private void FixRelations( SbfContext context )
		{
			if ( this.TransactionState == StateEnum.Created )
			{
				return;
			}
			foreach ( UbiProperty prop in Factory.Properties )
			{
				if ( prop.ExpressionStr != null )
				{
					object propValue = ReadBasicValue( prop );
					UbiBaseObject uboRef = propValue as UbiBaseObject;
					if ( uboRef != null )
					{
						Instance.FixRelation( context, prop, uboRef, true );
					}
					else
					{
						UbiCollection ucRef = propValue as UbiCollection;
						if ( ucRef != null )
						{
							FixRelation( context, prop, ucRef, true );
						}
					}
				}
			}
		}

		/// <summary>
		/// The class name and the formatted primary key values (IdentityValue), joined by a slash.
		/// </summary>
		internal string DistributedKey
		{
			get
			{
				return this.Factory.Name + "/" + IdentityValue;
			}

		}

		/// <summary>
		/// The collection property must be defined by an expression whose sub-expression is an
		/// index expression; anything else throws. The index arguments are evaluated against
		/// Instance, and the matching members are queried. Each member is then deleted with the
		/// bulk-delete info built for it.
		/// </summary>
		internal override void BulkDeleteRelatedInstances( SbfContext context,
			UbiProperty collectionProperty )
		{
			context.SetMainManager( this.Cache.MainManager );
			UbiPropertyExpression expression = collectionProperty.Expression;
			if ( expression == null )
			{
				throw new UbiException( "Invalid call (1)" );
			}
			UbiIndexExpression indexExpression = expression.SubExpression as UbiIndexExpression;
			if ( indexExpression == null )
			{
				throw new UbiException( "Invalid call (2)" );
			}
			UbiIndex index = indexExpression.Index;
			object[] keyValues = indexExpression.EvalArguments( context, Instance );
			SbfBulkDeleteInfosBuilder bulkInfos = SbfBulkDeleteInfosBuilder.Create( context, index, keyValues );
			// The query loads only the primary key, then the index properties not already in the
			// key, so no column is listed twice.
			List<UbiProperty> propertiesToQuery = new List<UbiProperty>();
			propertiesToQuery.AddRange( index.DeclaringClass.PrimaryKey.Properties );
			foreach ( UbiProperty prop in index.Properties )
			{
				if ( !prop.BelongsToPrimaryKey )
				{
					propertiesToQuery.Add( prop );
				}
			}
			UbiCollection collectionToDelete = index.QueryCollectionWithPartialProperties(
				context.QueryContext.SetMainFactory( index.DeclaringClass ).SetIndexToQuery( index ).
				SetValuesForIndex( keyValues ).SetPropertiesToQuery( propertiesToQuery.ToArray() ).Context, false, false
				);
			// Deletes run under a new context from Instance's main manager, which is disposed when
			// the loop ends.
			using ( SbfContext contextToDelete = SbfContext.FromMainManager( Instance.MainManager ) )
			{
				foreach ( UbiBaseObject instance in
					collectionToDelete )
				{
					instance.Delete( contextToDelete, bulkInfos.Get( instance ) );
				}
			}
		}

		/// <summary>
		/// Each element of the collection is a link entity. Its indirection property, chosen by
		/// reverse, points at the object at the far end, and both the link and that end object are
		/// deleted.
		/// </summary>
		internal override void BulkDeleteLinkEntities( SbfContext context,
			UbiProperty collectionProperty,
			bool reverse )
		{
			UbiCollection.Domain collDomain = (UbiCollection.Domain) collectionProperty.Domain;
			IUbiIndirectionFactory indirectionDomain = (IUbiIndirectionFactory) collDomain.ElementDomain;
			UbiProperty indirectionProperty = indirectionDomain.GetIndirectionProperty( reverse );
			UbiBaseObject.Factory endClass = (UbiBaseObject.Factory) indirectionProperty.Domain;
			SbfBulkDeleteInfosBuilder bulkInfos = SbfBulkDeleteInfosBuilder.Create( context, collectionProperty, Instance );
			using ( SbfContext contextToDelete = SbfContext.FromMainManager( Instance.MainManager ) )
			{
				foreach ( UbiBaseObject instance in
					Instance.CollectionPropertyValue( collectionProperty ) )
				{
					// The end object is read before the link is deleted.
					UbiBaseObject instance2 = (UbiBaseObject) instance.GetPropertyValue( indirectionProperty );
					instance.Delete( contextToDelete, bulkInfos.Get( instance ) );
					instance2.Delete( contextToDelete );
				}
			}
		}

		/// <summary>
		/// Copies raw value slots by ValueOffset without any conversion, so every offset must be
		/// valid in both contexts' value arrays.
		/// </summary>
		internal void PatchFromDbInstance( VelnefenContextClass sourceContext,
			UbiProperty[] propertiesToPatch )
		{
			foreach ( UbiProperty prop in propertiesToPatch )
			{
				int offset = prop.ValueOffset;
				Values[ offset ] = sourceContext.Values[ offset ];
			}
		}

		/// <summary>
		/// Instances without a cache, manager classes and sequence objects always count as current;
		/// every other instance is current only when its stored session id equals the cache's
		/// session id.
		/// </summary>
		internal bool BelongsToCurrentCacheSession
		{
			get
			{
				if ( Cache == null )
				{
					return true;
				}
				if ( this.Factory.IsManager )
				{
					return true;
				}
				if ( Instance is UbiSequenceObject )
				{
					return true;
				}
				return ( _cacheSessionId == this.Cache.SessionId );
			}
		}

		/// <summary>
		/// Orders instances for sorting. Null sorts before this instance, and the same instance
		/// compares equal. Markers decide themselves, with the sign flipped, and different classes
		/// order by ordinal class name. Objects of a class without a table always give -1, and all
		/// others compare by primary key. Any other type fails the cast.
		/// </summary>
		internal override int CompareTo( Object otherObject )
		{
			if ( otherObject == null )
			{
				return 1;
			}

			if ( otherObject == Instance )
			{
				return 0;
			}

			SbfMarker markerObj = otherObject as SbfMarker;
			if ( markerObj != null )
			{
				return -markerObj.CompareTo( Instance );
			}

			UbiBaseObject otherUbo = (UbiBaseObject) otherObject;
			UbiBaseObject.Factory localClass = this.Factory;
			UbiBaseObject.Factory otherClass = otherUbo.GetFactory();
			if ( localClass != otherClass )
			{
				return string.CompareOrdinal( localClass.Name, otherClass.Name );
			}
			if ( !localClass.HasTable )
			{
				return -1;
			}
			UbiIndex index = localClass.PrimaryKey;
			return index.CompareObjects( Instance, otherUbo );
		}

		/// <summary>
		/// The DeletedByCascade flag is set before recursing, so an instance reached twice,
		/// including through a cycle of vital relationships, is registered only once.
		/// </summary>
		private void MarkDeleted( SbfContext context, UbiObjectBuilder builder )
		{
			if ( DeletedByCascade )
			{
				return;
			}
			DeletedByCascade = true;
			GetCacheMappingContext( builder ).AddCascadeDeleted( context, Instance );
			MarkSubObjectsDeleted( context, builder );
		}

		/// <summary>
		/// For each vital relationship, every collection element or the single referenced object
		/// (when not null) is marked deleted, which recurses through their own vital relationships.
		/// </summary>
		internal void MarkSubObjectsDeleted( SbfContext context, UbiObjectBuilder builder )
		{
			foreach ( UbiProperty p in this.Factory.Properties )
			{
				if ( p.IsVitalRelationship )
				{
					if ( p.Domain is UbiCollection.Domain )
					{
						UbiCollection coll = Instance.CollectionPropertyValue( p );
						foreach ( UbiBaseObject instance in coll )
						{
							instance.VelnefenContext.MarkDeleted( context, builder );
						}
					}
					else
						if ( p.Domain is UbiBaseObject.Factory )
					{
						UbiBaseObject subObj = (UbiBaseObject) Instance.GetPropertyValue( p );
						if ( subObj != null )
						{
							subObj.VelnefenContext.MarkDeleted( context, builder );
						}
					}
				}
			}
		}

		/// <summary>
		/// Manager classes have no key, so their key values are always empty.
		/// </summary>
		internal object[] GetPrimaryKeyValues( SbfContext context )
		{
			if ( this.Factory.IsManager )
			{
				return UbiArray.Empty;
			}
			else
			{
				return this.Factory.PrimaryKey.VelnefenGetObjectKeyValues( context.Scope, Instance );
			}
		}

		internal object[] PrimaryKeyValues
		{
			get
			{
				using ( SbfContext context = SbfContext.FromScope( ScopeToUse ) )
				{
					return GetPrimaryKeyValues( context );
				}
			}
		}

		public object PrimaryKey
		{
			get
			{
				using ( SbfContext context = SbfContext.FromMainManager( Instance.MainManager ) )
				{
					return GetPrimaryKey( context );
				}
			}
		}

		/// <summary>
		/// The key is computed once and kept until OnPrimaryKeyUpdated clears it. For classes keyed
		/// by a Guid the instance id is set to it too, and the cast there expects the key to be a
		/// Guid.
		/// </summary>
		internal object GetPrimaryKey( SbfContext context )
		{
			if ( _primaryKeyValue == null )
			{
				_primaryKeyValue = this.Factory.PrimaryKey.GetObjectKey( context, Instance );
				if ( this.Factory.UseGuidAsPK )
				{
					Instance._instanceId = (Guid) this._primaryKeyValue;
				}
			}
			return _primaryKeyValue;
		}

		/// <summary>
		/// When no context is given, it builds one: from a null scope if no key was cached yet,
		/// otherwise from the main manager. Only that self-made context is disposed. The key is
		/// recomputed at once, and the local key is cleared for later recomputation.
		/// </summary>
		protected override void OnPrimaryKeyUpdated( SbfContext context )
		{
			base.OnPrimaryKeyUpdated( context );
			bool disposeContext = false;
			if ( context == null )
			{
				disposeContext = true;
				if ( _primaryKeyValue == null )
				{
					context = SbfContext.FromScope( null );
				}
				else
				{
					context = SbfContext.FromMainManager( Instance.MainManager );
				}
			}

			_primaryKeyValue = null;
			GetPrimaryKey( context );
			_localKey = null;

			if ( disposeContext )
			{
				context.Dispose();
			}
		}

		internal override IUbiMappingContext CreateMappingContext( UbiObjectBuilder builder,
			bool trackModified )
		{
			return new UbiCacheMappingContext( Cache, builder, trackModified );
		}

		/// <summary>
		/// Created and Inserted instances are new. A Cached state with no cache attached counts as
		/// new as well.
		/// </summary>
		internal override bool IsNew
		{
			get
			{
				if ( this.TransactionState == StateEnum.Created ||
					this.TransactionState == StateEnum.Inserted )
				{
					return true;
				}
				if ( this.TransactionState == StateEnum.Cached &&
					Cache == null )
				{
					return true;
				}
				return false;
			}
		}

		internal override IUbiIdentityManager IdentityManager
		{
			get
			{
				return Cache.IdentityManager;
			}
		}

		internal override UbiObjectBuilder ObjectBuilder
		{
			get
			{
				return _builder;
			}
		}

		internal void SetObjectBuilder( UbiObjectBuilder builder )
		{
			_builder = builder;
		}

		/// <summary>
		/// For each named sequence context, the property gets the next sequence value and the
		/// sequence is registered as modified. A numeric sequence is skipped when the property
		/// already holds a non-default value, so explicitly set numbers are kept. The key default
		/// comes from GetDomainDefaultValueForPK, so 0 counts as unset for a nullable int key.
		/// </summary>
		internal void SetSequences()
		{
			UbiBaseObject.Factory objClass = this.Factory;
			if ( !objClass.SupportsSequences )
			{
				return;
			}
			UbiSequenceManagerObject seqMan = Cache.SequenceManager;
			UbiCore.Assert( seqMan != null );
			foreach ( UbiSequenceObject.SequenceContext seqContext in objClass.SequenceContexts )
			{
				if ( !String.IsNullOrEmpty( seqContext.Name ) )
				{
					UbiProperty seqProp = objClass.GetSequenceProperty( seqContext );

					if ( seqContext.IsNumeric )
					{
						object defaultValue;
						if ( seqProp.BelongsToPrimaryKey )
						{
							defaultValue = GetDomainDefaultValueForPK( seqProp.RawDomain );
						}
						else
						{
							defaultValue = seqProp.RawDomain.DefaultValue;
						}
						if ( seqProp.RawDomain.CompareValues( Instance.GetPropertyValue( seqProp ), defaultValue ) != 0 )
						{
							continue;
						}
					}

					UbiSequenceObject seq = ClassMap.GetSequence( seqContext.Name );
					UbiCore.Assert( seq != null );
					object value = seq.AllocateValue( seqContext );
					Instance.SetPropertyValue( seqProp, value );
					seqMan.AddModifiedSequence( seq );
				}
			}
		}

		/// <summary>
		/// Returns Instance itself when there is no builder, or when it was cloned from an object
		/// that already has one. Otherwise it returns a clone bound to the builder, and that must
		/// not be the cached copy.
		/// </summary>
		internal override UbiBaseObject EditLoad()
		{
			if ( this.ObjectBuilder == null )
			{
				return Instance;
			}
			if ( ClonedFrom != null
				&& ClonedFrom.ObjectBuilder != null )
			{
				return Instance;
			}
			UbiCore.Assert( !IsCached );
			return Instance.Clone( this.ObjectBuilder, true );
		}

		/// <summary>
		/// Copies the clone's values, state and tick back onto the original, then adds it to the
		/// builder if it was Created or updates it otherwise; the clone ends with the original's
		/// resulting state.
		/// </summary>
		internal override void EditSave()
		{
			UbiCore.Assert( ObjectBuilder != null );
			UbiCore.Assert( ClonedFrom != null );
			UbiCore.Assert( !ClonedFrom.VelnefenContext.IsCached );
			ClonedFrom.Context.CopyContext( this );
			if ( ClonedFrom.VelnefenContext.TransactionState == StateEnum.Created )
			{
				this.ObjectBuilder.Add( ClonedFrom );
			}
			else
			{
				this.ObjectBuilder.Update( ClonedFrom );
			}
			TransactionState = ClonedFrom.VelnefenContext.TransactionState;
		}

		internal override UbiRemoteKey RemoteKey
		{
			get
			{
				return GetRemoteKey( this.Factory.PrimaryKey, this.Factory.PrimaryKey.Properties );
			}
		}

		/// <summary>
		/// The builder id is 0 when the instance has no builder. The unique index name is taken
		/// from the index's unique form.
		/// </summary>
		internal override UbiRemoteKey GetRemoteKey( UbiIndex index, UbiProperty[] properties )
		{
			int builderId = 0;
			if ( Instance.ObjectBuilder != null )
			{
				builderId = Instance.ObjectBuilder.Id;
			}
			UbiRemoteKey result = new UbiRemoteKey( this.Factory.Name, FormatPropertyValues( properties ), builderId );
			result.UniqueIndexName = index.MakeUnique().Name;

			return result;
		}

		internal override string IdentityValue
		{
			get
			{
				return FormatPropertyValues( this.Factory.PrimaryKey.Properties );
			}
		}

		internal override string FormatPropertyValues( UbiProperty[] properties )
		{
			return UbiInterface.FormatPropertyValues( Instance, properties );
		}

		/// <summary>
		/// Walks the ClonedFrom chain to its end and returns that instance only if it is the cached
		/// copy, otherwise null.
		/// </summary>
		public UbiBaseObject CurrentInCache
		{
			get
			{
				if ( ClonedFrom != null )
				{
					return ClonedFrom.VelnefenContext.CurrentInCache;
				}
				if ( IsCached )
				{
					return Instance;
				}
				return null;
			}
		}

		public bool IsCached
		{
			get
			{
				return Cache != null && TransactionState == StateEnum.Cached;
			}
		}

		/// <summary>
		/// Values are copied before state and tick; the cast requires the source to be a context of
		/// this same class.
		/// </summary>
		internal override void CopyContext( AbstractContext sourceContext )
		{
			CopyContextValues( sourceContext );
			VelnefenContextClass velnefenSourceContext = (VelnefenContextClass) sourceContext;
			this.TransactionState = velnefenSourceContext.TransactionState;
			this.TransactionTick = velnefenSourceContext.TransactionTick;
		}

		private void FixRelation( SbfContext context, UbiProperty prop, UbiCollection col, bool forwards )
		{
			foreach ( UbiBaseObject relInstance in
				col )
			{
				Instance.FixRelation( context, prop, relInstance, forwards );
			}
		}

		/// <summary>
		/// With no cached copy the context becomes Forgotten. When ticks differ, the whole value
		/// array is cloned from the cache and the tick adopted, so local edits are replaced; with
		/// equal ticks nothing happens.
		/// </summary>
		internal void RefreshFromCache()
		{
			UbiBaseObject instanceFound = this.CurrentInCache;
			if ( instanceFound == null )
			{
				this.TransactionState = StateEnum.Forgotten;
				return;
			}
			VelnefenContextClass cacheContext = instanceFound.VelnefenContext;
			if ( this.TransactionTick != cacheContext.TransactionTick )
			{
				this.Values = UbiArray.Clone( cacheContext.Values );
				this.TransactionTick = cacheContext.TransactionTick;
			}
		}

		/// <summary>
		/// Fills each stored property whose raw value is null. The property's domain default is
		/// used first. If that is null and the raw domain is not nullable, or the property is part
		/// of the key, the raw domain's default is used instead. A nullable non-key property can
		/// therefore stay null.
		/// </summary>
		public void FixMissingPropertyValues()
		{
			foreach ( UbiProperty property in this.Factory.Properties )
			{
				if ( ReadRawValue( property ) == null
					&& property.ExpressionStr == null )
				{
					object defaultValue = property.Domain.DefaultValue;
					if ( defaultValue == null )
					{
						if ( !property.RawDomain.IsNullable || property.BelongsToPrimaryKey )
						{
							defaultValue = property.RawDomain.DefaultValue;
						}
					}
					WriteRawValue( property, defaultValue );
				}
			}
		}

		/// <summary>
		/// The target must be cached and the source must not be. After cloning the values, each
		/// property naming a domain parameter pushes its value to the cache, and the cast there
		/// expects an int.
		/// </summary>
		internal void UpdateFrom( UbiBaseObject velnefenInstance, long tick )
		{
			UbiCore.Assert( IsCached );
			VelnefenContextClass sourceContext = velnefenInstance.VelnefenContext;
			UbiCore.Assert( !sourceContext.IsCached );
			this.Values = UbiArray.Clone( sourceContext.Values );
			ResetComputedProperties();
			if ( Factory.DefinesAtLeastOneDomainParameter )
			{
				foreach ( UbiProperty prop in Factory.Properties )
				{
					if ( !String.IsNullOrEmpty( prop.DomainParameterName ) )
					{
						Cache.SetDomainParameterValue( prop.DomainParameterName, (int) ReadRawValue( prop ) );
					}
				}
			}
			this.TransactionTick = tick;
		}

		/// <summary>
		/// Brings a non-new cached instance up to the class map's tick. Only the change records
		/// after its own tick are read: with our tick 10 and class tick 13, records 11 to 13 are
		/// scanned. The first record matching the primary key decides what happens.
		/// </summary>
		internal void PatchFromDistributedCache()
		{
			if ( IsNew )
			{
				return; // nothing to patch
			}
			if ( CurrentInCache == null )
			{
				return;
			}
			long currentClassTick = Cache.GetClassMap( Factory ).TransactionTick;
			long ourTick = TransactionTick;
			if ( ourTick == currentClassTick )
			{
				return; // we are up to date.
			}

			object[] pk;
			using ( SbfContext context = SbfContext.FromLazyScopeEvaluator() )
			{
				context.QueryContext.SetUseDistributedCache( Cache.UseDistributedCache );
				// The primary key is read before any state change; it serves both for matching
				// change records and for the refresh query.
				pk = Factory.PrimaryKey.GetObjectKeyValues( context, Instance );
			}

			bool requireRefresh = false;
			List<UbiClassMap.DistributedVersionInfo> infos = ClassMap.ReadDistributedInfos( this.TransactionTick + 1, currentClassTick, out long currentTick );
			// A currentTick other than -1 means the change records do not cover the whole range,
			// so the row is reread instead of scanned.
			if ( currentTick != -1 )
			{ // we don't have all needed objects
				requireRefresh = true;
			}
			else
			{
				foreach ( UbiClassMap.DistributedVersionInfo info in infos )
				{
					// An Update match sets requireRefresh and stops at the next version. A
					// Deletion match keeps scanning later versions, and a Creation match throws.
					if ( requireRefresh )
					{
						break;
					}
					if ( !info.LoadItems() )
					{
						requireRefresh = true;
						break;
					}

					foreach ( UbiClassMap.DistributedVersionInfo.InfoItem item in
						info.Items )
					{
						if ( Factory.PrimaryKey.CompareKeys( item.GetKeysForIndex( Factory.PrimaryKey ), pk ) == 0 )
						{
							switch ( item.ModificationType )
							{
								case UbiClassMap.DistributedVersionInfo.InfoItem.ModificationTypeEnum.Deletion:
									{
										this.TransactionState = StateEnum.Deleted;
										this.TransactionTick = info.ToTick;
										break;
									}
								case UbiClassMap.DistributedVersionInfo.InfoItem.ModificationTypeEnum.Creation:
									throw new UbiException( "Another instance with the same PK has been created by another process (" + Factory.Name + ":" + PrimaryKey?.ToString() + ")" );
								case UbiClassMap.DistributedVersionInfo.InfoItem.ModificationTypeEnum.Update:
									requireRefresh = true;
									break;
							}
							break;
						}
					}
				}
			}
			// The tick is set to the class tick on every path that gets here, which also replaces
			// the ToTick set by a Deletion match.
			TransactionTick = currentClassTick;

			if ( !requireRefresh )
			{
				return;
			}
			using ( SbfContext context = SbfContext.FromMainManager( DefaultMainManager ) )
			{
				SbfQueryContext queryContext = context.QueryContext.SetMainFactory( Factory ).SetUseDistributedCache( Cache.UseDistributedCache );
				// Selects the single row whose primary key equals pk; no row marks the instance
				// Deleted, otherwise its values are reloaded at the class tick.
				queryContext = queryContext.SetSqlWhereClause(
					UbiIndex.GetSqlPositionPredicate( ClassMap.Cache, null, Factory.PrimaryKey.Properties, Cache.ConnectionInfo.Dialect, pk, 1 )
					);
				string sqlCommand = SbfSqlBuilder.SqlGetQueryString( queryContext );
				string log;
				using ( UbiSqlConnection newConnection = ClassMap.Cache.AllocDbConnection() )
				{
					using ( IDbCommand cmd =
						queryContext.SqlWhereClauseWithParam.CreateCommand( newConnection, sqlCommand ) )
					{
						using ( UbiSqlResultSet rs = newConnection.ExecuteQuery( cmd ) )
						{
							if ( !rs.MoveNext() )
							{
								this.TransactionState = StateEnum.Deleted;
								this.TransactionTick = currentClassTick;
								log = "The instance " + Factory.Name + ":" + PrimaryKey?.ToString() + " needed to be refreshed but was no longer defined in db (tick : " + ourTick.ToString() + " -> " + currentClassTick.ToString() + ")";
							}
							else
							{
								InitFromSql( Cache.ConnectionInfo.Dialect, rs, Factory.Properties, currentClassTick );
								log = "The instance " + Factory.Name + ":" + PrimaryKey?.ToString() + " has been refreshed from db (tick : " + ourTick.ToString() + " -> " + currentClassTick.ToString() + ")";
							}
						}
					}
				}
				// One info log entry records which of the two outcomes happened, with the old and
				// new ticks.
				UbiLog.Info( SbfCoreConfigContainer.DistributedCache, "InstancePatch", log );
			}
		}

		/// <summary>
		/// Writes the value straight into this context (no edit clone), so every reader sees it at
		/// once, and marks the context dirty. With queue, and a transaction scope open, the value is
		/// also set through the scope, so the scope's commit writes it.
		/// </summary>
		internal void ModifyProperty( UbiProperty prop, object val, bool queue )
		{
			WriteBasicValue( prop, val );
			MarkDirty();
			if ( queue && IsInTransaction )
			{
				using ( SbfContext context = SbfContext.FromMainManager( DefaultMainManager ) )
				{
					SetPropertyValue( context, prop, val );
				}
			}
		}

		/// <summary>
		/// The stored properties whose value differs from the instance this one was cloned from,
		/// by ValueOffset; all of them when there is no such instance. Computed properties, values
		/// never loaded, and columns the dialect skips are left out.
		/// </summary>
		internal System.Collections.BitArray GetModifiedPropertiesIndices( UbiTransactionScope scope, SbfSqlDialect dialect )
		{
			var result = new System.Collections.BitArray( Factory.Properties.Length, false );
			UbiBaseObject original = ClonedFrom;
			foreach ( UbiProperty prop in Factory.Properties )
			{
				if ( prop.ExpressionStr != null || ( dialect != null && SkipColumn( Cache, prop, dialect ) ) )
				{
					continue;
				}
				// A value never loaded is not reported as modified.
				if ( ReadRawValue( prop ) == LoadOnDemandMarker )
				{
					continue;
				}
				// A property is left out only when the original holds a loaded value equal to the
				// current one. With no original, or an unloaded one, the property is reported.
				if ( original != null
					&& original.Context.ReadRawValue( prop ) != LoadOnDemandMarker
					&& prop.RawDomain.AreValuesEqual( ReadBasicValue( prop ), original.Context.ReadBasicValue( prop ) ) )
				{
					continue;
				}
				result.Set( prop.ValueOffset, true );
			}
			return result;
		}

		/// <summary>
		/// Reconciles an edit clone with the cached instance (SyncCheckUpdateCollision). False when
		/// that added an error, i.e. the same property was changed here and by another transaction,
		/// or the instance was deleted meanwhile.
		/// </summary>
		internal bool CheckConflicts( SbfContext context, UbiErrorContainer errors )
		{
			UbiBaseObject currentInCache = CurrentInCache;
			// With no clone link, or no cached copy, or when this instance is itself the cached
			// copy, there is nothing to reconcile.
			if ( ClonedFrom == null || currentInCache == null || currentInCache == Instance )
			{
				return true;
			}
			// Errors already in the container are counted first, so only errors added by this
			// check make the result false.
			int errorCount = errors.GetErrorCount( UbiError.SeverityEnum.Error );
			SyncCheckUpdateCollision( context, errors );
			return errors.GetErrorCount( UbiError.SeverityEnum.Error ) == errorCount;
		}

		/// <summary>
		/// Reads the column of a load-on-demand property for this instance, by primary key.
		/// </summary>
		internal object ReadLoadOnDemandPropertyValueFromDataBase( SbfContext context, UbiProperty prop )
		{
			SbfSqlDialect dialect = Cache.ConnectionInfo.Dialect;
			object[] pk = Factory.PrimaryKey.GetObjectKeyValues( context, Instance );
			SbfSqlParametrizedStatement where = UbiIndex.GetSqlPositionPredicate( Cache, null, Factory.PrimaryKey.Properties, dialect, pk, UbiOperator.Equal );
			var sql = new System.Text.StringBuilder( "SELECT " );
			prop.AppendSqlColumnName( dialect, null, false, sql );
			sql.Append( " FROM " ).Append( Cache.GetTableName( Factory, true ) ).Append( " WHERE " ).Append( where.Text );
			using ( UbiSqlConnection cnx = Cache.AllocDbConnection() )
			using ( IDbCommand cmd = where.CreateCommand( cnx, sql.ToString() ) )
			using ( UbiSqlResultSet rs = cnx.ExecuteQuery( cmd ) )
			{
				// A missing row returns null, the same as a null column.
				return rs.MoveNext() ? prop.GetSqlValue( Cache, dialect, rs, 0 ) : null;
			}
		}

		/// <summary>
		/// The value of a key property that counts as "no key": the domain default, or the default
		/// of its value type (0, empty guid) when the domain is nullable.
		/// </summary>
		internal static object GetDomainDefaultValueForPK( UbiDomain domain )
		{
			object value = domain.DefaultValue;
			if ( value == null && domain.Type.IsValueType )
			{
				// For a nullable int domain with no default this gives 0; for a Guid domain it
				// gives Guid.Empty.
				value = Activator.CreateInstance( Nullable.GetUnderlyingType( domain.Type ) ?? domain.Type );
			}
			return value;
		}

		/// <summary>
		/// The value of a property; a stored value not loaded yet is read from the database (kept
		/// in this context) unless skip says SkipLoadOnDemand, then the marker is returned.
		/// </summary>
		internal object PropertyValue( SbfContext context, UbiProperty prop, GetValueSkipOptionsEnum skip )
		{
			// Only stored properties can be unloaded. The value read from the database is written
			// back, so later reads don't query again.
			if ( prop.ExpressionStr == null && ReadRawValue( prop ) == LoadOnDemandMarker )
			{
				if ( ( skip & GetValueSkipOptionsEnum.SkipLoadOnDemand ) != 0 )
				{
					return LoadOnDemandMarker;
				}
				WriteBasicValue( prop, ReadLoadOnDemandPropertyValueFromDataBase( context, prop ) );
			}
			return GetPropertyValue( context, prop );
		}

		/// <summary>
		/// A new instance starts with the default of each stored property, and a new instance id
		/// when its class is keyed by one.
		/// </summary>
		internal void WritePropertyDefaultValue( UbiProperty property )
		{
			if ( property.ExpressionStr == null )
			{
				if ( property.BelongsToPrimaryKey && Factory.UseGuidAsPK )
					WriteBasicValue( property, SbfGuidFactory.NewGuid() );
				else
					WriteBasicValue( property, property.DefaultValue ?? property.RawDomain.GetDefaultValue( Instance ) );
			}
		}

		/// <summary>
		/// The version of the distributed cache item this instance was last read from: its tick.
		/// </summary>
		internal long DataCacheItemVersion { get; private set; }

		internal void SetDataCacheItemVersion()
		{
			DataCacheItemVersion = TransactionTick;
		}

		/// <summary>
		/// A sentinel compared by reference; it marks a stored value that has not been loaded yet.
		/// </summary>
		internal static readonly object LoadOnDemandMarker = new object();

		/// <summary>
		/// Flags can be combined, for example SkipHistorization | SkipLoadOnDemand.
		/// </summary>
		[Flags]
		internal enum GetValueSkipOptionsEnum
		{
			None = 0,
			SkipHistorization = 1,
			SkipLoadOnDemand = 2
		}

		[Serializable]
		private class ValueWrapper
		{
			/// <summary>
			/// The tick is read from the scope at construction, so a null scope throws here.
			/// </summary>
			internal ValueWrapper( object val, UbiTransactionScope scope )
			{
				Value = val;
				Scope = scope;
				Tick = scope.Tick;
			}

#pragma warning disable CA1051 // Do not declare visible instance fields
			public readonly object Value;
			public readonly UbiTransactionScope Scope;
			public readonly long Tick;
#pragma warning restore CA1051 // Do not declare visible instance fields
		}
	}
}
