/*
 * Declares the abstract table-backed model stored in SalarieOptionsDSN. Its constructor defines
 * three dates, an option count, three decimal amounts, three identifier strings and an
 * OptionCodeContexte enum, making some mandatory and leaving the others optional. Unlike the other
 * transactable models here, it sets no PropertyReferences. It then sets the table, turns off the
 * factory patcher and runs ConstructorUserCode last. Typed lists of ISalarieOptionsDSN come from
 * the six-argument NewCollection override.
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
	[Serializable]
	public abstract class SalarieOptionsDSNModel : AlteTra.Model.Main.PaieTransactableModel {

		public readonly Valdera.Kernel.Meta.UbiProperty DateLeveeOptionProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty DateAttributionProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty DateDSNProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty FractionGainLeveeOptionProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty NombreOptionsProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty ValeurUnitaireActionProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty PrixSouscriptionTitresProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty IdentifiantNIRProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty IdentifiantNTTProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty MatriculeSalarieProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty CodeContexteProperty;


		protected SalarieOptionsDSNModel (Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base (world, type, name, "SalarieOptionsDSN") {
			// DateLeveeOption and DateAttribution carry no flags, so they are optional.
			DateLeveeOptionProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateLeveeOption", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			DateAttributionProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateAttribution", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			// Only DateDSN among the three dates is Mandatory.
			DateDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateDSN", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Optional, unlike the other two amounts. Its decimal domain differs from theirs only
			// in the third argument, which is true here and false for ValeurUnitaireAction and
			// PrixSouscriptionTitres.
			FractionGainLeveeOptionProperty = new Valdera.Kernel.Meta.UbiProperty(this, "FractionGainLeveeOption", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			// Mandatory Int32 count.
			NombreOptionsProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NombreOptions", Valdera.Kernel.Core.UbiInteger.Int32Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// ValeurUnitaireAction and PrixSouscriptionTitres share identical decimal domain
			// arguments and are both Mandatory.
			ValeurUnitaireActionProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurUnitaireAction", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			PrixSouscriptionTitresProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PrixSouscriptionTitres", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// IdentifiantNIR and IdentifiantNTT are optional strings built with different domain
			// sizes, 15 and 40.
			IdentifiantNIRProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdentifiantNIR", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			IdentifiantNTTProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdentifiantNTT", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// MatriculeSalarie is Mandatory, unlike the two identifier strings above.
			MatriculeSalarieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MatriculeSalarie", Valdera.Kernel.Core.UbiString.Domain.Make(20, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Mandatory enum backed by the OptionCodeContexte type. This overload also takes a
			// second "CodeContexte" string.
			CodeContexteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeContexte", "CodeContexte", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(OptionCodeContexte), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			TableName = "SalarieOptionsDSN";
			CanHaveFactoryPatcher = false;
			// Runs after every property and TableName are set, so code added in
			// ConstructorUserCode sees the full model.
			ConstructorUserCode ();
		}

		/// <summary>
		/// Intanciate a new List of SalarieOptionsDSN-objects in memory.
		/// </summary>
		/// <returns>List of SalarieOptionsDSN</returns>
		public virtual Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN> NewCollection () {
			// The cast throws InvalidCastException unless the base returns a UbiList of
			// ISalarieOptionsDSN.
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN>) (base.NewCollection());
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection (object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			// The key is a plain string, so renaming ISalarieOptionsDSN does not update it.
			return "AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN";
		}

		public override System.Resources.ResourceManager GetResourceManager() {
			 return DeclarationDSNBaseStrings.ResourceManager;
		}

		#region User code
		private void ConstructorUserCode() {
		}
		#endregion

	}
}
