/*
 * Describes an object stored in table DADSUHonoraire that links an establishment to a beneficiary,
 * building on HonoraireValeurDADSUModel. The constructor creates two Guid keys, their two
 * navigation properties, a DeclareEnum value, and two string results. It then declares the key
 * pair as a secondary key, ties both keys to IPaieTransactable instances, sets table options and
 * adds GDPR entries. Objects of this model are listed through UbiList<IDADSUHonoraire>, registered
 * under the matching interface name and localized through the DeclarationDADSU string resources.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    using System;
    using System.Resources;
	
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Domains;
	using AlteTra.Model.Main;


    [Serializable]
    public abstract class DADSUHonoraireModel : HonoraireValeurDADSUModel
    {
        #region Properties

		public readonly UbiProperty IdDADSUEtablissementProperty;
		public readonly UbiProperty IdBeneficiaireDADSUProperty;
		public readonly UbiProperty DeclareProperty;
		public readonly UbiProperty LabelProperty;
		public readonly UbiProperty SIRETBeneficiaireProperty;
		public readonly UbiProperty DADSUEtablissementProperty;
		public readonly UbiProperty BeneficiaireDADSUProperty;

    #endregion
        
    protected DADSUHonoraireModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DADSUHonoraire") {
        
			IdDADSUEtablissementProperty = new UbiProperty(this, "IdDADSUEtablissement", UbiGuid.DefaultDomain, GdprProperty.StorePrimitiveEmpty);
			IdBeneficiaireDADSUProperty = new UbiProperty(this, "IdBeneficiaireDADSU", UbiGuid.DefaultDomain, GdprProperty.StorePrimitiveEmpty);
			// The domain is derived from the DeclareEnum type, so only that enum's members are
			// valid values.
			DeclareProperty = new UbiProperty(this, "Declare", UbiCSharpEnum.Domain.MakeDomain(typeof(DeclareEnum), false), GdprProperty.StorePrimitiveEmpty);
			// Label allows up to 100 characters and SIRETBeneficiaire up to 14, both compared
			// case-insensitively; both are flagged with SetIsResult, unlike the two key
			// properties.
			LabelProperty = new UbiProperty(this, "Label", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), GdprProperty.StoreTrackedEmpty);
			LabelProperty.SetIsResult();
			SIRETBeneficiaireProperty = new UbiProperty(this, "SIRETBeneficiaire", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), GdprProperty.StoreTrackedEmpty);
			SIRETBeneficiaireProperty.SetIsResult();
			// Each navigation property resolves its object by looking up the matching Guid key in
			// the target's IdxPrimaryKey index, so it follows whatever value the key property
			// holds.
			DADSUEtablissementProperty = new UbiProperty(this, "DADSUEtablissement", UbiBaseObject.DefaultDomain, "IDADSUEtablissement.IdxPrimaryKey(IdDADSUEtablissement)", GdprProperty.StorePrimitiveEmpty);
			BeneficiaireDADSUProperty = new UbiProperty(this, "BeneficiaireDADSU", UbiBaseObject.DefaultDomain, "IBeneficiaireDADSU.IdxPrimaryKey(IdBeneficiaireDADSU)", GdprProperty.StorePrimitiveEmpty);
			// The secondary key spans the establishment and beneficiary Guids together, keyed on
			// the pair rather than on either Guid alone.
			MakeSecondaryKey(new UbiProperty[] { IdDADSUEtablissementProperty, IdBeneficiaireDADSUProperty }, true);
			// Both Guid keys are declared to reference an IPaieTransactable's InstanceId,
			// mirroring the primary-key lookups of the navigation properties above.
			IdDADSUEtablissementProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId") };
			IdBeneficiaireDADSUProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject,"IPaieTransactable","InstanceId") };
			TableName = "DADSUHonoraire";
			CanHaveFactoryPatcher = false;


			// Placed after every field assignment because the override reads four of the
			// properties set above.
			AddGdprProperties();

        ConstructorUserCode();
    }

    
		/// <summary>
		/// Adds four entries on top of the inherited ones: IdBeneficiaireDADSU and
		/// SIRETBeneficiaire at Level3, Declare and Label at Level1. IdDADSUEtablissement and the
		/// navigation properties get no entry here.
		/// </summary>
		protected override void AddGdprProperties() {
			base.AddGdprProperties();
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IdBeneficiaireDADSUProperty, Main.GdprLevel.Level3));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(DeclareProperty, Main.GdprLevel.Level1));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(LabelProperty, Main.GdprLevel.Level1));
			GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(SIRETBeneficiaireProperty, Main.GdprLevel.Level3));
		}

		public UbiList<AlteTra.Model.DeclarationDADSU.IDADSUHonoraire> NewCollection() {
			// Casting this to UbiDomain binds the call to that type's parameterless NewCollection
			// instead of this hiding method, which would otherwise call itself without end.
			return (UbiList<AlteTra.Model.DeclarationDADSU.IDADSUHonoraire>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
				return new UbiList<AlteTra.Model.DeclarationDADSU.IDADSUHonoraire>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDADSU.IDADSUHonoraire";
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
