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
   /// Implements the <c>Valdera.Security.Model.Core.SecurityUserToProfileLink</c> class.
   /// Business rules should be placed in the SecurityUserToProfileLink class.
   /// </summary>	
   [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
   [Serializable()]
   public abstract class SecurityUserToProfileLinkModel : Valdera.Security.Model.Main.SecuritySecurityTransactableModel, Valdera.Kernel.Meta.IUbiExtendedIndirectionFactory, Valdera.Kernel.Meta.IUbiIndirectionFactory
   {
      /// <summary>
      /// Property thunk to access the <c>UserInstanceId</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty UserInstanceIdProperty;

      /// <summary>
      /// Property thunk to access the <c>ProfileInstanceId</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty ProfileInstanceIdProperty;

      /// <summary>
      /// Property thunk to access the <c>SecurableContextSourceId</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty SecurableContextSourceIdProperty;

      /// <summary>
      /// Property thunk to access the <c>LinkToProfile</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty LinkToProfileProperty;

      /// <summary>
      /// Property thunk to access the <c>LinkToUser</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty LinkToUserProperty;

      /// <summary>
      /// Property thunk to access the <c>SecurableContext</c>property.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiProperty SecurableContextProperty;

      /// <summary>
      /// Property thunk to access the <c>ByProfile</c>index.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiIndex ByProfileIndex;

      /// <summary>
      /// Property thunk to access the <c>IdxUser</c>index.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiIndex IdxUserIndex;

      /// <summary>
      /// Property thunk to access the <c>IdxUserAndContext</c>index.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
      [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
      public readonly UbiIndex IdxUserAndContextIndex;

      /// <summary>
      /// Initializes a class in the <c>Valdera.Security.Model.Core</c> namespace.
      /// The arguments are used to initialize the meta structures of the base classes and so should not be modified.
      /// </summary>
      protected SecurityUserToProfileLinkModel(UbiBaseWorld world, System.Type type, string name)
         :
         base(world, type, name, "UserToProfileLink")
      {
         //
         // Initialize all base Properties
         //		
         this.UserInstanceIdProperty = new UbiProperty(this, "UserInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
         // ProfileInstanceId and UserInstanceId carry the same flag value as UserInstanceId; the
         // lookups declared below read these two fields by name, so renaming either field means
         // changing the lookup strings too.
         this.ProfileInstanceIdProperty = new UbiProperty(this, "ProfileInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
         // SecurableContextSourceId is the third part of the secondary key declared below, so the
         // same user and profile can be linked once per context.
         this.SecurableContextSourceIdProperty = new UbiProperty(this, "SecurableContextSourceId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
         // The lookup string resolves LinkToProfile through SecurityProfile.IdxPrimaryKey using
         // ProfileInstanceId; the field name inside the parentheses must match the property
         // declared above, or the lookup has nothing to read.
         this.LinkToProfileProperty = new UbiProperty(this, "LinkToProfile", new UbiDomainThunk("Valdera.Security.Model.Core.SecurityProfile"), "SecurityProfile.IdxPrimaryKey(ProfileInstanceId)", (UbiProperty.Flags)257L);
         // LinkToUser is built the same way as LinkToProfile and with the same flag value 257,
         // resolving SecurityUser.IdxPrimaryKey from UserInstanceId.
         this.LinkToUserProperty = new UbiProperty(this, "LinkToUser", new UbiDomainThunk("Valdera.Security.Model.Core.SecurityUser"), "SecurityUser.IdxPrimaryKey(UserInstanceId)", (UbiProperty.Flags)257L);
         // SecurableContext uses flag value 256 where the two links above use 257, so it differs
         // from them in the low bit that the plain stored fields set with value 1.
         this.SecurableContextProperty = new UbiProperty(this, "SecurableContext", new UbiDomainThunk("Valdera.Security.Model.Core.SecuritySecurableContextSource"), "SecuritySecurableContextSource.IdxPrimaryKey(SecurableContextSourceId)", UbiProperty.Flags.ReadOnly);
         //
         // Setup the Meta Data class properties
         //
         //		
         // Indexes	
         //		
         this.ByProfileIndex = new UbiIndex(this, "ByProfile", new  UbiProperty[] { this.ProfileInstanceIdProperty, this.UserInstanceIdProperty }, true, true, "", true);
         // IdxUser and IdxUserAndContext pass false as the third argument where ByProfile passes
         // true, so only ByProfile is marked differently in that position.
         this.IdxUserIndex = new UbiIndex(this, "IdxUser", new  UbiProperty[] { this.UserInstanceIdProperty }, false, true, "", true);
         // The field order user then context matches the order of the first two fields in the
         // secondary key below.
         this.IdxUserAndContextIndex = new UbiIndex(this, "IdxUserAndContext", new  UbiProperty[] { this.UserInstanceIdProperty, this.SecurableContextSourceIdProperty }, false, true, "", true);
         //		
         // Keys	
         //		
         this.MakeSecondaryKey(new  UbiProperty[] { this.UserInstanceIdProperty, this.SecurableContextSourceIdProperty, this.ProfileInstanceIdProperty }, /*IsDefault*/ true);
         //
         // Property Validation Rules		
         // References		
         //		
         this.SecurableContextSourceIdProperty.PropertyReferences = new  UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
         //
         // Physical Storage Mapping Options
         //
         this.TableName = "SecurityUserToProfileLink";
         // Runs last, after every property, index, key, reference and table name is set, so code
         // added to ConstructorUserCode sees the finished meta structure.
         ConstructorUserCode();
      }
      
      /// <summary>
      /// Returns the <c>Property</c> instance that is the indirection property of this <c>IUbiIndirectionFactory</c>.
      /// </summary>
      /// <param name="reverse">
      /// A boolean that is true if this <c>Property</c> is to be accessed from the target object of the 
      /// indirection. If it is <c>false</c> the normal indirection property is returned.
      /// </param>
      /// <returns>
      /// A <c>Property</c> instance for this indirection. 
      /// </returns>
      public UbiProperty GetIndirectionProperty(bool reverse)
      {
         // Forward direction goes from this link to the profile; the user side is only used when
         // reverse is true.
         if (!reverse)
         {
            // Pairs with the single ProfileInstanceId returned by
            // GetIndirectionPKProperties(false).
            return this.LinkToProfileProperty;
         }
         else
         {
            // Pairs with the single UserInstanceId returned by GetIndirectionPKProperties(true).
            return this.LinkToUserProperty;
         }
      }
      
      /// <summary>
      /// Returns the <c>Properties</c> that comprise the target's primary key in this extended indirection.
      /// </summary>
      /// <param name="reverse">
      /// A boolean that is true if the primary key for the indirection property target is desired,
      /// <c>false</c> for the indirectable object.
      /// </param>
      /// <returns>
      /// An array of <c>Property</c> instances for this indirection. 
      /// </returns>
      public UbiProperty[] GetIndirectionPKProperties(bool reverse)
      {
         // The reverse key holds the user field and the forward key holds the profile field,
         // each matching the lookup of its link property.
         if (reverse)
         {
            // A fresh array is built on each call, so a caller that changes the returned array
            // does not alter later results.
            return new  UbiProperty[] { this.UserInstanceIdProperty };
         }
         else
         {
            // Holds only the profile field, matching LinkToProfile's lookup on ProfileInstanceId.
            return new  UbiProperty[] { this.ProfileInstanceIdProperty };
         }
      }
      
      /// <summary>
      /// Creates a new <c>UbiList</c> of <c>SecurityUserToProfileLink</c> based on <c>this</c> <c>Model</c> meta object.
      /// </summary>
      public new UbiList<SecurityUserToProfileLink> NewCollection()
      {
         // The cast assumes the base NewCollection builds its result through the override below,
         // which always creates a UbiList of SecurityUserToProfileLink.
         return (UbiList<SecurityUserToProfileLink>)base.NewCollection();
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
         // Passes this model as the domain of the list, so items in the collection are typed by
         // this meta object.
         return new UbiList<SecurityUserToProfileLink>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
      }
      
      /// <summary>
      /// Returns the key under which this <c>WorldObject</c>should be registered with the <c>World</c>.
      /// </summary>
      protected override string GetDefaultRegistrationKey()
      {
          // Must match the full name of the SecurityUserToProfileLink class that the domain thunks
          // above refer to by string.
          return "Valdera.Security.Model.Core.SecurityUserToProfileLink";
      }

      /// <summary>
      /// Returns the resource manager for the current type.
      /// </summary>
      public override ResourceManager GetResourceManager()
      {
         // Display strings come from the shared SecurityCoreBaseStrings resources, not from a
         // resource set of this model's own.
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
