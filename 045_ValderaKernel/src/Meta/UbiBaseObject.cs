using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.IO;
using System.Text;
using System.Xml;
using System.Reflection;
using Sage.Common.Tools;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;
using Valdera.Proxy.Main;
using Valdera.Kernel.Services;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Base UbiBaseObject class for all generated Ubiquis objects. This class provides all required support for transaction, caching and
	/// logging.
	/// </summary>
	[Serializable]
	public abstract partial class UbiBaseObject : UbiKernelObject, UbiTransactable, UbiPropertyContainer, UbiBindable,
		UbiClassInstance, UbiScriptable, System.Runtime.Serialization.ISerializable, IComparable
	{
		#region internal fields
		
		private AbstractContext _context;

		private LayerEnum _layer;
		public static readonly UbiDomain DefaultDomain;

		#endregion

		protected UbiBaseObject(Factory factory) : this(factory, (UbiMainManager) null)
		{
		}

		private bool _relationsAreAllowed = true;

		#region constructors

		/// <summary>
		/// Picks the storage context from the manager's layer: Velnefen binds to the manager's cache,
		/// Proxy to a relay, Azure to the manager's Azure context. Any other layer leaves _layer
		/// and _context unset, so later layer asserts will throw.
		/// </summary>
		protected UbiBaseObject(Factory factory, UbiMainManager mainMng) : base(factory)
		{
			if (mainMng != null)
			{
				SbfBaseMainManager mainManager = (SbfBaseMainManager) mainMng;
				if (mainManager.Layer == LayerEnum.Velnefen)
				{
					_layer = LayerEnum.Velnefen;
					_context = new VelnefenContextClass(this, mainManager.Cache);
					UbiCachePerfMonitor.IncrementCreatedCacheObjects();
				}
				else if (mainManager.Layer == LayerEnum.Proxy)
				{
					_layer = LayerEnum.Proxy;
					SbfBaseMainManager theMainManager;
					// A proxy must use the main manager of the root factory's type. When the given
					// manager is not of that type, one is requested from the service container,
					// and the given manager is used if the service returns none.
					if (World.RootFactory.Type.IsAssignableFrom(mainManager.GetType()))
					{
						theMainManager = mainManager;
					}
					else
					{
						theMainManager =
							(SbfBaseMainManager)
							SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().
												GetMainManager(World.RootFactory.Type, mainManager);
					}
					if (theMainManager == null)
					{
						theMainManager = mainManager;
					}
					_context = new ProxyContextClass(this, theMainManager.ProxyContext.Relay, null, null);
				}
				else if (mainManager.Layer == LayerEnum.Azure)
				{
					// Init sets both _layer and _context, so this branch needs no assignment of
					// its own.
					var azureMgr = (AzureContextClass) mainManager.Context;
					Init(azureMgr.AzureContext);
				}
			}
			else
			{
				// Without a main manager, value-like factories live only in memory. All others get
				// a Velnefen context with no cache, which is filled in later by Init(UbiCache, ...).
				if (GetFactory().StandsForValue)
				{
					_layer = LayerEnum.Memory;
					_context = new MemoryContextClass(this);
				}
				else
				{
					_layer = LayerEnum.Velnefen;
					_context = new VelnefenContextClass(this, null);
					UbiCachePerfMonitor.IncrementCreatedCacheObjects();
				}
			}
			// One extension slot per extension declared on the factory. When the count is zero the
			// array stays null, so GetExtension and SetExtension would throw.
			_extensions = factory._extensionCount == 0 ? null : new object[factory._extensionCount];
		}

		protected UbiBaseObject(Factory factory, UbiCache cache) : base(factory)
		{
			_layer = LayerEnum.Velnefen;
			_context = new VelnefenContextClass(this, cache);
			UbiCachePerfMonitor.IncrementCreatedCacheObjects();
			_extensions = factory._extensionCount == 0 ? null : new object[factory._extensionCount];
		}

		public void Init(SbfAzureContext azureCtx)
		{
			_layer = LayerEnum.Azure;
			_context = new AzureContextClass(this, azureCtx);
			// Assigns a fresh GUID to the first primary-key property so a new Azure object has an
			// identity at once. Any failure here is swallowed, which leaves the key unset rather
			// than failing construction.
			try
			{
				if (GetFactory().PrimaryKey != null)
				{
					UbiProperty pk = GetFactory().PrimaryKey.Properties[0];
					((AzureContextClass) Context).WriteBasicValue(pk, SbfGuidFactory.NewGuid());
				}
			}
			catch (Exception)
			{
			}
		}

		internal virtual void Init(UbiCache cache)
		{
			_layer = LayerEnum.Velnefen;
			_context = new VelnefenContextClass(this, cache);
			UbiCachePerfMonitor.IncrementCreatedCacheObjects();
		}

		public void Init(UbiCache cache, Guid instanceId)
		{
			// Only valid when the primary key is the instance GUID. The id is looked up first so
			// that two live objects never share one key.
			if (!GetFactory().UseGuidAsPK)
			{
				throw new UbiException("Invalid call : use this method only when using InstanceIds as PK");
			}
			if (GetFactory().PrimaryKey.EvalObject(cache.RootObject, new object[] { instanceId }) != null)
			{
				throw new UbiException("This instanceId is already in use !!!");
			}
			InitVelnefenInstance(cache, null, null, instanceId);
		}

		/// <summary>
		/// Init an instance. This method should never be called
		/// </summary>
		/// <param name="cache"></param>
		/// <param name="builder"></param>
		public virtual void Init(UbiCache cache, UbiObjectBuilder builder)
		{
			InitVelnefenInstance(cache, builder, null, null);
		}

		public void InitVelnefenInstance(UbiCache cache, UbiObjectBuilder builder,
									   Factory.NewVelnefenInstanceBeforeAddDelegate beforeAddDelegate, Guid? instanceId)
		{
			VelnefenContextClass context = VelnefenContext;
			// The key is written before the object is registered in the builder, so the builder
			// sees the final identity.
			if (GetFactory().UseGuidAsPK && instanceId.HasValue)
			{
				UbiProperty pk = GetFactory().PrimaryKey.Properties[0];
				context.WriteBasicValue(pk, instanceId.Value);
			}

			UbiTransactionScope scope = UbiTransactionScope.GetScope(MainManager);
			// Without an explicit builder, the object joins the current scope's builder. That
			// needs an open, unlocked scope.
			if (builder == null)
			{
				if (scope == null)
				{
					throw UbiCore.InternalError("Invalid attempt to create an instance outside a scope.");
				}
				if (scope.IsLocked)
				{
					throw new UbiException("The transaction scope is locked.");
				}
				builder = scope.Builder;
			}

			// Order matters: the context registers with the builder, the caller's delegate runs,
			// and only then is the object added to the builder.
			VelnefenContext.RegisterNewInstanceIntoBuilder(builder);

			if (beforeAddDelegate != null)
			{
				beforeAddDelegate(this);
			}

			builder.Add(this);

			// Default values are filled only for plain in-memory creation. Real transactions and
			// remote scopes skip them, presumably because the values come from elsewhere.
			bool fillDefaultValues = true;
			if (builder.IsRealTransaction)
			{
				fillDefaultValues = false;
			}
			if (scope != null && scope.IsForRemoteOperations)
			{
				fillDefaultValues = false;
			}

			if (fillDefaultValues)
			{
				FillDefaultValues();
			}
		}

		internal void Init(SbfRelay relay, UbiRemoteKey remoteKey, UbiObjectBuilder builder)
		{
			// A proxy needs a builder or a remote key unless its factory is a manager. Otherwise
			// it would be an orphan with no way to load or save.
			if (!GetFactory().IsManager && builder == null && remoteKey == null)
			{
				throw new UbiException("Invalid attempt to create a proxy outside of builder: " + GetFactory().Name);
			}
			_layer = LayerEnum.Proxy;
			_context = new ProxyContextClass(this, relay, remoteKey, builder);
		}

		#endregion

		#region methods that must be re-implemented by leaf objects

		///<summary>
		/// Hook for subobject to free their large variables here. <p>
		/// This method is called automatically by UbiObjectBuilder after a dump (so that mass imports etc... can free memory) <br>
		/// This method can safely be called only if the instance is cached and revertedToSqlDefaults <br>
		/// Forgotten instances should then never be accessed.
		/// </summary>
		protected virtual void ReleaseMemoryHook()
		{
			AssertVelnefenLayer();
		}

		public virtual void ReleaseMemory()
		{
			ReleaseMemoryHook();
		}

		public bool BelongsToCurrentCacheSession
		{
			get
			{
				AssertVelnefenLayer();
				return VelnefenContext.BelongsToCurrentCacheSession;
			}
		}

		public bool IsCached
		{
			get
			{
				AssertVelnefenLayer();
				return VelnefenContext.IsCached;
			}
		}

		/// <summary>
		/// Return the associated cache. Normaly there should not exist a reference on a cache object that would not be
		/// in the cache....so this method should be meaningless. Unfortunatly, it is currently used in only one place :
		/// at Factory creation. We should find a way to remove it.
		/// </summary>
		/// <value>The cache.</value>
		public virtual UbiCache Cache
		{
			get
			{
				AssertVelnefenLayer();
				return VelnefenContext.Cache;
			}
		}
		
		internal protected void AssertVelnefenLayer()
		{
			if (_layer != LayerEnum.Velnefen)
			{
				throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(_layer));
			}
		}

		public VelnefenContextClass VelnefenContext
		{
			get { return (VelnefenContextClass) Context; }
		}

		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public virtual UbiTimestamp HistoryMaxTime
		{
			get
			{
				AssertVelnefenLayer();
				return VelnefenContext.HistoryMaxTime;
			}
			set
			{
				AssertVelnefenLayer();
				VelnefenContext.HistoryMaxTime = value;
			}
		}

		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public virtual UbiTimestamp HistoryMinTime
		{
			get
			{
				AssertVelnefenLayer();
				return VelnefenContext.HistoryMinTime;
			}
			set
			{
				AssertVelnefenLayer();
				VelnefenContext.HistoryMinTime = value;
			}
		}

		public String SqlGetInsertString(SbfSqlDialect dialect)
		{
			using (var context = SbfContext.FromMainManager(MainManager))
			{
				return GetFactory().SqlGetInsertString(context, dialect, this);
			}
		}

		internal int PutSqlValues(SbfSqlDialect dialect, IDbCommand preparedCommand, int index, bool doPrimary,
								  bool doNonPrimary)
		{
			using (var context = SbfContext.FromMainManager(MainManager))
			{
				return PutSqlValues(context, dialect, preparedCommand, index, doPrimary, doNonPrimary, null);
			}
		}

		internal int PutSqlValues(SbfSqlDialect dialect, IDbCommand preparedCommand, int index, bool doPrimary,
								  bool doNonPrimary, BitArray props)
		{
			using (var context = SbfContext.FromMainManager(MainManager))
			{
				return PutSqlValues(context, dialect, preparedCommand, index, doPrimary, doNonPrimary, props);
			}
		}

		internal int PutSqlValues(SbfContext context, SbfSqlDialect dialect, IDbCommand preparedCommand, int index,
								  bool doPrimary, bool doNonPrimary)
		{
			return PutSqlValues(context, dialect, preparedCommand, index, doPrimary, doNonPrimary, null);
		}

		internal int PutSqlValues(SbfContext context, SbfSqlDialect dialect, IDbCommand preparedCommand, int index,
								  bool doPrimary, bool doNonPrimary, BitArray props)
		{
			var myIndex = index;
			if (props == null)
				props = new BitArray(GetFactory().Properties.Length, true);

			foreach (UbiProperty prop in GetFactory().Properties)
			{
				// A property is written when it is selected in props, its column is not skipped,
				// and it passes the primary/non-primary filter. The bit array is indexed by
				// ValueOffset, so props must be at least as long as the factory's property list.
				if (props[prop.ValueOffset] && !SkipColumn(VelnefenContext.Cache, prop, dialect))
				{
					// doPrimary=false drops key columns and doNonPrimary=false drops the others.
					// For example, UPDATE ... WHERE key can call this twice: once for the values,
					// once for the key.
					if (doPrimary || !prop.BelongsToPrimaryKey)
					{
						if (doNonPrimary || prop.BelongsToPrimaryKey)
						{
							var val = GetPropertyValue(context, prop);
							prop.PutSqlValue(dialect, val, preparedCommand, myIndex);
							++myIndex;
						}
					}
				}
			}
			// Returns the next free parameter index. With index=3 and two columns written it
			// returns 5, so calls can be chained on one command.
			return myIndex;
		}

		private object GetExpressionValue(string expressionStr)
		{
			using (var context = SbfContext.FromScope(Context.ScopeToUse))
			{
				UbiExpression expression = GetFactory().ParseExpression(expressionStr);
				object value = expression.GetValue(context, this);
				// Inside a scope the expression may yield edit clones. These are mapped back to
				// their source objects before they leave this method.
				if (context.Scope != null)
				{
					value = UbiTransactionScope.UnCloneValue(value);
				}
				return value;
			}
		}

		public object GetValue(string expressionStr)
		{
			return GetExpressionValue(expressionStr);
		}

		public int IntValue(string expressionStr)
		{
			return (UnboxIntPropertyValue(GetExpressionValue(expressionStr)));
		}

		public string StringValue(string expressionStr)
		{
			object obj = GetExpressionValue(expressionStr);
			// A null result becomes an empty string, never null.
			if (obj != null)
			{
				return obj.ToString();
			}
			return "";
		}

		public short ShortValue(string expressionStr)
		{
			// Narrowing casts without a range check: values outside the short or byte range wrap
			// silently.
			return (short) (IntValue(expressionStr));
		}

		public byte ByteValue(string expressionStr)
		{
			return (byte) (IntValue(expressionStr));
		}

		public float FloatValue(string expressionStr)
		{
			return (UnboxFloatPropertyValue(GetExpressionValue(expressionStr)));
		}

		public virtual double DoubleValue(string expressionStr)
		{
			return (UnboxDoublePropertyValue(GetExpressionValue(expressionStr)));
		}

		public bool BooleanValue(string expressionStr)
		{
			return (UnboxBooleanPropertyValue(GetExpressionValue(expressionStr)));
		}

		public UbiDate DateValue(string expressionStr)
		{
			return ((UbiDate) GetExpressionValue(expressionStr));
		}

		public UbiTime TimeValue(string expressionStr)
		{
			return ((UbiTime) GetExpressionValue(expressionStr));
		}

		public UbiTimestamp TimestampValue(string expressionStr)
		{
			return ((UbiTimestamp) GetExpressionValue(expressionStr));
		}

		public UbiCollection CollectionValue(string expressionStr)
		{
			return ((UbiCollection) GetExpressionValue(expressionStr));
		}

		/// <summary>
		/// C# : is protected or is internal
		/// </summary>
		protected internal virtual void BeforeCacheInitialized()
		{
		}

		/// <summary>
		/// Called when the cache is initialized. Can be re-implemented when something has to be done at cache initialization time.
		/// </summary>
		protected internal virtual void CacheInitialized()
		{
		}

		/// <summary>
		/// Called when the cache is activated.
		/// </summary>
		protected internal virtual void CacheActivated()
		{
		}

		protected internal virtual void CopyVolatileFieldsFrom(UbiBaseObject sourceInstance)
		{
			UbiCore.Assert(Layer == sourceInstance.Layer);
		}

		/// <summary>
		/// Assign default values to an instance.
		/// This should be reimplemented only at leaf levels
		///
		/// FixedDomain Note :FillDefaultValues is never called when a new object of a fixed domain is created.
		///
		/// </summary>
		public virtual void FillDefaultValues()
		{
			AssertVelnefenLayer();
			VelnefenContextClass context = VelnefenContext;
			if (context.SupportsHistorization && context.Cache != null)
			{
				HistoryMinTime = context.Cache.HistoryValidityTime;
				HistoryMaxTime = UbiTimestamp.MaxValue;
			}
		}

		/// <summary>
		/// Assign default values to a sub object created via a "vital property". this function
		/// is distinct from FillDefaultValues to ease the use of UbiNodes
		///
		/// Respect of vital sub objects creation : some properties are created by BaseObject (i.e the TimeStamps properties)
		/// but not the others : PrimaryKey for instance.
		/// How could we create a vital sub object with all values properly set ?
		/// </summary>
		/// <param name="subVelnefenInstance"></param>
		protected virtual void FillSubObjectDefaultValues(UbiBaseObject subVelnefenInstance)
		{
			AssertVelnefenLayer();
		}

		/// <summary>
		/// Called when the instance is added to an ObjectBuilder.
		/// </summary>
		public virtual void AfterAdd()
		{
		}

		protected virtual void AfterCreate(UbiTransactionScope scope)
		{
		}

		protected internal virtual void ValidateDelete(UbiErrorContainer errorContainer)
		{
			AssertVelnefenLayer();
		}

		/// <summary>
		/// Called when an object is loaded from Sql (from a query or from a ForReadLoad
		/// </summary>
		protected internal virtual void OnSqlLoad()
		{
		}

		/// <summary>
		/// Called by the builder BEFORE ReleaseMemory()
		/// </summary>
		protected internal virtual void PrepareForCommit(UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(ObjectBuilder != null);
			AssertVelnefenLayer();
		}

		protected internal virtual void AfterCommit(StateEnum transactionState)
		{
		}

		protected internal virtual void BeforeSetPropertyValue(UbiProperty property, object newValue)
		{
			AssertVelnefenLayer();
		}

		public virtual void ValidateRules(UbiErrorContainer verifyErrors)
		{
			if (_layer != LayerEnum.Velnefen && _layer != LayerEnum.Memory && _layer != LayerEnum.Proxy)
			{
				throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(_layer));
			}
		}

		protected internal virtual void DeserializeHook(Object[] values, bool enable)
		{
		}

		#endregion 

		#region Clone

		/// <summary>
		/// Clone the current instance. if builder==null and forEdit==true, a special builder is created.
		/// this builder can then be cleaned in order to free the memory it holds
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="forEdit"></param>
		/// <returns></returns>
		public virtual UbiBaseObject Clone(UbiObjectBuilder builder, bool forEdit)
		{
			AssertVelnefenLayer();
			UbiCachePerfMonitor.IncrementCreatedCloneObjects();
			UbiBaseObject clone = GetFactory().CreateVelnefenClone(builder, this, forEdit);
			return clone;
		}

		[Obsolete("Use Clone(null, false) instead", true)]
		public UbiBaseObject ClientClone()
		{
			return Clone(null, false);
		}

		[Obsolete("Use Clone(null, false) instead", true)]
		public UbiBaseObject GetClone()
		{
			return Clone(null, false);
		}

		/// <summary>
		/// Instantiate all vitalObject referenced via a VitalRelationship
		/// by calling their Clone method. This method is invoked when an abs OBJECT
		/// is cloned to secure following query evaluation in its EDIT object.
		/// If this method is not invoked, we may use a vital object that is not bound
		/// to an ObjectBuilder, and spoil some editing with dynamic queries.
		/// </summary>
		/// <param name="builder">should be edit builder : since we clone, we clone according to the 
		/// editBuilder property Copy
		/// </param>
		internal void CloneVitalRelationshipObjects(UbiObjectBuilder builder)
		{
			// Reading each vital property forces the sub-object or collection to be loaded or
			// created, so it is bound to the builder before any query runs on the edit object.
			foreach (UbiProperty property in GetFactory().Properties)
			{
				if (property.IsVitalRelationship)
				{
					// for a 1-n relation, this will perform a caching operation
					// for a collection
					// for a 1-1, this will create or just touch
					GetPropertyValue(property);
				}
			}
		}

		#region Remote EditClone

		/// <summary>
		///
		/// </summary>
		/// <returns>the abs object is the remote EditClone is based upon</returns>
		internal UbiBaseObject BuilderUnwrap(UbiObjectBuilder builder)
		{
			AssertVelnefenLayer();
			UbiBaseObject clonedFrom = Context.ClonedFrom;
			// Follows the ClonedFrom chain while each source still belongs to the same builder,
			// and returns the deepest such object.
			if (clonedFrom == null)
			{
				return this;
			}
			if (clonedFrom.ObjectBuilder != builder)
			{
				return this;
			}
			return clonedFrom.BuilderUnwrap(builder);
		}

		internal object UnClone()
		{
			// Walks the whole clone chain back to the original Velnefen object. Proxies are never
			// clones, so they return themselves.
			if (Layer == LayerEnum.Velnefen)
			{
				if (Context.ClonedFrom == null)
				{
					return this;
				}
				return Context.ClonedFrom.UnClone();
			}
			if (Layer == LayerEnum.Proxy)
			{
				return this;
			}

			throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(Layer));
		}

		/// <summary>
		/// Used when EditSave is called on a remote client.
		/// Replace the content of the core object with the content of the The abs object.
		/// This is a kind of shallow copy, but : the two Context are not modified
		/// we do not copy the identity
		/// </summary>
		/// <param name="velnefenInstance"></param>
		public void UpdateFromEditClone(UbiBaseObject velnefenInstance)
		{
			AssertVelnefenLayer();
			velnefenInstance.AssertVelnefenLayer();
			VelnefenContext.UpdateFromEditClone(velnefenInstance.VelnefenContext);
		}

		#endregion

		#endregion

		#region Delete

		internal void DeleteRelationshipObject(UbiTransaction transaction)
		{
			foreach (UbiProperty property in GetFactory().Properties)
			{
				if (property.IsVitalRelationship)
				{
					Object domain = property.Domain;
					// Collections are deleted as a whole. A single sub-object is deleted only when
					// it exists.
					if (domain is UbiCollection.Domain)
					{
						transaction.Delete(CollectionPropertyValue(property), true);
					}
					else if (domain is Factory)
					{
						UbiBaseObject subObject = (UbiBaseObject) GetPropertyValue(property);
						if (subObject != null)
						{
							transaction.Delete(subObject, true, false);
						}
					}
				}
			}
		}

		public void ReadDomainParameters()
		{
			foreach (UbiProperty property in GetFactory().Properties)
			{
				if (!String.IsNullOrEmpty(property.DomainParameterName))
				{
					Object val = GetPropertyValue(property);
					// The value is cast straight to int, so a domain-parameter property must hold
					// an integer. A null value would throw here.
					Cache.SetDomainParameterValue(property.DomainParameterName, (int) val);
				}
			}
		}

		#endregion

		/// <summary>
		/// Set the value of a property, according if the calling object is cached or not.
		/// </summary>
		/// <param name="prop"></param>
		/// <param name="val"></param>
		/// <param name="queue"></param>
		public void ModifyProperty(UbiProperty prop, object val, bool queue)
		{
			AssertVelnefenLayer();
			VelnefenContext.ModifyProperty(prop, val, queue);
		}

		public void ModifyProperty(UbiProperty prop, object val)
		{
			ModifyProperty(prop, val, true);
		}

		internal static UbiCacheMappingContext GetCacheMappingContext(UbiObjectBuilder builder)
		{
			return ((UbiCacheMappingContext) builder.MappingContext);
		}


		#region "Vital subobjects creation"

		/// <summary>
		/// Create sub-objects of vital relations.
		/// </summary>
		/// <param name="builder"></param>
		internal void CreateVitalSubObjects(UbiObjectBuilder builder, UbiErrorContainer errors)
		{
			VelnefenContextClass context = VelnefenContext;
			// Sub-objects are collected first and get their defaults only after the loop, so every
			// new sub-object is already linked to this object and added to the builder before
			// FillSubObjectDefaultValues runs.
			List<UbiBaseObject> newSubObjects = new List<UbiBaseObject>();

			foreach (UbiProperty property in GetFactory().Properties)
			{
				if (property.IsVitalRelationship)
				{
					Factory subfactory = property.Domain as Factory;
					// A sub-object is created only for mandatory vital relations to a single
					// object that are still empty. Collection relations are never created here.
					if (subfactory != null && property.IsMandatory && property.GetInstanceValue(this) == null)
					{
						UbiBaseObject subObject = null;
						if (subfactory.IsAbstract)
						{
							// Abstract sub-factories cannot be instantiated. Depending on the
							// world setting this throws or skips the property.
							if (subfactory.WorldObject.ThrowExceptionOnAbstractSubobject)
							{
								throw new UbiException("A vital relation is defined on an abstract factory");
							}
							continue;
						}
						else
						{
							subObject = subfactory.NewInstance(context.Cache.MainManager);
							subObject.Init(context.Cache, builder);
							builder.Add(subObject);
							property.SetInstanceValue(this, subObject);
							newSubObjects.Add(subObject);
						}
					}
				}
			}

			foreach (UbiBaseObject subObject in newSubObjects)
			{
				FillSubObjectDefaultValues(subObject);
			}
		}

		#endregion
		internal void RunPostChecks(SbfContext context, UbiErrorContainer errors)
		{
			VelnefenContextClass context2 = VelnefenContext;
			// Deleted and forgotten objects no longer occupy their unique keys, so they are not
			// checked.
			if ((context2.TransactionState != StateEnum.Deleted) && (context2.TransactionState != StateEnum.Forgotten))
			{
				DetectUniqueIndicesCollisions(context, errors);
			}
		}
		public void Disconnect()
		{
			if (VelnefenContext != null)
			{
				VelnefenContext.TransactionState = StateEnum.Created;
			}
		}

		private bool DetectUniqueIndicesCollisions(SbfContext context, UbiErrorContainer errors)
		{
			UbiTransactionScope scope = context.Scope;
			foreach (UbiIndex index in GetFactory().Indices)
			{
				if (!index.IsPrimaryKey)
				{
					if (index.IsUnique)
					{
						// Indexes added by MakeUnique are skipped. Only declared unique indexes
						// take part in the check.
						if (!index.IsCreatedByMakeUnique)
						{
							object[] values = index.VelnefenGetObjectKeyValues(scope, this);
							UbiCollection collection = index.EvalCollection(this, values);
							// The lookup can return this object along with its stored copy. Two
							// entries are a collision only if they are different instances. Three
							// or more entries are always a collision. The method stops at the
							// first collision it reports.
							if (collection.Count == 0 || collection.Count == 1)
							{
								//success, no-op
							}
							else if (collection.Count == 2)
							{
								//different instances -> error
								//same instances -> success;
								if (!ReferenceEquals(collection[0], collection[1]))
								{
									errors.AddError(this, "",
													World.ErrorMessageProvider.UniqueIndexCollisionBetweenTwoInstances(index, (UbiBaseObject) collection[0], (UbiBaseObject) collection[1]));
									return false;
								}
							}
							else
							{
								errors.AddError(this, "",
												World.ErrorMessageProvider.UniqueIndexCollisionBetweenManyInstances(index, collection));
								return false;
							}
						}
					}
				}
			}
			return true;
		}


		protected internal virtual bool ECommerceIsDeleted
		{
			get { return false; }
		}

		/// <summary> </summary>
		public bool IsDeleted
		{
			get { return _context.IsDeleted; }
		}

		internal void CheckMandatoryProperties(SbfContext context, UbiErrorContainer errorContainer)
		{
			AssertVelnefenLayer();
			VelnefenContextClass bizContext = VelnefenContext;
			foreach (UbiProperty property in GetFactory().Properties)
			{
				if (property.IsMandatory && !property.IsVolatile)
				{
					// Properties without an expression are always checked. Expression-based ones
					// are checked only when CheckMandatoryRelations is enabled, and never when
					// their domain is a collection.
					if (String.IsNullOrEmpty(property.ExpressionStr) ||
					    (!(property.RawDomain is UbiCollection.Domain) &&
					    SbfCacheConfigContainer.CheckMandatoryRelations))
					{
						object value;
						// Result properties are read from the raw instance slot rather than
						// evaluated, so the check does not trigger a computation.
						if (property.IsResult)
						{
							value = property.GetInstanceValue(this);
						}
						else
						{
							value = bizContext.GetPropertyValue(context, property);
						}

						if (value == null)
						{
							errorContainer.AddError(this, property,
													World.ErrorMessageProvider.MandatoryPropertyIsNotSet(this, property));
						}
					}
				}
			}
		}

		public string DebugString()
		{
			StringBuilder buff = new StringBuilder();
			buff.Append(GetFactory().Name);
			foreach (UbiProperty prop in GetFactory().Properties)
			{
				buff.Append(" ");
				buff.Append(prop.Name + "=" + Context.ReadBasicValue(prop)?.ToString());
			}
			return buff.ToString();
		}

		public XmlElement ToXmlElement(XmlDocument doc)
		{
			return GetFactory().ToXmlElement(this, doc);
		}

		public string ToXmlString()
		{
			return ToXmlDocument().OuterXml;
		}

        protected internal void AssertProxyLayer()
		{
			if (_layer != LayerEnum.Proxy)
			{
				throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(_layer));
			}
		}

		public ProxyContextClass ProxyContext
		{
			get { return (ProxyContextClass) Context; }
		}

		public AzureContextClass AzureContext
		{
			get { return (AzureContextClass) Context; }
		}

		#region Extension

		private readonly object[] _extensions;

		public void SetExtension(int index, object extension)
		{
			_extensions[index] = extension;
		}

		public object GetExtension(int index)
		{
			return _extensions[index];
		}

		#endregion

		/// <summary>
		/// Use this funtion when you need to reload the data from Sql
		/// </summary>
		public void InvalidateLoadOnDemandProperties()
		{
			Context.InvalidateLoadOnDemandProperties();
		}

		/// <summary>
		/// Return the value of a property
		/// </summary>
		/// <param name="context"></param>
		/// <param name="property"></param>
		/// <returns></returns>
		internal sealed override object GetPropertyValue(SbfContext context, UbiProperty property)
		{
			// A variant has no value of its own: it is read from its descriptor id and raw value properties.
			if (property.RawDomain is UbiVariant.Domain variant)
				return VariantPropertyValue(NullableLongPropertyValue(variant.DomainProperty), VariantValuePropertyValue(NullableLongPropertyValue(variant.DomainProperty), variant.ValueProperty));
			// Memory objects are valid even if they are not attached to a scope
			if (IsReadOnly)
			{
				return Context.GetPropertyValue(context, property);
			}

			if (context.MainManager == null)
			{
				context.SetMainManager(MainManager);
			}

			UbiTransactionScope scope = context.Scope;

			UbiBaseObject instance = null;

			// The value is read from this object if it is a DTO or if it belongs to the scope's
			// own builder. Otherwise the edit clone is searched scope by scope up the parent
			// chain. The search stops at the first clone found or at an isolated scope, and falls
			// back to this object.
			if (Context.ConsiderInstanceAsADTO)
			{
				instance = this;
			}
			else if (scope != null)
			{
				if (ReferenceEquals(ObjectBuilder, scope.Builder))
				{
					instance = this;
				}
				else
				{
					while (scope != null)
					{
						instance = (UbiBaseObject)scope.Builder.LookupEditClone(context, this);

						if ((instance != null) || scope.IsIsolated)
							break;

						scope = scope.ParentScope;
					}
				}
			}

			if (instance == null)
			{
				instance = this;
			}
			return instance.Context.GetPropertyValue(context, property);
		}

		/// <summary>
		/// Set the value of a Property
		/// </summary>
		/// <param name="property"></param>
		/// <param name="val"></param>
		public void SetPropertyValue(UbiProperty property, Object val)
		{
			using (SbfContext context = SbfContext.FromMainManager(MainManager))
			{
				SetPropertyValue(context, property, val);
			}
		}

		/// <summary>
		/// Set the value of a Property
		/// </summary>
		/// <param name="context"></param>
		/// <param name="property"></param>
		/// <param name="val"></param>
		internal void SetPropertyValue(SbfContext context, UbiProperty property, Object val)
		{
			if (IsReadOnly)
			{
				throw UbiCore.InternalError("Invalid attempt to modify a read-only instance");
			}
			// A variant is written to its descriptor id and raw value properties.
			if (property.RawDomain is UbiVariant.Domain variantDomain)
			{
				SetVariantPropertyValue((UbiVariant)val, variantDomain.DomainProperty, variantDomain.ValueProperty);
				return;
			}

			context.SetMainManager(MainManager);

			UbiTransactionScope scope = context.Scope;
			// Outside a scope, only DTOs may be written directly. Any other object needs an owning
			// builder.
			if (scope == null)
			{
				if (Context.ConsiderInstanceAsADTO)
				{
					Context.WriteBasicValue(property, val);
					return;
				}
				if (ObjectBuilder == null)
				{
					// Writing back the stored value changes nothing (Mono's Binding writes each shown value back).
					if (Equals(GetPropertyValue(context, property), val))
						return;
					throw UbiCore.InternalError("Invalid attempt to modify property " + property.FullName +
												" outside a valid scope.");
				}
			}
			else
			{
				if (scope.IsLocked)
				{
					throw UbiCore.InternalError("Could not modify property " + property.FullName + ", the scope is locked.");
				}
			}

			Context.SetPropertyValue(context, property, val);
		}

		/// <summary>
		/// Answer whether this object is read only (Memory,DTO,ReadOnly EDT)
		/// </summary>
		/// <value>.</value>
		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			internal set { _isReadOnly = value; }
		}

		private bool _isReadOnly;

		/// <summary>
		/// for instance : a new Part object has added-relations to third and ressouce.
		/// The new Part cannot be commited without having these relation instances cached, but no
		/// they are bufferized in Builder.LinkedNewInstances (Where Part is a builder owner).
		///
		/// We want to disable nav on unsaved objects (like Part here)
		///
		/// Current implementation is a quick fix : this API should be part of
		/// UbiBaseObject, but this needs further refactoring.
		/// </summary>
		public bool RelationsAreAllowed
		{
			get
			{
				return _relationsAreAllowed;
			} internal set
			{
				_relationsAreAllowed = value;
			}
		}

		#region ContextId

		/// <summary> </summary>
		internal virtual string ContextId
		{
			get
			{
				return Context.SerializationResolverId;
			}
		}

		#endregion

		#region Values default values

		/// <summary> </summary>
		internal static UbiTimestamp GetNowForSystemStamps()
		{
			// Uses local time, truncated to milliseconds.
			System.DateTime now = System.DateTime.Now;
			return new UbiTimestamp(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Millisecond);
		}

		#endregion

		/// <summary> </summary>
		public Factory FindFactory(string name)
		{
			return GetFactory().WorldObject.FindFactory(name);
		}

		/// <summary> </summary>
		public Factory LookupFactory(string name)
		{
			return GetFactory().WorldObject.LookupFactory(name);
		}

		/// <summary> </summary>
		public void SetValue(string propName, Object val)
		{
			UbiProperty prop = GetFactory().FindPropertyByName(propName);
			// Primary-key values may change only before the object is cached.
			if (prop.BelongsToPrimaryKey && VelnefenContext.IsCached)
			{
				throw new UbiException(World.ErrorMessageProvider.PKPropertyCantBeUpdated(this, prop));
			}
			SetPropertyValue(prop, val);
		}

		/// <summary>
		/// Delete several instances. Space is ignored
		/// </summary>
		/// <param name="instancesToDelete"></param>
		public static void Delete(IEnumerable instancesToDelete)
		{
			if (instancesToDelete == null)
			{
				return;
			}
			foreach (UbiBaseObject instance in instancesToDelete)
			{
				instance.Delete();
			}
		}

		/// <summary> </summary>
		public LayerEnum Layer
		{
			get { return _layer; }
		}

		/// <summary> </summary>
		public new Factory GetFactory()
		{
			return (Factory) base.GetFactory();
		}

		/// <summary> </summary>
		public AbstractContext Context
		{
			get { return _context; }
			internal set { _context = value; }
		}

		#region SqlWork

		/// <summary> </summary>
		public static bool SkipColumn(UbiCache cache, UbiProperty property, SbfSqlDialect dialect)
		{
			// A result is worked out in memory, and a variant is stored through its value and domain-descriptor
			// properties: neither has a column of its own, whatever the statement.
			if (property.IsVolatile || property.IsResult || property.RawDomain is UbiVariant.Domain)
			{
				return true;
			}

			// When a dialect is given, only third-party columns are written, unless the dialect
			// has extra columns.
			if (dialect != null && !property.IsThirdPartyColumn && !dialect.HasExtraColumns())
			{
				return true;
			}

			if (property.IsSystem)
			{
				return true;
			}

			// skip disabled columns
			return !property.IsEnabled;
		}

		#endregion

		#region properties

		public UbiObjectBuilder ObjectBuilder
		{
			get { return Context.ObjectBuilder; }
		}

		#endregion

		#region Edition

		/// <summary> </summary>
		public bool IsNew
		{
			get { return Context.IsNew; }
		}

		public UbiTransactable EditLoad()
		{
			if (_layer == LayerEnum.Velnefen)
			{
				if (ObjectBuilder == null)
				{
					// An object with no builder is returned as is. So is an object that is already
					// an edit clone of a builder-owned source. Otherwise a builder-owned object
					// gets an edit clone in the same builder.
					return this;
				}

				if (Context.ClonedFrom != null && Context.ClonedFrom.ObjectBuilder != null)
				{
					return this;
				}
				UbiCore.Assert((!VelnefenContext.IsCached));
				return Clone(ObjectBuilder, true);
			}
			if (_layer == LayerEnum.Proxy)
			{
				throw new UbiException("EditLoad is not implement on proxy layer");
			}
			throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(_layer));
		}

		public void EditSave()
		{
			Context.EditSave();
		}

		#endregion
		/// <summary> </summary>
		public UbiRemoteKey RemoteKey
		{
			get
			{
				return Context.RemoteKey;
			}
		}

		internal UbiRemoteKey GetRemoteKey(UbiIndex index, UbiProperty[] properties)
		{
			return Context.GetRemoteKey(index, properties);
		}

		/// <summary> </summary>
		public string IdentityValue
		{
			get { return Context.IdentityValue; }
		}

		#region cached object management

		/// <summary>
		/// Delete an instance. using a scope is the only way to use Delete
		/// </summary>
		public void Delete()
		{
			using (var context = SbfContext.FromMainManager(MainManager))
				Delete(context);
		}

		internal void Delete(SbfContext context, SbfBulkDeleteInfos bulkDelete=null)
		{
			if (IsReadOnly)
			{
				throw UbiCore.InternalError("Invalid attempt to delete a read-only instance");
			}

			UbiTransactionScope scope = Context.ScopeToUse;
			if (scope == null)
			{
				throw new UbiException(World.ErrorMessageProvider.CannotDeleteAnObjectOutsideScope(this));
			}
			// Vital sub-objects are deleted before the owner, except in remote builders, where the
			// remote side handles cascading.
			scope.IncrementTick();
			if (!scope.Builder.IsForRemoteOperations)
			{
				DeleteVitalSubObjects(context);
			}
			scope.Builder.Delete(context, this, bulkDelete);
		}

		private void DeleteVitalSubObjects(SbfContext context)
		{
			Factory fact = GetFactory();
			if (!fact.VitalSubObjects)
				return;

			foreach (UbiProperty prop in fact.VitalProperties)
			{
				Object dom = prop.Domain;
				if (dom is UbiCollection.Domain)
				{
					// Collection members share one bulk-delete descriptor built for the relation,
					// so they can be deleted together.
					var bulkDeleteCreator = SbfBulkDeleteInfosBuilder.Create(context,prop,this);
					foreach (UbiBaseObject subObject in Context.CollectionPropertyValue(context, prop))
						subObject.Delete(context, bulkDeleteCreator.Get(subObject));
				}
				else if (dom is Factory)
				{
					var subObject = (UbiBaseObject) GetPropertyValue(context, prop);
					if (subObject != null)
						subObject.Delete(context);
				}
			}
		}

		#endregion
		/// <summary>
		/// Return the World (the main world, not the current one, but anyway this might change one day !!!)
		/// </summary>

		public UbiBaseWorld World
		{
			get { return GetFactory().WorldObject; }
		}

		/// <summary> </summary>
		public IUbiIdentityManager IdentityManager
		{
			get { return Context.IdentityManager; }
		}
		/// <summary>
		/// Return the instance's short native name. This is used in technical context (trace etc) and not in UI, so developpers may want to override
		/// this method to provide a better name to their clients. (I.e this might be migrated to active).
		/// </summary>
		public string FriendlyName { get { return ToString(); } }
		/// <summary>
		/// A general-purpose value used to mark deferred bindings with dialogs and CallContexts.
		/// Not serialized.
		/// </summary>
		public object BindingKey { get { return _bindingKey; } set { _bindingKey = value; } }
		private object _bindingKey;

        #region Instance id

        private Guid? _instanceId;
		#endregion
	}
}
