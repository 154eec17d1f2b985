using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Proxy.Main;

namespace Valdera.Kernel.Meta {
	/// <summary>
	/// Provides support for accessing, modifying, interconnecting UbiBaseObjects.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("ObjectBuilder #{_builderId}, {ModifiedObjectsCount}  modifications")]
	public class UbiObjectBuilder  : UbiObject {
		/// <summary>
		/// Isolation levels for builder transactions. The default is ReadCommitted.
		/// </summary>
		[Serializable]
		public enum IsolationEnum {
			/// <summary>
			/// Committed reads.
			/// Shared locks are released immediately. 
			/// Update/Insert/Delete locks are held until end of transaction.
			/// Uncommitted updates are blocked. 
			/// If an object that was read is updated, a simple update lock may fail.
			/// Update locks acquired for insertion are not compatible with phantom reads (on a collection).
			/// </summary>			
			ReadCommitted = 1,
			/// <summary>
			/// Committed reads + repeatable reads
			/// Shared locks are upgraded to update locks.   
			///  - repeatable reads are guaranteed for the objects that were accessed, 
			///  - phantom reads (for collections) are not guaranteed 
			/// (creation is compatible with shared locks)
			/// </summary>
			RepeatableRead = 2,
			/// <summary>
			/// Committed reads + repeatable reads + non phantom reads
			/// Shared locks are upgraded to update locks. 
			/// Objects insertion are done in two steps: lock+insert.
			/// Update locks acquired for insertion are compatible with phantom 
			///  reads only when the two operations are performed in the same 
			///  builder (for 'protect' operation on a collection)
			///  - repeatable reads are guaranteed for the objects that were accessed, 
			///  - phantom reads (for collections) are not guaranteed 
			/// </summary>
			Serializable = 3
		}

		private UbiBaseMappingContext _mappingContext;
		/// <summary>
		/// Incremented without synchronization, so ids are only meant to help tell builders apart,
		/// as in the debugger display.
		/// </summary>
		private static int _nextBuilderId;
		private readonly int _builderId;
		private bool _isRealTransaction;
		private bool _isForRemoteOperations;
		public int Id { get; set; }

		/// <summary>
		/// Initializes an instance of UbiObjectBuilder.
		/// </summary>
		private UbiObjectBuilder(UbiMainManager manager, bool trackModified, bool skipCreationOfMappingContext) {
			_builderId = _nextBuilderId++;
			if (skipCreationOfMappingContext == false) {
				if (manager == null) {
					_mappingContext = new UbiCacheMappingContext(null, this, trackModified);
				} else {
					_mappingContext = (UbiBaseMappingContext) manager.CreateMappingContext(this, trackModified);
				}
			}
		}

		/// <summary>
		/// Initializes an instance of UbiObjectBuilder using specified mapping context instance.
		/// </summary>
		protected UbiObjectBuilder(UbiMainManager manager, UbiBaseMappingContext mappingContext, bool trackModified) : this(manager, trackModified, mappingContext != null) {
			if (mappingContext != null) {
				_mappingContext = mappingContext;
			}
		}

		/// <summary>
		/// Initializes an instance of UbiObjectBuilder (generally used in a segregated velnefen server architecture)
		/// </summary>
		public UbiObjectBuilder(UbiMainManager manager, bool trackModified) : this(manager, trackModified, false) {
		}

		public UbiObjectBuilder(UbiMainManager manager) : this(manager, true, false) {
		}

		/// <summary>
		/// Copies the builder settings and clones the mapping context bound to the new builder.
		/// Only cache and proxy mapping contexts can be cloned; any other kind throws.
		/// </summary>
		internal UbiObjectBuilder Clone(UbiMainManager manager) {
			// Passing true skips creating a mapping context, because one is cloned below.
			UbiObjectBuilder b = new UbiObjectBuilder(manager, true, true);
			b._sourceCtx = _sourceCtx;
			b._autoAddEnabled = _autoAddEnabled;
			b._isForRemoteOperations = _isForRemoteOperations;
			b._isolation = _isolation;
			b._isRealTransaction = _isRealTransaction;
			UbiCacheMappingContext cacheCtx = _mappingContext as UbiCacheMappingContext;
			if (cacheCtx != null) {
				b._mappingContext = cacheCtx.Clone(b);
			} else {
				UbiProxyMappingContext mapCtx = _mappingContext as UbiProxyMappingContext;
				if (mapCtx != null) {
					b._mappingContext = mapCtx.Clone(b);
				} else {
					throw new UbiException("Invalid mapping context : "+_mappingContext.GetType().FullName);
				}
			}
			return b;
		}

		private UbiTransactionContext _sourceCtx;
		internal UbiTransactionContext SourceContext {
			get { return _sourceCtx; }
			set { _sourceCtx = value; }
		}

		public UbiTransactionScope SourceScope {
			get {
				if (_sourceCtx == null) return null;
				return _sourceCtx.Scope;
			}
		}

		internal void UpdateFromNestedBuilder(UbiObjectBuilder nestedBuilder, bool isolatedMode) {
			_mappingContext.UpdateFromNestedMappingContext(nestedBuilder._mappingContext, isolatedMode);
		}

		/// <summary>
		/// If true, the mapping context used for operations on UbiBaseObject
		/// comes from a UbiHttpMainManager / UbiHttpMetaApplication. 
		/// </summary>
		internal bool IsForRemoteOperations {
			get { return _isForRemoteOperations; }
		}

		internal void SetForRemoteOperations() {
			_isForRemoteOperations = true;
		}

		/// <summary>
		/// Returns the builder's mapping context
		/// </summary>
		internal UbiBaseMappingContext MappingContext { get { return _mappingContext; } }

		/// <summary>
		///  Returns true if the builder is used in a transaction mode.
		/// </summary>
		internal bool IsRealTransaction { get { return _isRealTransaction; } set { _isRealTransaction = value; } }

		private IsolationEnum _isolation = IsolationEnum.ReadCommitted;
		public IsolationEnum IsolationLevel { get { return _isolation; } }

		private bool _autoAddEnabled = true;

		public bool AutoAddEnabled {
			get {
				return _autoAddEnabled;
			}
			set {
				_autoAddEnabled = value;
			}
		}

		/// <summary>
		/// Hook for subclasses to lock objects as they are touched. The base builder takes no
		/// locks.
		/// </summary>
		protected internal virtual void AutoLock(UbiTransactable obj) {
			// Nothing to do here
		}

		internal int ModifiedObjectsCount { get { return _mappingContext.ModifiedObjectsCount; } }

		/// <summary>
		/// Lookup in a builder cache for an object with specified UID.
		/// Will return a cloned for edit version if the object is already found in the builder. Null if not found
		/// </summary>
		public UbiTransactable LookupEditClone(UbiTransactable objToClone) {
			// Opens a lazily evaluated scope context for the lookup and disposes it afterwards.
			using (SbfContext ctx = SbfContext.FromLazyScopeEvaluator())
				return LookupEditClone(ctx, objToClone);
		}

		internal UbiTransactable LookupEditClone(SbfContext context, UbiTransactable objToClone) {
			return _mappingContext.LookupEditClone(context, objToClone);
		}

		/// <summary>
		/// Returns a cloned copy of the object suitable for edition.
		/// If a copy of this object is available in the builder already, it is returned.
		/// Otherwise, one is created (but not added to the builder)
		/// </summary>
		public UbiTransactable CloneForEdit(UbiTransactable objToClone) {
			return _mappingContext.CloneForEdit(objToClone);
		}

		public UbiTransactable CreateObject(UbiInterface interf) {
			return _mappingContext.CreateObject(interf);
		}

		public void Add(UbiTransactable obj) {
			_mappingContext.Add(obj, null);
		}

		public void Add(UbiTransactable obj, UbiTransactable nextObj) {
			_mappingContext.Add(obj, nextObj);
		}

		/// <summary>
		/// Insert an object in the database. Should be an object that was cloned for edit
		/// or returned by CreateObject. Adds the necessary locks to maintain repeatable reads
		/// and avoid phantoms rows.
		/// </summary>
		public virtual void Update(UbiTransactable obj) {
			_mappingContext.Update(obj);
		}

		/// <summary>
		/// Deletes with no following object and no bulk-delete info, and keeps history management.
		/// </summary>
		public void Delete(UbiTransactable transactable) {
			using (SbfContext ctx = SbfContext.FromLazyScopeEvaluator())
				Delete(ctx, transactable, null);
		}

		internal void Delete(SbfContext context, UbiTransactable transactable, SbfBulkDeleteInfos bulkDelete) {
			Delete(context, transactable, bulkDelete, false);
		}

		internal virtual void Delete(SbfContext context, UbiTransactable transactable, UbiTransactable nextTransactable, SbfBulkDeleteInfos bulkDelete, bool skipHistoryManagement) {
			_mappingContext.Delete(context, transactable, nextTransactable, bulkDelete, skipHistoryManagement);
		}

		internal virtual void Delete(SbfContext context, UbiTransactable transactable, SbfBulkDeleteInfos bulkDelete, bool skipHistoryManagement) {
			this.Delete(context, transactable, null, bulkDelete, skipHistoryManagement);
		}

		public UbiTransactable PrimaryObject { get { return _mappingContext.PrimaryObject; } }

		/// <summary>
		/// Only cache mapping contexts run post checks; for other contexts this does nothing.
		/// </summary>
		internal void RunPostChecks(UbiErrorContainer errors) {
			UbiCacheMappingContext cache = _mappingContext as UbiCacheMappingContext;
			if (cache != null) {
				cache.RunPostChecks(errors);
				return;
			}
		}


		public UbiTransactable Submit(UbiErrorContainer errorContainer, bool acceptWarnings) {
			return _mappingContext.Submit(errorContainer, acceptWarnings);
		}
	} // EndClass - UbiObjectBuilder

} // EndPackage Valdera.Kernel.Meta
