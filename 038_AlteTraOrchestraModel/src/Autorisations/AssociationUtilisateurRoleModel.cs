/*
 * Describes the link between a user and a role: code strings for both, the two guids, and
 * references to IUtilisateur, which lives in the Administration namespace, and to IRole. The
 * ByRole index on (IdRole, IdUtilisateur) lets RoleModel list a role's users. The secondary key
 * runs the other way, on (IdUtilisateur, IdRole), with IdUtilisateur as its first column. The
 * indirection methods return the Role end by default and the Utilisateur end when reverse is true.
 */
namespace AlteTra.Orchestra.Model.Autorisations { 
   using System; 
   using Valdera.Kernel; 
   using Valdera.Kernel.Meta; 
   using Valdera.Kernel.Core; 
   using Valdera.Kernel.Expressions; 
   using Valdera.Kernel.Collections; 
 
   using System.Resources;
   
   [Serializable] public abstract partial class AssociationUtilisateurRoleModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel, IUbiExtendedIndirectionFactory {
      /// <summary>
      /// Both code strings are declared with MakeAllRequired and Indexed and are flagged as
      /// results, as in the other association models.
      /// </summary>
      public readonly UbiProperty/*<UbiString>*/ CodeUtilisateurProperty;
      public readonly UbiProperty/*<UbiString>*/ CodeRoleProperty;
      public readonly UbiProperty/*<UbiGuid>*/ IdUtilisateurProperty;
      public readonly UbiProperty/*<UbiGuid>*/ IdRoleProperty;
      public readonly UbiProperty/*<IRole>*/ RoleProperty;
      public readonly UbiProperty/*<IUtilisateur>*/ UtilisateurProperty;
      public readonly UbiIndex ByRoleIndex;

      protected AssociationUtilisateurRoleModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "AssociationUtilisateurRole") {
         CodeUtilisateurProperty = new UbiProperty /*<UbiString>*/(this, "CodeUtilisateur", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits), UbiProperty.Flags.MakeAllRequired|UbiProperty.Flags.Indexed);
         CodeUtilisateurProperty.SetIsResult();
         CodeRoleProperty = new UbiProperty /*<UbiString>*/(this, "CodeRole", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits), UbiProperty.Flags.MakeAllRequired|UbiProperty.Flags.Indexed);
         CodeRoleProperty.SetIsResult();
         IdUtilisateurProperty = new UbiProperty /*<UbiGuid>*/(this, "IdUtilisateur", UbiGuid.DefaultDomain, UbiProperty.Flags.MakeRequired);
         IdRoleProperty = new UbiProperty /*<UbiGuid>*/(this, "IdRole", UbiGuid.DefaultDomain, UbiProperty.Flags.MakeRequired);
         RoleProperty = new UbiProperty /*<IRole>*/(this, "Role", new UbiDomainThunk("AlteTra.Orchestra.Model.Autorisations.IRole"), "IRole.IdxPrimaryKey(IdRole)", UbiProperty.Flags.MakeRequired|UbiProperty.Flags.Indexed);
         // Unlike the other references in this namespace, this domain points to
         // Administration.IUtilisateur, and its key guid is IdUtilisateur.
         UtilisateurProperty = new UbiProperty /*<IUtilisateur>*/(this, "Utilisateur", new UbiDomainThunk("AlteTra.Orchestra.Model.Administration.IUtilisateur"), "IUtilisateur.IdxPrimaryKey(IdUtilisateur)", UbiProperty.Flags.MakeRequired|UbiProperty.Flags.Indexed);
         // RoleModel queries this index as ByRole(InstanceId,*), so the role's id fills IdRole and
         // every user matches the open column.
         ByRoleIndex = new UbiIndex(this, "ByRole", new UbiProperty[] {IdRoleProperty, IdUtilisateurProperty}, true, true, "", true);
         // This key has the same two columns as ByRole, in reverse order.
         MakeSecondaryKey(new UbiProperty[] {IdUtilisateurProperty, IdRoleProperty}, true);
         TableName = "AssociationUtilisateurRole";
         // It runs only after every property, the index and the key are registered.
         ConstructorUserCode();
      }
      
      /// <summary>
      /// This pairs with GetIndirectionPKProperties: false yields Role with IdRole, and true yields
      /// Utilisateur with IdUtilisateur.
      /// </summary>
      public UbiProperty GetIndirectionProperty(bool reverse) {
         return reverse ?
            UtilisateurProperty : 
            RoleProperty;
      }
      
      public UbiProperty[] GetIndirectionPKProperties(bool reverse) {
         return reverse ? 
            new UbiProperty[] {IdUtilisateurProperty} : 
            new UbiProperty[] {IdRoleProperty};
      }

      /// <summary>
      /// The cast holds when the base returns the UbiList&lt;IAssociationUtilisateurRole&gt; that
      /// the override below builds.
      /// </summary>
      public UbiList<IAssociationUtilisateurRole> NewCollection() { return (UbiList<IAssociationUtilisateurRole>) base.NewCollection(); }
      public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly) {
         return new UbiList<IAssociationUtilisateurRole>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
      }
      protected override String GetDefaultRegistrationKey() {  return "AlteTra.Orchestra.Model.Autorisations.IAssociationUtilisateurRole"; }

      /// <summary>
      /// These models share the string resources of the other Autorisations models.
      /// </summary>
      public override ResourceManager GetResourceManager() { return AutorisationsBaseStrings.ResourceManager; }
   }
}
