/*
 * Describes a grouping object stored in table DADSUGroupe for the model layer. The constructor
 * builds five property descriptors, then declares a secondary key over IdDADSU, Numero and Cle,
 * then sets table options, and finally adds GDPR tagging. Two of those properties are navigations
 * resolved through index expressions: one reaches the parent by IdDADSU, and one lists rubrique
 * objects by this object's InstanceId. Both NewCollection methods yield lists typed to
 * IDADSUGroupe.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    using System;
	using System.Resources;
	
	using Valdera.Kernel;
 	using Valdera.Kernel.Core;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using AlteTra.Model.Main;


    [Serializable]
    public abstract class DADSUGroupeModel : Main.PaieTransactableModel
    {
        #region Properties

		public readonly UbiProperty NumeroProperty;
		public readonly UbiProperty CleProperty;
		public readonly UbiProperty IdDADSUProperty;
		public readonly UbiProperty DADSURubriquesProperty;
		public readonly UbiProperty DADSUProperty;

    #endregion
        
    protected DADSUGroupeModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DADSUGroupe") {
        
			// Numero and Cle hold at most 30 and 40 characters and compare case-insensitively,
			// which also governs how they match inside the secondary key below.
			NumeroProperty = new UbiProperty(this, "Numero", UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None), GdprProperty.StorePrimitiveEmpty);
			CleProperty = new UbiProperty(this, "Cle", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None), GdprProperty.StorePrimitiveEmpty);
			IdDADSUProperty = new UbiProperty(this, "IdDADSU", UbiGuid.DefaultDomain, GdprProperty.StorePrimitiveEmpty);
			// Looks up IDADSURubrique objects through their IdxGroupe index with this object's
			// InstanceId as the first key value, which is why the domain is a collection rather
			// than a single object.
			DADSURubriquesProperty = new UbiProperty(this, "DADSURubriques", UbiCollection.DefaultDomain, "IDADSURubrique.IdxGroupe(InstanceId,*)");
			DADSUProperty = new UbiProperty(this, "DADSU", UbiBaseObject.DefaultDomain, "IDADSU.IdxPrimaryKey(IdDADSU)", GdprProperty.StorePrimitiveEmpty);
			MakeSecondaryKey(new UbiProperty[] { IdDADSUProperty, NumeroProperty, CleProperty }, true);
			// IdDADSU is declared to point at an IPaieTransactable's InstanceId, the same Guid the
			// DADSU property resolves through IdxPrimaryKey(IdDADSU).
			IdDADSUProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId") };
			TableName = "DADSUGroupe";
			CanHaveFactoryPatcher = false;


			// Must run after the fields are assigned because the override reads NumeroProperty;
			// called any earlier, it would register a null property.
			AddGdprProperties();

        ConstructorUserCode();
    }

    
		protected override void AddGdprProperties() {
			base.AddGdprProperties();
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(NumeroProperty, Main.GdprLevel.Level3));
		}

		public UbiList<AlteTra.Model.DeclarationDADSU.IDADSUGroupe> NewCollection() {
			// The cast succeeds only when the list returned is the UbiList<IDADSUGroupe> built by
			// the override below; any other collection type throws InvalidCastException.
			return (UbiList<AlteTra.Model.DeclarationDADSU.IDADSUGroupe>)base.NewCollection();
		}

		
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
				return new UbiList<AlteTra.Model.DeclarationDADSU.IDADSUGroupe>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDADSU.IDADSUGroupe";
		}

		public override ResourceManager GetResourceManager() {
			return DeclarationDADSUBaseStrings.ResourceManager;
		}

        #region User code

        private void ConstructorUserCode() {
        }
 
 	    #endregion
}
}
