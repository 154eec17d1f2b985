/*
 * Holds the property values of a UbiBaseObject in per-object contexts. It also keeps a static,
 * name-keyed registry of value factories and a helper that copies key values across a relation.
 * Reads and writes go through the object's Context. The abstract base keeps a slot array indexed
 * by property.ValueOffset, stores an explicit null as the _NULL_OBJECT sentinel, and sends writes
 * made from another transaction scope to a clone of the object in that scope. The Velnefen context
 * holds stored objects' current values and computes expression properties; the Azure context keeps
 * values in memory and passes modified objects to a SQL driver; the Memory context compares,
 * hashes and prints objects by their property values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Xml;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers;

namespace Valdera.Kernel.Meta
{
  /// <summary>
  /// This class represents a Ubiquis message. It implements $Value.
  /// </summary>
  public abstract partial class UbiBaseObject : UbiKernelObject, UbiTransactable, UbiPropertyContainer, UbiBindable,
        UbiClassInstance, UbiScriptable, ISerializable, IComparable
  {
    // utilisation interne: null value object
    protected static readonly object _NULL_OBJECT = new object();

    // Velnefen settable instance variable values
    public static readonly short STATE_TRANSIENT = 1;
    /// <summary>
    /// The state codes run from 1 to 8 with no zero, so a short left at its default of 0 matches
    /// none of them.
    /// </summary>
    public static readonly short STATE_REMOTE = 2;
    public static readonly short STATE_IMPORTED_NEW = 3;
    public static readonly short STATE_INSERTED = 4;
    public static readonly short STATE_EXTRACTED = 5;
    public static readonly short STATE_IMPORTED_MODIFIED = 6;
    public static readonly short STATE_PURGATORY = 7;
    public static readonly short STATE_HIDDEN = 8;

    // registry of local factories
    private static readonly UbiHashtable _factories = new UbiHashtable();

    /// <summary>
    /// Abstract factory of kernel values
    /// </summary>
    public static readonly Factory AbstractFactory = new AnonymousFactory("KernelValue", typeof(UbiBaseObject));

    /// <summary>
    /// FixRelation - update ochject values when collection applied
    /// </summary>
    /// <param name="context">context</param>
    /// <param name="prop">property</param>
    /// <param name="instance">bizobject target</param>
    /// <param name="forwards">rem: IsDirect -> forwards</param>
    protected internal void FixRelation(SbfContext context, UbiProperty prop, UbiBaseObject instance, bool forwards)
    {
      // Walks the relation's index expression argument by argument. Argument i pairs with the i-th
      // property of the target index, so Args and Index.Properties must be in the same order, and
      // the index needs at least as many properties as there are property or constant arguments.
      UbiIndexExpression indExpr = prop.IndexExpression;
      UbiExpression[] args = indExpr.Args;
      UbiIndex index = indExpr.Index;
      for (int i = 0; i < args.Length; i++)
      {
        // A property argument moves a value between this object's property p1 and the instance's
        // property p2, in the direction set by forwards.
        UbiPropertyExpression t1 = args[i] as UbiPropertyExpression;
        if (t1 != null)
        {
          UbiProperty p1 = t1.Property;
          UbiProperty p2 = index.Properties[i];

          // With GUID primary keys, the primary-key side is the source. If p1 is a key column, the
          // value flows from this object into the instance; if p2 is one, it flows back. For
          // example, forwards false with p1 in the key turns forwards true, so this object's key
          // is copied into the instance. The parameter is reassigned, so the new direction carries
          // over to the later arguments of the loop.
          if (GetFactory().UseGuidAsPK)
          {
            if (forwards == false && p1.BelongsToPrimaryKey)
              forwards = true;
            else if (forwards && p2.BelongsToPrimaryKey)
              forwards = false;
          }

          // Forwards: the instance is the target and takes this object's p1 value into its p2.
          if (forwards) // instance is target
          {
            object val = GetPropertyValue(context, p1);
            instance.SetPropertyValue(context, p2, val);
          }
          else
          {
            // Backwards: this object is the target and takes the instance's p2 value into its own
            // p1.
            object val = instance.GetPropertyValue(context, p2);
            SetPropertyValue(context, p1, val);
          }
        }
        else if (args[i] is UbiConstantExpression)
        {
          // A constant argument is written into the instance whatever forwards says. Arguments
          // that are neither properties nor constants are passed over.
          object val = ((UbiConstantExpression)args[i]).ConstantValue;
          UbiProperty p2 = index.Properties[i];
          instance.SetPropertyValue(context, p2, val);
        }

      }
    }

    /// <summary>
    /// SetObjectPropertyValue
    /// </summary>
    [Obsolete("Use SetPropertyValue instead", true)]
    public void SetObjectPropertyValue(UbiProperty prop, object val)
    {
      throw new UbiException("Obsolete method");
    }

    #region Indirect Collections

    /// <summary>
    /// Each overload in this region is obsolete as an error: the attribute rejects any compiled
    /// call, and the body throws if the method is still reached.
    /// </summary>
    [Obsolete("Use GetIndirectCollection instead", true)]
    protected internal UbiCollection GetProxiesByIndirection(UbiProperty property, bool reverse)
    {
      throw new UbiException("Obsolete method");
    }

    [Obsolete("Use GetIndirectCollection instead", true)]
    protected internal UbiCollection GetProxiesByIndirection(UbiProperty property)
    {
      throw new UbiException("Obsolete method");
    }

    /// <summary>
    /// key: of remote object
    /// </summary>
    [Obsolete("Use GetIndirectCollection instead", true)]
    protected internal UbiCollection GetProxiesByIndirection(UbiRemoteKey key, UbiProperty property, bool reverse)
    {
      throw new UbiException("Obsolete method");
    }

    /// <summary>
    /// key: of remote object
    /// </summary>
    [Obsolete("Use GetIndirectCollection instead", true)]
    protected internal UbiCollection GetProxiesByIndirection(UbiRemoteKey key, UbiProperty property)
    {
      throw new UbiException("Obsolete method");
    }

    /// <summary>
    /// key: of remote object
    /// </summary>
    [Obsolete("Use GetIndirectCollection instead", true)]
    protected internal UbiCollection GetProxiesByIndirection(UbiRemoteKey key, UbiProperty property, string suchThat, string sortedBy, string distinctOn, bool interactive)
    {
      throw new UbiException("Obsolete method");
    }

    #endregion

    /// <summary>
    /// SetClientPropertyValue
    /// </summary>
    [Obsolete("Use SetPropertyValue instead.", true)]
    public void SetClientPropertyValue(UbiProperty prop, object value)
    {
      throw new UbiException("Obsolete method");
    }

    /// <summary>
    /// @Ubi value setter for properties.
    /// </summary>
    [Obsolete("Use SetPropertyValue instead.", true)]
    public void UpdateObjectRelation(UbiProperty prop, object val)
    {
      throw new UbiException("Obsolete method");
    }

    /// <summary>
    /// PropValue.
    /// </summary>
    [Obsolete("Use GetPropertyValue instead.", true)]
    public object PropValue(UbiProperty prop)
    {
      throw new UbiException("Obsolete method");
    }

    /// <summary>
    /// ObjectPropertyValue.
    /// </summary>
    [Obsolete("Use GetPropertyValue instead.", true)]
    public UbiBaseObject ObjectPropertyValue(UbiProperty prop)
    {
      throw new UbiException("Obsolete method");
    }

    /// <summary>
    /// ObjectValue.
    /// </summary>
    [Obsolete("Use GetValue instead.", true)]
    public UbiBaseObject ObjectValue(string expressionStr)
    {
      throw new UbiException("Obsolete method");
    }

    /// <summary>
    /// lookup local register
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static Factory LookupLocalFactory(string name)
    {
      // Names are lower-cased both when registering and when looking up, so "Order" and "ORDER"
      // find the same factory. The read happens under the table's SyncRoot, the same lock the
      // registration methods take, so it never sees a half-done write. A null name fails on
      // ToLower.
      lock (_factories.SyncRoot)
      {
        return (Factory)_factories[name.ToLower()];
      }
    }

    /// <summary>
    /// find local registered domain
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static Factory FindLocalFactory(string name)
    {
      // Same lookup as LookupLocalFactory, but a missing factory raises a UbiException that
      // carries the requested name instead of returning null.
      Factory f = LookupLocalFactory(name);
      if (f == null)
      {
        throw new UbiException("Value factory not found: " + name);
      }
      return f;
    }

    /// <summary>
    /// RegisterLocalDomain.
    /// </summary>
    public static void RegisterLocalDomain(Factory domain)
    {
      lock (_factories.SyncRoot)
      {
        // The key is the factory's own Name, lower-cased. Registering a name already in the table
        // replaces the earlier factory without notice.
        _factories[domain.Name.ToLower()] = domain;
      }
    }

    /// <summary>
    /// RegisterLocalDomain.
    /// </summary>
    public static void RegisterLocalDomain(string name, Factory domain)
    {
      lock (_factories.SyncRoot)
      {
        // Registers the factory under a caller-chosen alias instead of its Name, so one factory
        // can sit under several keys. The same replacement rule applies.
        _factories[name.ToLower()] = domain;
      }
    }

    /// <summary>
    /// This anonymous get/set for a message
    /// </summary>
    public void InitFrom(UbiBaseObject velnefenInstance)
    {
      // The source must be a velnefen-layer object; properties are matched by name, and properties
      // the source lacks are left unchanged.
      velnefenInstance.AssertVelnefenLayer();

      // Iterates this object's factory properties, not the source's. Source properties with no
      // same-named counterpart here are ignored, and properties here with no match keep their
      // values.
      UbiProperty[] properties = GetFactory().Properties;
      foreach (UbiProperty p in properties)
      {
        // Matching is by name through the source factory, so the two objects may come from
        // different factories as long as the names line up.
        UbiProperty p2 = velnefenInstance.GetFactory().GetPropertyByName(p.Name);
        if (p2 != null)
        {
          object v = velnefenInstance.GetPropertyValue(p2);
          // The value read from the source's own property p2 is written with this object's
          // property p, so each side uses its own property metadata.
          p.SetBuilderValue(this, v);
        }
      }
    }

    #region System Timestamps

    /// <summary>
    /// Set system timestamps if available.
    /// </summary>
    public virtual void StampObject(UbiTimestamp stamp)
    {
    }

    [NotMapped]
    public virtual UbiTimestamp CreationTimestamp
    {
      get { throw new UbiException("NIY"); }
      set { throw new UbiException("NIY"); }
    }

    [NotMapped]
    public virtual UbiTimestamp ModificationTimestamp
    {
      get { throw new UbiException("NIY"); }
      set { throw new UbiException("NIY"); }
    }

    /// <summary>
    /// Replication state
    /// </summary>
    [NotMapped]
    public virtual short ReplicationState
    {
      get { throw new UbiException("NIY"); }
      set { throw new UbiException("NIY"); }
    }
    #endregion

    /// <summary>
    /// Transaction scope of the context
    /// </summary>
    protected UbiTransactionScope ScopeToUse
    {
      // Resolves the scope through the context, which derives it from the context's
      // DefaultMainManager rather than from any SbfContext passed by a caller.
      get { return Context.ScopeToUse; }
    }

    /// <summary>
    /// SuspendFixRelations
    /// </summary>
    protected void SuspendFixRelations()
    {
      // Suspend and Resume must alternate: the context asserts both ways, so suspending twice in a
      // row, or resuming without a suspend, trips the assertion.
      Context.SuspendFixRelations();
    }

    /// <summary>
    /// ResumeFixRelations
    /// </summary>
    protected void ResumeFixRelations()
    {
      Context.ResumeFixRelations();
    }

    #region Abstract context

    /// <summary>
    /// Abstract context of object instance. Velnefen and Client bindings 
    /// </summary>
    public abstract class AbstractContext
    {
      /// <summary>
      /// FixRelationsAreSuspended.
      /// </summary>      
      internal bool FixRelationsAreSuspended { get; private set; }

      /// <summary>
      /// Each concrete context decides how a collection-valued property is produced; the Azure
      /// context reads it through its instance, and the Memory context throws.
      /// </summary>
      internal abstract UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty);

      internal abstract UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy);

      internal abstract UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy, int maximumRows, int startRowIndex);

      internal abstract object GetPropertyValue(SbfContext context, UbiProperty property);
      /// <summary>
      /// This is the context-specific store. Callers go through SetPropertyValue, which first
      /// decides whether the write lands here or in a scope clone's context.
      /// </summary>
      protected abstract void WritePropertyValue(SbfContext context, UbiProperty property, object newValue);

      internal abstract int CompareTo(object otherObject);

      /// <summary>
      /// Commits what a builder has gathered. The Azure context hands every modified object of the
      /// builder's mapping context to the SQL driver and returns null.
      /// </summary>
      internal abstract UbiTransactable ProcessObjectBuilder(UbiObjectBuilder builder, 
        UbiErrorContainer errorContainer, bool acceptWarnings);
      
      public abstract UbiMainManager DefaultMainManager
      {
        get;
      }

      internal abstract string SerializationResolverId
      {
        get;
      }

      internal abstract UbiBaseObject EditLoad();

      internal abstract void EditSave();

      internal abstract UbiRemoteKey RemoteKey
      {
        get;
      }
      internal abstract UbiRemoteKey GetRemoteKey(UbiIndex uniqueIndex, UbiProperty[] properties);
      internal abstract string IdentityValue
      {
        get;
      }
      internal abstract string FormatPropertyValues(UbiProperty[] properties);
      
      internal abstract UbiObjectBuilder ObjectBuilder
      {
        get;
      }

      internal abstract bool IsDeleted
      {
        get;
      }

      internal abstract bool IsNew
      {
        get;
      }

      internal abstract IUbiIdentityManager IdentityManager
      {
        get;
      }

      /// <summary>
      /// Builds the mapping context used by a builder. The Azure context answers with an in-memory
      /// UbiCacheMappingContext, passing trackModified through.
      /// </summary>
      internal abstract IUbiMappingContext CreateMappingContext(UbiObjectBuilder builder, bool trackModified);
      internal abstract void CopyContext(AbstractContext sourceContext);
      internal abstract void CopyContextValues(AbstractContext sourceContext);

      #region Constructor
      /// <summary>
      /// The owning object is fixed at construction: Instance has no setter, so a context never
      /// moves to another object.
      /// </summary>
      protected AbstractContext(UbiBaseObject instance)
      {
        this.Instance = instance;
      }
      #endregion


      /// <summary>
      /// The base does nothing; a context that keeps values loaded on demand can override it to
      /// drop them.
      /// </summary>
      internal virtual void InvalidateLoadOnDemandProperties()
      {
        //nothing
      }

      internal virtual void SetPropertyValue(SbfContext context, UbiProperty property, object newValue)
      {
        // Decides whether the write belongs to this context or to a clone in the caller's scope.
        // For a new object, the write moves only when the object has a builder and the scope has a
        // different one. For an existing object, any active scope moves it. For example, an
        // existing object edited with context.Scope set is cloned by that scope's mapping context,
        // and only the clone takes the value. A new object with no builder always writes here.
        UbiTransactionScope scope = context.Scope;
        if (IsNew
          ? ObjectBuilder != null
            && scope != null
            && ObjectBuilder != scope.Builder
          : scope != null)
        {
          // The clone's own WritePropertyValue is called directly, so the clone does not go
          // through a second scope check.
          UbiBaseObject velnefenObject = (UbiBaseObject)scope.Builder.MappingContext.CloneForEdit(context, Instance);
          UbiBaseObject.AbstractContext clientContext = velnefenObject.Context;
          clientContext.WritePropertyValue(context, property, newValue);
          return;
        }

        // No redirect applies: no scope, or a new object whose own builder is the scope's builder.
        // The value lands in this context.
        this.WritePropertyValue(context, property, newValue);
      }
      public override string ToString()
      {
        // Builds "Name(k1,k2)" from the primary-key values, using an empty string for a null key
        // part; a factory without a table shows only its name. For example, factory Order with a
        // single key value 42 gives "Order(42)".
        UbiBaseObject.Factory factory = this.Factory;
        StringBuilder sb = new StringBuilder();
        sb.Append(factory.Name);
        if (factory.HasTable)
        {
          UbiIndex primaryKey = factory.PrimaryKey;
          sb.Append('(');
          bool alreadyAppended = false;
          foreach (UbiProperty property in primaryKey.Properties)
          {
            if (alreadyAppended)
              sb.Append(',');
            // Uses the context-free reader, which in the base returns the stored slot with the
            // null sentinel mapped back to null.
            object value = GetPropertyValue(property);
            sb.Append(value == null ? "" : value.ToString());
            alreadyAppended = true;

          }
          sb.Append(')');
        }
        return sb.ToString();
      }

      /// <summary>
      /// Delete statement: velnefen instance shall maintain object builder
      /// </summary>
      /// <param name="context">execution context</param>
      internal virtual void BulkDeleteRelatedInstances(SbfContext context, UbiProperty collectionProperty)
      {
        // Reads the collection through the context and deletes it as one operation; the cast
        // requires the property to be collection-valued.
        UbiCollection valueCollection = (UbiCollection)this.GetPropertyValue(context, collectionProperty);
        valueCollection.Delete();
      }

      /// <summary>
      /// Delete statement: link entity
      /// </summary>
      /// <param name="context">execution context</param>
      internal virtual void BulkDeleteLinkEntities(SbfContext context, UbiProperty collectionProperty, bool reverse)
      {
        // The collection's elements are link entities whose domain implements
        // IUbiIndirectionFactory; reverse chooses which side of the link is the related object.
        UbiCollection.Domain collectionDomain = (UbiCollection.Domain)collectionProperty.Domain;
        IUbiIndirectionFactory linkEntityDomain = (IUbiIndirectionFactory)collectionDomain.ElementDomain;
        UbiProperty indirectionProperty = linkEntityDomain.GetIndirectionProperty(reverse);
        Factory viewDomain = (Factory)indirectionProperty.Domain;
        foreach (UbiBaseObject linkEntity in Instance.CollectionPropertyValue(collectionProperty))
        {
          // The related object is read before its link entity is deleted, so it is still
          // reachable. It is then deleted as well, removing both ends of each link.
          UbiBaseObject view = (UbiBaseObject)linkEntity.GetPropertyValue(indirectionProperty);
          linkEntity.Delete();
          view.Delete();
        }
      }

      internal void SuspendFixRelations()
      {
        // The flag lives on the context, so every piece of code sharing this context sees the same
        // suspended state.
        UbiCore.Assert(!FixRelationsAreSuspended);
        FixRelationsAreSuspended = true;
      }

      internal void ResumeFixRelations()
      {
        UbiCore.Assert(FixRelationsAreSuspended);
        FixRelationsAreSuspended = false;
      }

      /// <summary>
      /// Instance accessor
      /// </summary>
      protected UbiBaseObject Instance
      {
        get;
      }

      internal UbiBaseObject ClonedFrom
      {
        get; set;
      }

      /// <summary>
      /// array of values (indexed by property.ValueOffset)
      /// </summary>
      

      private object[] _values;
      /// <summary>
      /// Slot array indexed by property.ValueOffset. A raw null means never written or reset,
      /// _NULL_OBJECT means written as null, and anything else is the value itself.
      /// </summary>
      protected object[] Values
      {
        get { return _values; }
        set { _values = value; }
      }

      internal bool IsInTransaction
      {
        // True whenever the default main manager has a current scope, regardless of the caller's
        // SbfContext.
        get { return ScopeToUse != null; }
      }

      internal UbiTransactionScope ScopeToUse
      {
        get
        {
          // A context without a main manager, such as the Memory context, never reports a scope.
          UbiMainManager manager = DefaultMainManager;
          if (manager == null)
          {
            return null;
          }
          return UbiTransactionScope.GetScope(manager);
        }
      }

      /// <summary>
      /// Factory  accessor
      /// </summary>
      protected internal UbiBaseObject.Factory Factory
      {
        // Always re-read from the instance, so the context follows whatever factory the object
        // reports.
        get { return Instance.GetFactory(); }
      }

      internal virtual object GetPropertyValue(UbiProperty property)
      {
        // The base read returns the stored slot with the sentinel mapped to null. It does not
        // evaluate expressions; overrides that need them add that step.
        return ReadBasicValue(property);
      }

      internal object ReadRawValue(UbiProperty property)
      {
        // Raw read: returns both null and _NULL_OBJECT as stored, so callers can tell an empty
        // slot from an explicit null.
        return Values[property.ValueOffset];
      }

      /// <summary>
      /// Specialized write / write raw: allows SERVER to update PROTECTED properties
      /// </summary>
      /// <param name="property">property to set</param>
      /// <param name="val">new value</param>
      public void WriteRawValue(UbiProperty property, object val)
      {
        // Public entry without an SbfContext, so the primary-key hook below receives a null
        // context.
        this.WriteRawValue(null, property, val);
      }

      internal void WriteRawValue(SbfContext context, UbiProperty property, object val)
      {
        // Stores the value without sentinel mapping. Writing a primary-key property also calls
        // OnPrimaryKeyUpdated, which is empty here and may be overridden.
        Values[property.ValueOffset] = val;
        if (property.BelongsToPrimaryKey == true)
        {
          this.OnPrimaryKeyUpdated(context);
        }
      }

      protected virtual void OnPrimaryKeyUpdated(SbfContext context)
      {
      }

      internal void WriteBasicValue(UbiProperty property, object val)
      {
        // Null becomes _NULL_OBJECT, so the slot reads as an explicit null rather than as unset.
        WriteRawValue(property, val ?? UbiBaseObject._NULL_OBJECT);
      }

      internal object ReadBasicValue(UbiProperty property)
      {
        int offset = property.ValueOffset;
        // The offset must lie within Values; an out-of-range ValueOffset throws here.
        object val = Values[offset];
        if (val == UbiBaseObject._NULL_OBJECT)
          val = null;
        return val;
      }

      /// <summary>
      /// Velnefen: force resolution of all expression fields, next getter call shall compute the field
      /// Subclassed to invoke Instance member every time
      /// </summary>    
      internal void ResetComputedProperties()
      {
        // Clears only expression properties, writing a raw null rather than the sentinel. This
        // marks the slot as unset so the next read computes it again; stored properties keep their
        // values.
        UbiBaseObject.Factory velnefenDomain = Instance.GetFactory();
        UbiProperty[] properties = velnefenDomain.Properties;

        foreach (UbiProperty property in properties)
        {
          if (property.ExpressionStr != null)
          {
            WriteRawValue(property, null);
          }
          
        }
      }

      /// <summary>
      /// InitFromXML.
      /// </summary>
      internal void InitFromXML(XmlElement elt)
      {
        // Only stored properties are read; expression properties are skipped. The attribute is
        // looked up by property name, then by column name, then by lower-cased name, and the first
        // non-empty one wins. For example, property OrderId with column ORDER_ID reads the
        // attribute "ORDER_ID" when "OrderId" is absent.
        foreach (UbiProperty property in this.Factory.Properties)
        {
          if (property.ExpressionStr == null)
          {
            string valStr = elt.GetAttribute(property.Name);
            if (String.IsNullOrEmpty(valStr))
              valStr = elt.GetAttribute(property.ColumnName);
            if (String.IsNullOrEmpty(valStr))
              valStr = elt.GetAttribute(property.Name.ToLower());
            // A volatile property with no attribute keeps its current slot. Any other property
            // with no attribute falls back to its raw domain's default value.
            if (property.IsVolatile && String.IsNullOrEmpty(valStr))
              continue;

            // Values go through WriteBasicValue, so a null default or a null parse result is
            // stored as the explicit-null sentinel.
            object val = String.IsNullOrEmpty(valStr) ? property.RawDomain.DefaultValue : property.RawDomain.ParseValue(valStr);
            WriteBasicValue(property, val);
          }
        }
      }

      /// <summary>
      /// ConsiderInstanceAsADTO
      /// </summary>
      protected internal bool ConsiderInstanceAsADTO
      {
        // An instance counts as a DTO only when it has no object builder and is new; either a
        // builder or an existing object rules it out.
        get
        {
          if (this.ObjectBuilder != null)
            return false;

          //If I am new, then I should be a DTO object.
          //Because, I am visible from other velnefen objects.
          if (!this.IsNew)
            return false;

          return true;
        }
      }

      /// <summary>
      /// Method GetScopesToUpdateFrom 
      /// </summary>
      internal static Stack<UbiTransactionScope> GetScopesToUpdateFrom(long forTick,
        UbiTransactionScope rootScope, UbiBaseObject.Factory factory)
      {
        // Walks from rootScope up through ParentScope, pushing each scope whose mapping context
        // needs a patch for forTick and the factory. The walk ends after an isolated scope, which
        // is itself still checked, or at the top. Since a stack is returned, the outermost match
        // pops first: if child C and its parent P both need patching, the caller pops P, then C.
        Stack<UbiTransactionScope> scopesToReplay = new Stack<UbiTransactionScope>();
        UbiTransactionScope scopeToPatchOn = rootScope;
        while (scopeToPatchOn != null)
        {
          UbiBaseMappingContext mc = scopeToPatchOn.Context.Builder.MappingContext;
          if (mc.NeedsPatch(forTick, factory))
          {
            scopesToReplay.Push(scopeToPatchOn);
          }
          if (scopeToPatchOn.IsIsolated)
          {
            break;
          }
          scopeToPatchOn = scopeToPatchOn.ParentScope;
        }
        return scopesToReplay;
      }

    }
    #endregion Abstract context

    #region Azure

    /// <summary>
    /// Context matching client thread memory sresident data mapping
    /// </summary>
    [DebuggerDisplay("Context {DebugString}")]
    public sealed class AzureContextClass : AbstractContext
    {
      /// <summary>
      /// Created on first read of ObjectBuilder unless SetObjectBuilder has already supplied one.
      /// </summary>
      private UbiObjectBuilder _builder;

      /// <summary>
      /// TransactionState
      /// </summary>
      public StateEnum TransactionState { get; set; } = StateEnum.Created;

      #region Constructor
      /// <summary>
      /// Constructed by velnefen object.
      /// </summary>
      public AzureContextClass(UbiBaseObject velnefenInstance, SbfAzureContext azureMainContext)
        : base(velnefenInstance)
      {
        // The connection pool is taken from UbiSqlConnectionPool.Instance at construction and is
        // fixed for the context's lifetime.
        this.AzureContext = azureMainContext;
        this.Pool = UbiSqlConnectionPool.Instance;
        base.Values = new object[100];
      }
      #endregion Constructor

      /// <summary>
      /// Pool
      /// </summary>
      public UbiSqlConnectionPool Pool { get; }

      /// <summary>
      /// CollectionPropertyValue
      /// </summary>
      internal override UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty)
      {
        // Reads through the owning instance rather than this context directly; the value must be a
        // UbiCollection or the cast throws.
        UbiCollection col = (UbiCollection)base.Instance.GetPropertyValue(context, collectionProperty);
        return col;
      }

      /// <summary>
      /// CollectionPropertyValue: select query
      /// </summary>
      internal override UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy)
      {
        UbiCollection col = (UbiCollection)base.Instance.GetPropertyValue(context, collectionProperty);
        col = col.SuchThat(suchThat);
        return col;
      }

      /// <summary>
      /// WritePropertyValue
      /// </summary>
      protected override void WritePropertyValue(SbfContext context, UbiProperty property, object newValue)
      {
        throw new UbiException("NIY");
      }

      /// <summary>
      /// CopyContextValues
      /// </summary>
      internal override void CopyContextValues(AbstractContext sourceContext)
      {
        throw new UbiException("NIY");
      }

      /// <summary>
      /// GetPropertyValue
      /// </summary>
      internal override object GetPropertyValue(SbfContext context, UbiProperty property)
      {
        // Raises the property's before-get event first. It then evaluates an expression property
        // against the instance or reads the stored slot with the sentinel mapped to null. Any
        // failure, including one from the event, is wrapped in a UbiException naming the
        // property's full name.
        try
        {
          property.RaiseOnBeforeGetEvent(Instance);

          if (property.ExpressionStr != null)
          {
            return property.EvaluateExpression(Instance);
          }

          return ReadBasicValue(property);

        }
        catch (Exception ex)
        {
          throw new UbiException(ex, "error while reading " + property.FullName);
        }
      }

      /// <summary>
      /// SetPropertyValue
      /// </summary>
      internal override void SetPropertyValue(SbfContext context, UbiProperty property, object newValue)
      {
        // Requires context.Scope to be set, and fails otherwise. The instance is added to the
        // scope's mapping context before the write, and the base redirect to a scope clone is
        // skipped, so the value lands in this context's own slots.
        context.Scope.Builder.MappingContext.Add(Instance, null);

        WriteRawValue(context, property, newValue);
      }

      internal override int CompareTo(object otherObject)
      {
        throw new UbiException("NIY");
      }

      /// <summary>
      /// Local values: ADO.NET
      /// </summary>
      public object[] ExtValues
      {
        // Exposes the same array that the property reads use, not a separate one; assigning it
        // replaces the slots this context reads from.
        get { return Values; }
        set { Values = value; }
      }

      /// <summary>
      /// ProcessObjectBuilder
      /// </summary>
      internal override UbiTransactable ProcessObjectBuilder(UbiObjectBuilder builder, 
        UbiErrorContainer errorContainer, bool acceptWarnings)
      {
        // Each modified object of the builder's mapping context goes to the driver's Azure
        // persister along with this context, one at a time in the mapping context's order.
        foreach (object modified in builder.MappingContext.ModifiedObjects)
        {
          UbiBaseObject obj = (UbiBaseObject)modified;
          SbfSqlDriversManager.Instance.Azure.Persist(this, obj);
        }
        return null;
      }

      public override UbiMainManager DefaultMainManager
      {
        get
        {
          // The main manager is the root object of the Azure main context, cast to UbiMainManager.
          return (UbiMainManager)AzureContext.RootObject;
        }
      }

      /// <summary>
      /// SerializationResolverId
      /// </summary>
      internal override string SerializationResolverId
      {
        get
        {
          throw new UbiException("NIY");
        }
      }

      /// <summary>
      /// EditLoad
      /// </summary>
      internal override UbiBaseObject EditLoad()
      {
        throw new UbiException("NIY");
      }

      /// <summary>
      /// EditSave
      /// </summary>
      internal override void EditSave()
      {
        throw new UbiException("NIY");
      }

      /// <summary>
      /// RemoteKey
      /// </summary>
      internal override UbiRemoteKey RemoteKey
      {
        get
        {
          throw new UbiException("NIY");
        }
      }

      /// <summary>
      /// GetRemoteKey
      /// </summary>
      internal override UbiRemoteKey GetRemoteKey(UbiIndex uniqueIndex, UbiProperty[] properties)
      {
        throw new UbiException("NIY");
      }

      /// <summary>
      /// IdentityValue
      /// </summary>
      internal override string IdentityValue
      {
        get
        {
          throw new UbiException("NIY");
        }
      }

      /// <summary>
      /// FormatPropertyValues
      /// </summary>
      internal override string FormatPropertyValues(UbiProperty[] properties)
      {
        throw new UbiException("NIY");
      }

      /// <summary>
      /// IdentityManager
      /// </summary>
      internal override IUbiIdentityManager IdentityManager
      {
        get
        {
          throw new UbiException("NIY");
        }
      }


      internal override bool IsNew
      {
        get
        {
          throw new UbiException("NIY");
        }
      }

      internal override bool IsDeleted
      {
        get
        {
          // An Azure context always reports its object as not deleted.
          return false;
        }
      }

      /// <summary>
      /// ObjectBuilder
      /// </summary>
      internal override UbiObjectBuilder ObjectBuilder
      {
        get
        {
          // Builds the builder lazily on the root object of the Azure main context and reuses it
          // until SetObjectBuilder replaces it.
          if (_builder == null)
            _builder = new UbiObjectBuilder((UbiMainManager)AzureContext.RootObject);

          return _builder;
        }
      }

      internal void SetObjectBuilder(UbiObjectBuilder builder)
      {
        // Replaces the builder that later reads of ObjectBuilder return; passing null makes the
        // next read create a fresh one.
        _builder = builder;
      }

      /// <summary>
      /// CopyContext
      /// </summary>
      /// <param name="sourceContext"></param>
      internal override void CopyContext(AbstractContext sourceContext)
      {
        throw new UbiException("NIY");
      }

      /// <summary>
      /// CreateMappingContext
      /// </summary>
      internal override IUbiMappingContext CreateMappingContext(UbiObjectBuilder builder, bool trackModified)
      {
        UbiCacheMappingContext memoryMap = new UbiCacheMappingContext(null, builder, trackModified);
        return memoryMap;
      }

      public SbfAzureContext AzureContext { get; set; }

      internal override UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy, int maximumRows, int startRowIndex)
      {
        throw new UbiException("NIY");
      }

      /// <summary>
      /// Leaf property reader
      /// </summary> 
      public UbiCollection GetCollection(UbiIndex index)
      {
        // Delegates to the driver's Azure component, handing over this context and the index.
        return SbfSqlDriversManager.Instance.Azure.GetCollection(this, index);
      }

      internal object GetPrimaryKey(SbfContext context)
      {
        // Computed on the first call through the factory's primary key and kept in
        // _primaryKeyValue; while the result is null, each call computes it again.
        if (_primaryKeyValue == null)
        {
          Factory f = this.Factory;
          _primaryKeyValue = f.PrimaryKey.GetObjectKey(context, Instance);
        }
        return _primaryKeyValue;
      }

      internal object[] GetPrimaryKeyValues(SbfContext context)
      {
        // A manager factory has no key values and yields the empty array instead of consulting the
        // primary key.
        if (Factory.IsManager)
          return UbiArray.Empty;

        return Factory.PrimaryKey.VelnefenGetObjectKeyValues(context.Scope, Instance);
      }

      private object _primaryKeyValue;

      /// <summary>
      /// PrimaryKey
      /// </summary>
      public object PrimaryKey
      {
        get
        {
          // Opens a short-lived SbfContext on the instance's main manager just for the key
          // computation and disposes it when done.
          using (SbfContext context = SbfContext.FromMainManager(this.Instance.MainManager))
          {
            return this.GetPrimaryKey(context);
          }
        }
      }
    }
    #endregion Azure

    #region Memory
    /// <summary>
    /// Memory context
    /// Used when object methods temporarily detach from velnefen (used patched object)
    /// </summary>
    public sealed class MemoryContextClass : AbstractContext
    {

      internal override bool IsNew
      {
        get
        {
          // A memory context never reports new and has no builder, so ConsiderInstanceAsADTO is
          // always false for it.
          return false;
        }
      }

      internal override bool IsDeleted
      {
        get
        {
          return false;
        }
      }

      internal override IUbiIdentityManager IdentityManager
      {
        get
        {
          throw new UbiException("NIY");
        }
      }

      internal override UbiObjectBuilder ObjectBuilder
      {
        get
        {
          return null;
        }
      }

      internal override string IdentityValue
      {
        get
        {
          throw new UbiException("NIY");
        }
      }

      internal override string FormatPropertyValues(UbiProperty[] properties)
      {
        throw new UbiException("NIY");
      }

      internal override UbiRemoteKey RemoteKey
      {
        get
        {
          throw new UbiException("NIY");
        }
      }

      internal override UbiRemoteKey GetRemoteKey(UbiIndex uniqueIndex, UbiProperty[] properties)
      {
        throw new UbiException("NIY");
      }

      internal override void EditSave()
      {
        throw new UbiException("NIY");
      }

      internal override UbiBaseObject EditLoad()
      {
        throw new UbiException("NIY");
      }

      #region Constructor
      /// <summary>
      /// Constructor called by velnefen object.
      /// </summary>
      public MemoryContextClass(UbiBaseObject velnefenInstance)
        : base(velnefenInstance)
      {
      }
      #endregion Constructor

      internal override string SerializationResolverId
      {
        get
        {
          throw new UbiException("NIY");
        }
      }

      internal override UbiTransactable ProcessObjectBuilder(UbiObjectBuilder builder, UbiErrorContainer errorContainer, 
        bool acceptWarnings)
      {
        throw new UbiException("NIY");
      }


      internal override int CompareTo(object otherObject)
      {
        // Orders two objects by the factory's properties in declaration order; the first differing
        // property decides, through its domain's CompareValues. Null or any object that is not a
        // UbiBaseObject sorts before this one, because 1 is returned. For example, objects equal
        // on the first property are ordered by the second.
        UbiBaseObject other = otherObject as UbiBaseObject;
        if (other == null)
          return 1;
        UbiProperty[] properties = this.Instance.GetFactory().Properties;
        foreach (UbiProperty property in properties)
        {
          // The property list comes from this object's factory and is applied to both objects
          // through each property's GetInstanceValue.
          object v1 = property.GetInstanceValue(this.Instance);
          object v2 = property.GetInstanceValue(other);
          int diff = property.Domain.CompareValues(v1, v2);
          if (diff != 0)
            return diff;
        }
        return 0;
      }

      public override bool Equals(object obj)
      {
        // Equal when every property of this object's factory holds equal values on both objects
        // according to UbiCore.AreEqual; null or a non-UbiBaseObject gives false.
        UbiBaseObject other = obj as UbiBaseObject;
        if (other == null)
          return false;
        UbiProperty[] properties = this.Instance.GetFactory().Properties;
        foreach (UbiProperty property in properties)
        {
          object v1 = property.GetInstanceValue(this.Instance);
          object v2 = property.GetInstanceValue(other);
          if (!UbiCore.AreEqual(v1, v2))
            return false;
        }
        return true;
      }

      internal override UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty)
      {
        throw new UbiException("NIY");
      }

      internal override UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy)
      {
        throw new UbiException("NIY");
      }

      public override UbiMainManager DefaultMainManager
      {
        get
        {
          return null;
        }
      }

      internal override void CopyContext(AbstractContext sourceContext)
      {
        throw new UbiException("NIY");
      }

      internal override IUbiMappingContext CreateMappingContext(UbiObjectBuilder builder, bool trackModified)
      {
        throw new UbiException("NIY");
      }

      public override string ToString()
      {
        // Lists only the non-null properties, as "[Name=value, ...]". For example, A=1, B=null,
        // C=x gives "[A=1, C=x]", and an object with no non-null values gives "[]".
        StringBuilder buf = new StringBuilder("[");
        bool first = true;
        UbiProperty[] props = Instance.GetFactory().Properties;
        for (int i = 0; i < props.Length; i++)
        {
          object val = props[i].GetInstanceValue(Instance);
          if (val != null)
          {
            if (first)
              first = false;
            else
              buf.Append(", ");
            buf.Append(props[i].Name + "=" + (val != null ? val.ToString() : null));
          }
        }
        buf.Append("]");
        return buf.ToString();
      }

      public override int GetHashCode()
      {
        // Adds up the hash codes of the non-null property values. The order of the properties does
        // not change the result, and null values contribute nothing.
        UbiProperty[] props = Instance.GetFactory().Properties;
        int res = 0;
        for (int i = 0; i < props.Length; i++)
        {
          object val = props[i].GetInstanceValue(Instance);
          if (val != null)
            res += val.GetHashCode();
        }
        return res;
      }

      internal override void CopyContextValues(AbstractContext sourceContext)
      {
        throw new UbiException("NIY");
      }

      protected override void WritePropertyValue(SbfContext context, UbiProperty property, object newValue)
      {
        throw new UbiException("NIY");
      }

      internal override object GetPropertyValue(SbfContext context, UbiProperty property)
      {
        throw new UbiException("NIY");
      }

      internal override UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy, int maximumRows, int startRowIndex)
      {
        throw new UbiException("NIY");
      }
    }
    #endregion

    #region Velnefen
    /// <summary>
    /// This context is shared by velnefen object and all the client objects
    /// cloned by the build process followed by a extraction
    /// </summary>
    /// <remarks>
    /// <para>
    /// Velnefen.Context is responsible of storing the current values of the
    /// object properties.
    /// </para>
    /// </remarks>
    [DebuggerDisplay("Context {DebugString}")]
    public sealed partial class VelnefenContextClass : AbstractContext
    {

      /// <summary>
      /// Code outside the assembly can read the state but only internal code can change it; it
      /// starts at Created and the constructor may move it to Cached.
      /// </summary>
      public StateEnum TransactionState { get; internal set; } = StateEnum.Created;
      private UbiObjectBuilder _builder;

      /// <summary>
      /// Copied from the cache at construction; it stays 0 when the context is built without a
      /// cache.
      /// </summary>
      private readonly long _cacheSessionId;
      private bool _isBeforeUpdates = false;

      /// <summary>
      /// cache of index values(keys)
      /// </summary>
      internal Dictionary<UbiIndex, object[]> CachedIndexValues = new Dictionary<UbiIndex, object[]>();

      #region Constructor
      internal VelnefenContextClass(UbiBaseObject velnefenInstance, UbiCache cache)
      : base(velnefenInstance)
      {
        // With a cache, a table-backed factory gets its class map from the cache, and the cache's
        // session id is recorded; without a cache, neither is set.
        Cache = cache;
        Factory factory = this.Factory;
        UbiCore.Assert(factory != null);
        if (Cache != null)
        {
          ClassMap = factory.HasTable ? Cache.GetClassMap(factory) : null;
          _cacheSessionId = Cache.SessionId;
        }
        // The slot array is sized to the factory's property count.
        Values = new object[factory.Properties.Length];
        // A factory without a table starts in the Cached state rather than Created.
        if (!factory.HasTable)
          TransactionState = StateEnum.Cached;

        // The first root-factory object built against a cache that has no root becomes that
        // cache's root; later ones leave it unchanged. The cast requires the instance to be an
        // SbfBaseMainManager.
        if (factory.IsRoot && cache != null && !cache.HasRootObject)
        {
          cache.RootObject = (SbfBaseMainManager)velnefenInstance;
        }

        if (factory.SupportsSystemTimestamps)
        {
          // A single timestamp is written to both stamp properties, so a new object starts with
          // equal creation and modification stamps.
          UbiTimestamp stamp = GetNowForSystemStamps();
          WriteBasicValue(factory.CreationStampProperty, stamp);
          WriteBasicValue(factory.ModificationStampProperty, stamp);
        }
      }
      #endregion Constructor

      private const int MaxLoadAttempts = 10;

      internal UbiBaseObject ReplacedDeletedInstance;

      private object _primaryKeyValue;

      private object _localKey;

      /// <summary>
      /// Deleted exactly when the transaction state is Deleted.
      /// </summary>
      internal override bool IsDeleted => TransactionState == StateEnum.Deleted;

      /// <summary>
      /// A stored value is read from the slot. A computed value is reused while its reference
      /// is still valid, and otherwise evaluated again (and kept when the query allows it).
      /// </summary>
      internal override object GetPropertyValue(SbfContext context, UbiProperty property)
      {
        // For a stored property, a slot holding LoadOnDemandMarker means the value has not been
        // fetched yet, so it is loaded through PropertyValue. Otherwise the slot is returned with
        // the sentinel mapped to null.
        if (property.ExpressionStr == null)
          return ReadRawValue(property) == LoadOnDemandMarker ? PropertyValue(context, property, GetValueSkipOptionsEnum.None) : ReadBasicValue(property);
        // Within a transaction scope the value is the scope's own view (with its changes): it is
        // evaluated and not kept in the cached object.
        if (context.Scope != null)
          return property.EvaluateExpression(context, Instance);
        // Outside a scope, the cached slot is tried in order: an explicit null; a still-valid
        // object reference, giving its target's instance or null without a target context; a
        // collection reference that yields its collection. Anything else is read from the
        // database, including a slot emptied by ResetComputedProperties or an invalid reference.
        object raw = ReadRawValue(property);
        if (raw == _NULL_OBJECT)
          return null;
        if (raw is UbiObjectReference reference && reference.IsValid)
          return reference.TargetContext?.Instance;
        if (raw is UbiCollectionReference collectionReference)
        {
          UbiCollection collection = collectionReference.GetCollection(true);
          if (collection != null)
            return collection;
        }
        return ReadPropertyValueFromDatabase(context, property);
      }

      /// <summary>
      /// FixRelation runs with forwards true only when the world auto-creates sub-objects and the
      /// relationship is vital; in that case this object's values flow into the related object.
      /// Otherwise the related object's values flow into this one, subject to FixRelation's GUID
      /// key rule. A null written to a nullable domain, or whose default is itself null, ends as
      /// the _NULL_OBJECT sentinel.
      /// </summary>
      protected override void WritePropertyValue(SbfContext context, UbiProperty property, object newValue)
      {
        // A relation set to an object sets its key properties (as the proxy side does), which it is computed from.
        if (property.ExpressionStr != null && newValue is UbiBaseObject related)
          Instance.FixRelation(context, property, related, Instance.World.AutoCreateSubObjects && property.IsVitalRelationship);
        // Null written to a non-nullable domain leaves its default (a non-nullable string's is the empty string).
        WriteRawValue(context, property, newValue ?? (property.Domain.IsNullable ? null : property.Domain.DefaultValue) ?? _NULL_OBJECT);
        // A stored object's clone that is written to is tracked as updated, so its scope commits it.
        ObjectBuilder?.Update(Instance);
      }

      internal override void CopyContextValues(AbstractContext sourceContext)
      {
        // Replaces this context's slots with UbiArray.Clone of the source's slots; the cast
        // requires the source to be a VelnefenContextClass.
        Values = UbiArray.Clone(((VelnefenContextClass)sourceContext).Values);
      }
    }
    #endregion VelnefenContextClass
  }
}
