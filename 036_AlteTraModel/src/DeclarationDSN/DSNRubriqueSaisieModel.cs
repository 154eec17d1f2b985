/*
 * Describes, as a factory model with no table, a record that carries a number, two labels, a
 * variant value and a link to DSNRubriqueDonneePaie data. The variant value is assembled from two
 * parts, a domain descriptor and a raw stored value, and the composite property can only be built
 * after both exist. Both CreateObject overloads end in a UbiException, so the model supplies only
 * property metadata and typed lists of IDSNRubriqueSaisie.
 */
using System;
using System.Resources;
using Valdera.Kernel.Security;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Salaries;
using AlteTra.Model.Paiements;

namespace AlteTra.Model.DeclarationDSN {
	public abstract class DSNRubriqueSaisieModel : AlteTra.Model.Main.PaieSerializableObject.Factory {

		public readonly Valdera.Kernel.Meta.UbiProperty NumeroProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty LibelleProperty;

		/// <summary>
		/// Property defined to be able to sort (can't be store with a custom domain becaue of the index on it)
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ValeurDomaineProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty ValeurStockeeProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty ValeurProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty LibelleTableProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty RubriqueDSNProperty;


		protected DSNRubriqueSaisieModel(string name, System.Type type) : base(name, type) {
			// Numero and RubriqueDSN are built with flag value 259, while Libelle and LibelleTable
			// use 258. Every property except the two storage parts of the value is then marked
			// with SetIsResult.
			NumeroProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Numero", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), (Valdera.Kernel.Meta.UbiProperty.Flags)259L);
			NumeroProperty.SetIsResult();
			LibelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), (Valdera.Kernel.Meta.UbiProperty.Flags)258L);
			LibelleProperty.SetIsResult();
			/// <summary>
			/// Property defined to be able to sort (can't be store with a custom domain becaue of the index on it)
			/// </summary>
			ValeurDomaineProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurDomaine", Valdera.Kernel.Core.UbiVariant.DomainDescriptorDomain);
			// Holds the raw part of the value, in a domain made with RawValueDomain.Make(8000). It
			// carries no flags and no SetIsResult.
			ValeurStockeeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurStockee", Valdera.Kernel.Core.UbiVariant.RawValueDomain.Make(8000));
			// Volatile composite. Its domain is made from this model plus ValeurStockeeProperty
			// and ValeurDomaineProperty, whose field values are read at this moment. Both must
			// therefore be assigned first, or null would be passed in their place.
			ValeurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Valeur", Valdera.Kernel.Core.UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), Valdera.Kernel.Meta.UbiProperty.Flags.Volatile);
			ValeurProperty.SetIsResult();
			LibelleTableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LibelleTable", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), (Valdera.Kernel.Meta.UbiProperty.Flags)258L);
			LibelleTableProperty.SetIsResult();
			// Unlike the string thunks used elsewhere, this domain comes from the CLR type itself,
			// so the compiler checks the reference to DSNRubriqueDonneePaie.
			RubriqueDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "RubriqueDSN", Valdera.Kernel.Meta.UbiDomain.ForType(typeof(AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueDonneePaie)), (Valdera.Kernel.Meta.UbiProperty.Flags)259L);
			RubriqueDSNProperty.SetIsResult();
			ConstructorUserCode();
		}

		/// <summary>
		/// Intanciate a new List of DSNRubriqueSaisie-objects in memory.
		/// </summary>
		/// <returns>List of DSNRubriqueSaisie</returns>
		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IDSNRubriqueSaisie> NewCollection () {
			// The cast throws InvalidCastException unless the base returns a UbiList of
			// IDSNRubriqueSaisie, the type produced by the six-argument override below.
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IDSNRubriqueSaisie>) (base.NewCollection());
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection (object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IDSNRubriqueSaisie> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDSN.IDSNRubriqueSaisie";
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject (object parent) {
			// Delegates with a null main manager, so this overload also ends in the exception
			// below.
			return CreateObject (parent, null);
		}
		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject (object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) {
			// Every attempt to create an instance through this model throws, whatever parent or
			// manager is passed.
			throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
		}

		#region User code
		private void ConstructorUserCode() {
		}
		#endregion

	}
}
