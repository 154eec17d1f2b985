/*
 * Describes the stored shape of a role-to-right link row: two code strings, four boolean flags,
 * two guids and the two object references resolved from them. The constructor registers every
 * property, then a ByDroit index on (IdDroit, IdRole) and a secondary key on the same columns in
 * reverse order (IdRole, IdDroit). DroitModel and RoleModel read these rows through those two
 * keys. The two indirection methods expose the same pair of ends, with reverse selecting the role
 * side.
 */
namespace AlteTra.Orchestra.Model.Autorisations { 
   using System; 
   using Valdera.Kernel; 
   using Valdera.Kernel.Meta; 
   using Valdera.Kernel.Core; 
   using Valdera.Kernel.Expressions; 
   using Valdera.Kernel.Collections; 
 
   using System.Resources;
   
   [Serializable] public abstract partial class AssociationRoleDroitModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel, IUbiExtendedIndirectionFactory {
      /// <summary>
      /// Both code strings use the same domain arguments as Code in RoleModel and DroitModel, and
      /// each is marked as a result right after it is created.
      /// </summary>
      public readonly UbiProperty/*<UbiString>*/ CodeRoleProperty;
      public readonly UbiProperty/*<UbiString>*/ CodeDroitProperty;
      public readonly UbiProperty/*<UbiBoolean>*/ CreationProperty;
      public readonly UbiProperty/*<UbiBoolean>*/ ModificationProperty;
      public readonly UbiProperty/*<UbiBoolean>*/ SuppressionProperty;
      public readonly UbiProperty/*<UbiBoolean>*/ LectureProperty;
      /// <summary>
      /// These are the raw guid keys from which the Droit and Role references below are resolved.
      /// </summary>
      public readonly UbiProperty/*<UbiGuid>*/ IdRoleProperty;
      public readonly UbiProperty/*<UbiGuid>*/ IdDroitProperty;
      public readonly UbiProperty/*<IDroit>*/ DroitProperty;
      public readonly UbiProperty/*<IRole>*/ RoleProperty;
      public readonly UbiIndex ByDroitIndex;

      protected AssociationRoleDroitModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "AssociationRoleDroit") {
         CodeRoleProperty = new UbiProperty /*<UbiString>*/(this, "CodeRole", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits), UbiProperty.Flags.MakeAllRequired|UbiProperty.Flags.Indexed);
         CodeRoleProperty.SetIsResult();
         CodeDroitProperty = new UbiProperty /*<UbiString>*/(this, "CodeDroit", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits), UbiProperty.Flags.MakeAllRequired|UbiProperty.Flags.Indexed);
         CodeDroitProperty.SetIsResult();
         CreationProperty = new UbiProperty /*<UbiBoolean>*/(this, "Creation", UbiBoolean.DefaultDomain, UbiProperty.Flags.MakeRequired);
         ModificationProperty = new UbiProperty /*<UbiBoolean>*/(this, "Modification", UbiBoolean.DefaultDomain, UbiProperty.Flags.MakeRequired);
         SuppressionProperty = new UbiProperty /*<UbiBoolean>*/(this, "Suppression", UbiBoolean.DefaultDomain, UbiProperty.Flags.MakeRequired);
         LectureProperty = new UbiProperty /*<UbiBoolean>*/(this, "Lecture", UbiBoolean.DefaultDomain, UbiProperty.Flags.MakeRequired);
         IdRoleProperty = new UbiProperty /*<UbiGuid>*/(this, "IdRole", UbiGuid.DefaultDomain, UbiProperty.Flags.MakeRequired);
         IdDroitProperty = new UbiProperty /*<UbiGuid>*/(this, "IdDroit", UbiGuid.DefaultDomain, UbiProperty.Flags.MakeRequired);
         // The expression IDroit.IdxPrimaryKey(IdDroit) ties this reference to the IdDroit guid
         // through the primary key of IDroit; Role below does the same with IdRole.
         DroitProperty = new UbiProperty /*<IDroit>*/(this, "Droit", new UbiDomainThunk("AlteTra.Orchestra.Model.Autorisations.IDroit"), "IDroit.IdxPrimaryKey(IdDroit)", UbiProperty.Flags.MakeRequired|UbiProperty.Flags.Indexed);
         RoleProperty = new UbiProperty /*<IRole>*/(this, "Role", new UbiDomainThunk("AlteTra.Orchestra.Model.Autorisations.IRole"), "IRole.IdxPrimaryKey(IdRole)", UbiProperty.Flags.MakeRequired|UbiProperty.Flags.Indexed);
         // The columns run (IdDroit, IdRole), and DroitModel queries this index as
         // ByDroit(InstanceId,*). That fixes the right and leaves the role column open.
         ByDroitIndex = new UbiIndex(this, "ByDroit", new UbiProperty[] {IdDroitProperty, IdRoleProperty}, true, true, "", true);
         // This key uses the reverse column order of ByDroit, and RoleModel reads it as
         // IdxSecondaryKey(InstanceId,*) to list a role's rights.
         MakeSecondaryKey(new UbiProperty[] {IdRoleProperty, IdDroitProperty}, true);
         TableName = "AssociationRoleDroit";
         // It runs last, once every property, the index and the key are registered.
         ConstructorUserCode();
      }
      
      /// <summary>
      /// reverse=false gives the Droit end and true gives the Role end; GetIndirectionPKProperties
      /// must return the guid of the same end for the same flag.
      /// </summary>
      public UbiProperty GetIndirectionProperty(bool reverse) {
         return reverse ?
            RoleProperty : 
            DroitProperty;
      }
      
      public UbiProperty[] GetIndirectionPKProperties(bool reverse) {
         return reverse ? 
            new UbiProperty[] {IdRoleProperty} : 
            new UbiProperty[] {IdDroitProperty};
      }

      /// <summary>
      /// This is a typed wrapper whose cast holds when the base returns what the override below
      /// builds, a UbiList&lt;IAssociationRoleDroit&gt;.
      /// </summary>
      public UbiList<IAssociationRoleDroit> NewCollection() { return (UbiList<IAssociationRoleDroit>) base.NewCollection(); }
      public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly) {
         return new UbiList<IAssociationRoleDroit>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
      }
      protected override String GetDefaultRegistrationKey() {  return "AlteTra.Orchestra.Model.Autorisations.IAssociationRoleDroit"; }

      public override ResourceManager GetResourceManager() { return AutorisationsBaseStrings.ResourceManager; }
   }
}
