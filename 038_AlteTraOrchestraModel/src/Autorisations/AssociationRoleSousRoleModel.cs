/*
 * Describes a link row from one role to another role held in SousRole: two code strings, two guids
 * and two references, both resolved against IRole. A BySousRole index on (IdSousRole, IdRole) and
 * a secondary key on (IdRole, IdSousRole) are registered after the properties. RoleModel reads the
 * rows through each of these keys. The indirection methods pick the Role end by default and the
 * SousRole end when reverse is true.
 */
namespace AlteTra.Orchestra.Model.Autorisations { 
   using System; 
   using Valdera.Kernel; 
   using Valdera.Kernel.Meta; 
   using Valdera.Kernel.Core; 
   using Valdera.Kernel.Expressions; 
   using Valdera.Kernel.Collections; 
 
   using System.Resources;
   
   [Serializable] public abstract partial class AssociationRoleSousRoleModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel, IUbiExtendedIndirectionFactory {
      public readonly UbiProperty/*<UbiString>*/ CodeRoleProperty;
      public readonly UbiProperty/*<UbiString>*/ CodeSousRoleProperty;
      public readonly UbiProperty/*<UbiGuid>*/ IdRoleProperty;
      public readonly UbiProperty/*<UbiGuid>*/ IdSousRoleProperty;
      /// <summary>
      /// Both references target IRole, and only the key guid differs: IdRole here and IdSousRole
      /// for SousRole. Swapping them would invert every link.
      /// </summary>
      public readonly UbiProperty/*<IRole>*/ RoleProperty;
      public readonly UbiProperty/*<IRole>*/ SousRoleProperty;
      public readonly UbiIndex BySousRoleIndex;

      protected AssociationRoleSousRoleModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "AssociationRoleSousRole") {
         CodeRoleProperty = new UbiProperty /*<UbiString>*/(this, "CodeRole", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits), UbiProperty.Flags.MakeAllRequired|UbiProperty.Flags.Indexed);
         CodeRoleProperty.SetIsResult();
         CodeSousRoleProperty = new UbiProperty /*<UbiString>*/(this, "CodeSousRole", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits), UbiProperty.Flags.MakeAllRequired|UbiProperty.Flags.Indexed);
         CodeSousRoleProperty.SetIsResult();
         IdRoleProperty = new UbiProperty /*<UbiGuid>*/(this, "IdRole", UbiGuid.DefaultDomain, UbiProperty.Flags.MakeRequired);
         IdSousRoleProperty = new UbiProperty /*<UbiGuid>*/(this, "IdSousRole", UbiGuid.DefaultDomain, UbiProperty.Flags.MakeRequired);
         RoleProperty = new UbiProperty /*<IRole>*/(this, "Role", new UbiDomainThunk("AlteTra.Orchestra.Model.Autorisations.IRole"), "IRole.IdxPrimaryKey(IdRole)", UbiProperty.Flags.MakeRequired|UbiProperty.Flags.Indexed);
         SousRoleProperty = new UbiProperty /*<IRole>*/(this, "SousRole", new UbiDomainThunk("AlteTra.Orchestra.Model.Autorisations.IRole"), "IRole.IdxPrimaryKey(IdSousRole)", UbiProperty.Flags.MakeRequired|UbiProperty.Flags.Indexed);
         // The columns run (IdSousRole, IdRole), and RoleModel's AssociationsRoleSousRoleFromRole
         // queries this index with the role's InstanceId in the IdSousRole column.
         BySousRoleIndex = new UbiIndex(this, "BySousRole", new UbiProperty[] {IdSousRoleProperty, IdRoleProperty}, true, true, "", true);
         // This key on (IdRole, IdSousRole) is the one that AssociationsRoleSousRoleFromSousRole
         // reads in RoleModel.
         MakeSecondaryKey(new UbiProperty[] {IdRoleProperty, IdSousRoleProperty}, true);
         TableName = "AssociationRoleSousRole";
         // It is called only after all properties, the index and the key exist.
         ConstructorUserCode();
      }
      
      /// <summary>
      /// The default is Role and reverse gives SousRole. This must stay aligned with
      /// GetIndirectionPKProperties, which returns IdRole or IdSousRole for the same flag.
      /// </summary>
      public UbiProperty GetIndirectionProperty(bool reverse) {
         return reverse ?
            SousRoleProperty : 
            RoleProperty;
      }
      
      public UbiProperty[] GetIndirectionPKProperties(bool reverse) {
         return reverse ? 
            new UbiProperty[] {IdSousRoleProperty} : 
            new UbiProperty[] {IdRoleProperty};
      }

      /// <summary>
      /// The cast relies on the collection being the UbiList&lt;IAssociationRoleSousRole&gt; that
      /// the override below creates.
      /// </summary>
      public UbiList<IAssociationRoleSousRole> NewCollection() { return (UbiList<IAssociationRoleSousRole>) base.NewCollection(); }
      public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly) {
         return new UbiList<IAssociationRoleSousRole>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
      }
      protected override String GetDefaultRegistrationKey() {  return "AlteTra.Orchestra.Model.Autorisations.IAssociationRoleSousRole"; }

      public override ResourceManager GetResourceManager() { return AutorisationsBaseStrings.ResourceManager; }
   }
}
