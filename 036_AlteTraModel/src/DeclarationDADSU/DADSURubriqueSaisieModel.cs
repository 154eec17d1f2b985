/*
 * Describes an entry object for rubrique values that is built only through collections. The
 * constructor sets up code, label and table-label strings plus a reference to a
 * RubriqueDonneePaie, all marked with SetIsResult. It also sets up a variant value assembled from
 * two companion properties, a stored raw value and a domain descriptor. Collections come from
 * NewCollection as UbiList<IDADSURubriqueSaisie>; both CreateObject overloads end in an exception.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    using System;
	using System.Resources;
	
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Domains;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
    using AlteTra.Model.Main;


	public abstract class DADSURubriqueSaisieModel : Main.PaieSerializableObject.Factory
	{

        // ***********************    Start of properties declarations     ***********************

		public readonly UbiProperty NumeroProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty ValeurDomaineProperty;
		public readonly UbiProperty ValeurStockeeProperty;
		public readonly UbiProperty ValeurProperty;
		public readonly UbiProperty LibelleTableProperty;
		public readonly UbiProperty RubriqueDADSUProperty;

        // ***********************    End of properties declarations     ***********************

		protected DADSURubriqueSaisieModel(string name, Type type) : base(name, type) {
        
			// Numero uses GdprProperty.StoreTrackedTechnical where the labels use
			// StoreTrackedEmpty, and holds up to 40 case-insensitive characters.
			NumeroProperty = new UbiProperty(this, "Numero", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None), GdprProperty.StoreTrackedTechnical);
			NumeroProperty.SetIsResult();
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), GdprProperty.StoreTrackedEmpty);
			LibelleProperty.SetIsResult();
			// ValeurDomaine and ValeurStockee must be created before ValeurProperty, since its
			// variant domain is made from both; reordering would pass null descriptors.
			ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain);
			// The stored raw value of the variant is capped at 8000 by the domain.
			ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
			// Valeur takes UbiProperty.Flags.AllowNull, so an entry may carry no value at all.
			ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.AllowNull);
			ValeurProperty.SetIsResult();
			LibelleTableProperty = new UbiProperty(this, "LibelleTable", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), GdprProperty.StoreTrackedEmpty);
			LibelleTableProperty.SetIsResult();
			// The domain is derived from the RubriqueDonneePaie type, so this property holds
			// objects of that type.
			RubriqueDADSUProperty = new UbiProperty(this, "RubriqueDADSU", UbiDomain.ForType(typeof(RubriqueDonneePaie)), GdprProperty.StoreTrackedTechnical);
			RubriqueDADSUProperty.SetIsResult();

 	    ConstructorUserCode();
        }


        public UbiList<IDADSURubriqueSaisie> NewCollection() {
			return (UbiList<IDADSURubriqueSaisie>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
				return new UbiList<IDADSURubriqueSaisie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDADSU.IDADSURubriqueSaisie";
		}

		public override UbiSerializableObject CreateObject(object parent) {
			// Delegates with a null manager, so both overloads reach the same throw.
			return CreateObject(parent, null);
		}

		public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager) {
			// These factories do not support CreateObject() calls. Use NewCollection().New() instead.
			throw new UbiException("Invalid call on model layer");
		}

        #region User code

        private void ConstructorUserCode() {
        }


		#endregion

	}
}
