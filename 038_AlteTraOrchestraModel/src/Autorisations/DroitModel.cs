/*
 * Describes a right: a unique code, a label, a type drawn from DroitEnum and two parameter
 * strings. Its AssociationsRoleDroit property is defined by a query on the ByDroit index of
 * AssociationRoleDroitModel. That query yields every role link for this right.
 */
namespace AlteTra.Orchestra.Model.Autorisations { 
   using System; 
   using Valdera.Kernel; 
   using Valdera.Kernel.Meta; 
   using Valdera.Kernel.Core; 
   using Valdera.Kernel.Expressions; 
   using Valdera.Kernel.Collections; 
 
   using System.Resources;
   
   [Serializable] public abstract partial class DroitModel : AlteTra.Orchestra.Model.Main.PaieOrchestraTransactableModel {
      public readonly UbiProperty/*<UbiString>*/ CodeProperty;
      public readonly UbiProperty/*<UbiString>*/ LibelleProperty;
      public readonly UbiProperty/*<Int32>*/ TypeDroitProperty;
      public readonly UbiProperty/*<UbiString>*/ Param1Property;
      public readonly UbiProperty/*<UbiString>*/ Param2Property;
      public readonly UbiProperty/*<IAssociationRoleDroit>*/ AssociationsRoleDroitProperty;

      protected DroitModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "Droit") {
         // Code is unique and also becomes the secondary key below, so a right can be looked up by
         // its code.
         CodeProperty = new UbiProperty /*<UbiString>*/(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits), UbiProperty.Flags.MakeRequired|UbiProperty.Flags.Unique);
         // Libelle, Param1 and Param2 get none of the required flags that Code and TypeDroit
         // carry.
         LibelleProperty = new UbiProperty /*<UbiString>*/(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits, false, true));
         // This stores an Int32 whose domain is built from the C# enum DroitEnum.
         TypeDroitProperty = new UbiProperty /*<Int32>*/(this, "TypeDroit", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(DroitEnum), false), UbiProperty.Flags.MakeRequired);
         Param1Property = new UbiProperty /*<UbiString>*/(this, "Param1", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits, false, true));
         Param2Property = new UbiProperty /*<UbiString>*/(this, "Param2", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.IgnoreAccentsAndASCIIWithIndex, UbiString.Domain.CharConstraintEnum.OnlyLetterAndDigits, false, true));
         // ByDroit(InstanceId,*) fixes IdDroit to this right's InstanceId and leaves IdRole open.
         // The collection therefore holds every AssociationRoleDroit row for this right.
         AssociationsRoleDroitProperty = new UbiProperty /*<IAssociationRoleDroit[]>*/(this, "AssociationsRoleDroit", UbiCollection.DefaultDomain, "IAssociationRoleDroit.ByDroit(InstanceId,*)", UbiProperty.Flags.IsResult);
         MakeSecondaryKey(new UbiProperty[] {CodeProperty}, true);
         TableName = "Droit";
         // It is called last, after every property and the key exist.
         ConstructorUserCode();
      }
      
      /// <summary>
      /// The cast holds when the base returns the UbiList&lt;IDroit&gt; that the override below
      /// creates.
      /// </summary>
      public UbiList<IDroit> NewCollection() { return (UbiList<IDroit>) base.NewCollection(); }
      public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly) {
         return new UbiList<IDroit>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
      }
      protected override String GetDefaultRegistrationKey() {  return "AlteTra.Orchestra.Model.Autorisations.IDroit"; }

      public override ResourceManager GetResourceManager() { return AutorisationsBaseStrings.ResourceManager; }
   }
}
