#define CODE_ANALYSIS

namespace Valdera.Security.Model.Core
{
   #region Using Directives

   using System;
   using System.Resources;
   using System.Diagnostics.CodeAnalysis;

   using Valdera.Kernel;
   using Valdera.Kernel.Core;
   using Valdera.Kernel.Collections;
   using Valdera.Kernel.Meta;
   using Valdera.Kernel.Expressions;

   #endregion
   
   /// <summary>
   /// Implements the <c>Valdera.Security.Model.Core.SecurityAce</c> class.
   /// Business rules should be placed in the SecurityAce class.
   /// </summary>	
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
   [Serializable()]
   public abstract class SecurityAceModel : Valdera.Security.Model.Main.SecuritySecurityTransactableModel
   {
      /// <summary>
      /// Property thunk to access the <c>InstanceIdACL</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty InstanceIdACLProperty;

      /// <summary>
      /// Property thunk to access the <c>InstanceIdACT</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty InstanceIdACTProperty;

      /// <summary>
      /// Property thunk to access the <c>InstanceIdACR</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty InstanceIdACRProperty;

      /// <summary>
      /// Property thunk to access the <c>FactoryACT</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty FactoryACTProperty;

      /// <summary>
      /// Property thunk to access the <c>SecEntity</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty SecEntityProperty;

      /// <summary>
      /// Property thunk to access the <c>AccessRight</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty AccessRightProperty;

      /// <summary>
      /// Property thunk to access the <c>Acl</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty AclProperty;

      /// <summary>
      /// Property thunk to access the <c>IdxByAcl</c>index.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiIndex IdxByAclIndex;

      /// <summary>
      /// Property thunk to access the <c>IdxByACT</c>index.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiIndex IdxByACTIndex;

      /// <summary>
      /// Property thunk to access the <c>IdxByACR</c>index.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiIndex IdxByACRIndex;

      /// <summary>
      /// Initializes a class in the <c>Valdera.Security.Model.Core</c> namespace.
      /// The arguments are used to initialize the meta structures of the base classes and so should not be modified.
      /// </summary>
      protected SecurityAceModel(UbiBaseWorld world, System.Type type, string name)
         :
         base(world, type, name, "Ace")
      {
         //
         // Initialize all base Properties
         //		
         this.InstanceIdACLProperty = new UbiProperty(this, "InstanceIdACL", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
         // InstanceIdACT is the stored key that the SecEntity lookup below reads and that IdxByACT
         // indexes.
         this.InstanceIdACTProperty = new UbiProperty(this, "InstanceIdACT", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
         // InstanceIdACR is the stored key that the AccessRight lookup below reads and that
         // IdxByACR indexes.
         this.InstanceIdACRProperty = new UbiProperty(this, "InstanceIdACR", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
         // FactoryACT is stored at 100 characters at most and compared without regard to case.
         this.FactoryACTProperty = new UbiProperty(this, "FactoryACT", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CMP_NoCase,UbiString.Domain.CharConstraintEnum.NO_LIMIT), UbiProperty.Flags.Mandatory);
         // SecEntity resolves through SecuritySecEntity.IdxPrimaryKey using InstanceIdACT; the
         // name inside the parentheses must stay in step with the property above.
         this.SecEntityProperty = new UbiProperty(this, "SecEntity", UbiBaseObject.DefaultDomain, "SecuritySecEntity.IdxPrimaryKey(InstanceIdACT)", UbiProperty.Flags.Mandatory);
         // AccessRight resolves through SecurityAccessRight.IdxPrimaryKey using InstanceIdACR.
         this.AccessRightProperty = new UbiProperty(this, "AccessRight", UbiBaseObject.DefaultDomain, "SecurityAccessRight.IdxPrimaryKey(InstanceIdACR)", UbiProperty.Flags.Mandatory);
         // Acl resolves through SecurityAcl.IdxPrimaryKey using InstanceIdACL.
         this.AclProperty = new UbiProperty(this, "Acl", UbiBaseObject.DefaultDomain, "SecurityAcl.IdxPrimaryKey(InstanceIdACL)", UbiProperty.Flags.Mandatory);
         //
         // Setup the Meta Data class properties
         //
         //		
         // Indexes	
         //		
         this.IdxByAclIndex = new UbiIndex(this, "IdxByAcl", new  UbiProperty[] { this.InstanceIdACLProperty }, false, true, "", true);
         // IdxByAcl above is the index named in SecurityAclModel's Ace lookup,
         // "SecurityAce.IdxByAcl(InstanceId)", so renaming it breaks that lookup.
         this.IdxByACTIndex = new UbiIndex(this, "IdxByACT", new  UbiProperty[] { this.InstanceIdACTProperty }, false, true, "", true);
         // All three indexes hold one field each and pass false as the third argument, the same as
         // the two IdxUser indexes in the link model.
         this.IdxByACRIndex = new UbiIndex(this, "IdxByACR", new  UbiProperty[] { this.InstanceIdACRProperty }, false, true, "", true);
         //
         // Property Validation Rules		
         // References		
         //		
         this.InstanceIdACLProperty.PropertyReferences = new  UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
         // Each foreign id field points at InstanceId on ISecuritySecurityTransactable, the same
         // target used for InstanceIdACL above.
         this.InstanceIdACTProperty.PropertyReferences = new  UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
         // The access right id gets the same InstanceId reference rule as the other two foreign
         // ids.
         this.InstanceIdACRProperty.PropertyReferences = new  UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
         //
         // Physical Storage Mapping Options
         //
         this.TableName = "SecurityAce";
         // Runs after the references and the table name are set.
         ConstructorUserCode();
      }
      
      /// <summary>
      /// Creates a new <c>UbiList</c> of <c>SecurityAce</c> based on <c>this</c> <c>Model</c> meta object.
      /// </summary>
      public new UbiList<SecurityAce> NewCollection()
      {
         // The cast holds because the override below always creates a UbiList of SecurityAce.
         return (UbiList<SecurityAce>)base.NewCollection();
      }
      
      /// <summary>
      /// Created a new <c>Collection</c> based on <c>this</c> <c>Model</c> meta object.
      /// </summary>
      /// <param name="contents">
      /// The instances to be inserted into the newly created <c>Collection</c> upon creation.
      /// </param>
      /// <param name="sortExpressions">
      /// An array of <c>Expression</c> instances comprising the sort criteria for the newly created
      /// <c>Collection</c>.
      /// Although this may be null, it is more efficient to specify the sort expressions upon creation since
      /// the result will be sorted as it is initialized and so does not need to be resorted after each
      /// insert.
      /// </param>
      /// <param name="sortBits">
      /// An <c>int</c> that is each of the SORT_XXX bits or'ed together to indicate how the
      /// result collection is to be sorted.
      /// This parameter can be <c>0</c> to indicate no sorting.
      /// </param>
      /// <param name="restrictingValues">
      /// An array of <c>Objects</c> whose values are the value of each expression in the
      /// <c>sortExpressions</c> parameter.
      /// Although this may be null, it is more efficient to specify the sort expressions upon creation since
      /// the result will be sorted as it is initialized and so does not need to be resorted after each
      /// insert.
      /// </param>
      /// <param name="readOnly">
      /// Whether the contents of the collection are read-only.
      /// </param>
      public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
      {
         // This model is passed as the list's domain, so the contents are typed as SecurityAce.
         return new UbiList<SecurityAce>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
      }
      
      /// <summary>
      /// Returns the key under which this <c>WorldObject</c>should be registered with the <c>World</c>.
      /// </summary>
      protected override string GetDefaultRegistrationKey()
      {
          // Must match the SecurityAce name used in SecurityAclModel's Ace lookup string.
          return "Valdera.Security.Model.Core.SecurityAce";
      }

      /// <summary>
      /// Returns the resource manager for the current type.
      /// </summary>
      public override ResourceManager GetResourceManager()
      {
         // Uses the shared SecurityCoreBaseStrings resources.
         return SecurityCoreBaseStrings.ResourceManager;
      }

      /// <summary>
      /// Contains constructor code from user mode.
      /// </summary>
      [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
      private void ConstructorUserCode()
      {
      }
   }
}
