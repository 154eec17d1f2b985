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
   /// Implements the <c>Valdera.Security.Model.Core.SecurityGroup</c> class.
   /// Business rules should be placed in the SecurityGroup class.
   /// </summary>	
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
   [Serializable()]
   public abstract class SecurityGroupModel : SecuritySecEntityModel
   {
      /// <summary>
      /// Property thunk to access the <c>Name</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty NameProperty;

      /// <summary>
      /// Property thunk to access the <c>Member</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty MemberProperty;

      /// <summary>
      /// Initializes a class in the <c>Valdera.Security.Model.Core</c> namespace.
      /// The arguments are used to initialize the meta structures of the base classes and so should not be modified.
      /// </summary>
      protected SecurityGroupModel(UbiBaseWorld world, System.Type type, string name)
         :
         base(world, type, name, "Group")
      {
         //
         // Initialize all base Properties
         //		
         this.NameProperty = new UbiProperty(this, "Name", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CMP_NoCase,UbiString.Domain.CharConstraintEnum.NO_LIMIT), UbiProperty.Flags.Mandatory);
         // Member has no stored field; it is a collection found through
         // SecurityGroupMember.IdxByGroup using this group's InstanceId, so the group members live
         // in the SecurityGroupMember table.
         this.MemberProperty = new UbiProperty(this, "Member", UbiCollection.DefaultDomain, "SecurityGroupMember.IdxByGroup(InstanceId)");
         //
         // Physical Storage Mapping Options
         //
         this.TableName = "SecurityGroup";
         // Runs after the table name is set, so ConstructorUserCode sees the finished meta
         // structure.
         ConstructorUserCode();
      }
      
      /// <summary>
      /// Creates a new <c>UbiList</c> of <c>SecurityGroup</c> based on <c>this</c> <c>Model</c> meta object.
      /// </summary>
      public new UbiList<SecurityGroup> NewCollection()
      {
         // The cast holds because the override below always creates a UbiList of SecurityGroup.
         return (UbiList<SecurityGroup>)(UbiCollection)base.NewCollection();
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
         // This model is passed as the list's domain, so the contents are typed as SecurityGroup.
         return new UbiList<SecurityGroup>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
      }
      
      /// <summary>
      /// Returns the key under which this <c>WorldObject</c>should be registered with the <c>World</c>.
      /// </summary>
      protected override string GetDefaultRegistrationKey()
      {
          // Must match the full class name that other models use in their string lookups for
          // SecurityGroup.
          return "Valdera.Security.Model.Core.SecurityGroup";
      }

      /// <summary>
      /// Returns the resource manager for the current type.
      /// </summary>
      public override ResourceManager GetResourceManager()
      {
         // Uses the shared SecurityCoreBaseStrings resources like the other security core models.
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
