/*
 * Describes, as a factory model with no table, a group type that carries a display type, a
 * collection of IDSNGroupeSaisie groups, a number and a label. Every property it creates is marked
 * with SetIsResult. Both CreateObject overloads end in a UbiException, so the model only provides
 * property metadata and typed lists of IDSNTypeGroupeSaisie.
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
	public abstract class DSNTypeGroupeSaisieModel : AlteTra.Model.Main.PaieSerializableObject.Factory {

		public readonly Valdera.Kernel.Meta.UbiProperty TypeAffichageGroupeProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty GroupesProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty NumeroProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty LibelleProperty;


		protected DSNTypeGroupeSaisieModel(string name, System.Type type) : base(name, type) {
			// The display type reuses the TypeAffichageGroupeDADSU enum from the DeclarationADSU
			// namespace, wrapped by UbiCSharpEnum.Domain.MakeDomain. It is the only property here
			// built with flag value 3; the others use 258.
			TypeAffichageGroupeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TypeAffichageGroupe", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.TypeAffichageGroupeDADSU), false), (Valdera.Kernel.Meta.UbiProperty.Flags)3L);
			TypeAffichageGroupeProperty.SetIsResult();
			// The element domain is named by a string thunk, so the compiler does not check the
			// IDSNGroupeSaisie name.
			GroupesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Groupes", Valdera.Kernel.Collections.UbiCollection.MakeDomain(new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.DeclarationDSN.IDSNGroupeSaisie")), (Valdera.Kernel.Meta.UbiProperty.Flags)258L);
			GroupesProperty.SetIsResult();
			// Numero and Libelle are built with the same string domain arguments.
			NumeroProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Numero", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), (Valdera.Kernel.Meta.UbiProperty.Flags)258L);
			NumeroProperty.SetIsResult();
			LibelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), (Valdera.Kernel.Meta.UbiProperty.Flags)258L);
			LibelleProperty.SetIsResult();
			ConstructorUserCode();
		}

		/// <summary>
		/// Intanciate a new List of DSNTypeGroupeSaisie-objects in memory.
		/// </summary>
		/// <returns>List of DSNTypeGroupeSaisie</returns>
		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IDSNTypeGroupeSaisie> NewCollection () {
			// The cast throws InvalidCastException unless the base returns a UbiList of
			// IDSNTypeGroupeSaisie, the type that the six-argument override builds.
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IDSNTypeGroupeSaisie>) (base.NewCollection());
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection (object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IDSNTypeGroupeSaisie> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDSN.IDSNTypeGroupeSaisie";
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject (object parent) {
			// Passes a null main manager, so this call ends in the same exception.
			return CreateObject (parent, null);
		}
		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject (object parent, Valdera.Kernel.Meta.UbiMainManager mainManager) {
			// Refuses creation for any parent and manager.
			throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
		}

		#region User code
		private void ConstructorUserCode() {
		}
		#endregion

	}
}
