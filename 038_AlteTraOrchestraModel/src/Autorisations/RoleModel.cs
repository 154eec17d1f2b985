/*
 * Describes a role: a unique code, a label, and four link collections defined by index queries
 * into the association models. Role-to-right links come through the AssociationRoleDroit secondary
 * key and user links come through ByRole. Role-to-role links are read twice, once through each key
 * of AssociationRoleSousRole.
 */
namespace AlteTra.Orchestra.Model.Autorisations { 
   using System; 
   using Valdera.Kernel; 
   using Valdera.Kernel.Meta; 
   using Valdera.Kernel.Core; 
   using Valdera.Kernel.Expressions; 
   using Valdera.Kernel.Collections; 
 
   using System.Resources;
   
   [Serializable] public abstract partial class RoleModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel {
      public readonly UbiProperty/*<UbiString>*/ CodeProperty;
      public readonly UbiProperty/*<UbiString>*/ LibelleProperty;
      public readonly UbiProperty/*<IAssociationRoleDroit>*/ AssociationsRoleDroitProperty;
      public readonly UbiProperty/*<IAssociationRoleSousRole>*/ AssociationsRoleSousRoleFromRoleProperty;
      public readonly UbiProperty/*<IAssociationUtilisateurRole>*/ AssociationsUtilisateurRoleProperty;
      public readonly UbiProperty/*<IAssociationRoleSousRole>*/ AssociationsRoleSousRoleFromSousRoleProperty;

      protected RoleModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "Role") {
         CodeProperty = new UbiProperty /*<UbiString>*/(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits), UbiProperty.Flags.MakeRequired|UbiProperty.Flags.Unique);
         LibelleProperty = new UbiProperty /*<UbiString>*/(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits, false, true));
         // The secondary key of AssociationRoleDroit starts with IdRole, so this role's InstanceId
         // selects all of its rights.
         AssociationsRoleDroitProperty = new UbiProperty /*<IAssociationRoleDroit[]>*/(this, "AssociationsRoleDroit", UbiCollection.DefaultDomain, "IAssociationRoleDroit.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.IsResult);
         // BySousRole starts with IdSousRole, so this collection holds the rows whose IdSousRole
         // equals this role's InstanceId.
         AssociationsRoleSousRoleFromRoleProperty = new UbiProperty /*<IAssociationRoleSousRole[]>*/(this, "AssociationsRoleSousRoleFromRole", UbiCollection.DefaultDomain, "IAssociationRoleSousRole.BySousRole(InstanceId,*)", UbiProperty.Flags.IsResult);
         // ByRole starts with IdRole, which gives every user linked to this role.
         AssociationsUtilisateurRoleProperty = new UbiProperty /*<IAssociationUtilisateurRole[]>*/(this, "AssociationsUtilisateurRole", UbiCollection.DefaultDomain, "IAssociationUtilisateurRole.ByRole(InstanceId,*)", UbiProperty.Flags.IsResult);
         // The secondary key of AssociationRoleSousRole starts with IdRole, so here the role's
         // InstanceId matches the IdRole column.
         AssociationsRoleSousRoleFromSousRoleProperty = new UbiProperty /*<IAssociationRoleSousRole[]>*/(this, "AssociationsRoleSousRoleFromSousRole", UbiCollection.DefaultDomain, "IAssociationRoleSousRole.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.IsResult);
         // Code is both unique and the secondary key.
         MakeSecondaryKey(new UbiProperty[] {CodeProperty}, true);
         TableName = "Role";
         // It runs last, once all properties and the key are registered.
         ConstructorUserCode();
      }
      
      /// <summary>
      /// The cast holds when the base returns the UbiList&lt;IRole&gt; that the override below
      /// builds.
      /// </summary>
      public UbiList<IRole> NewCollection() { return (UbiList<IRole>) base.NewCollection(); }
      public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly) {
         return new UbiList<IRole>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
      }
      protected override String GetDefaultRegistrationKey() {  return "AlteTra.Orchestra.Model.Autorisations.IRole"; }

      public override ResourceManager GetResourceManager() { return AutorisationsBaseStrings.ResourceManager; }
   }
}
