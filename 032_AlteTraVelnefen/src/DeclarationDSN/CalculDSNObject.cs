/*
 * Computes DSN values for an employee by forwarding every CalculeValeur overload to the inherited
 * DoCalculeValeur of CalculDonneeObject. Each overload fills the arguments it does not take with
 * fixed values: null for the parent nature, filters and two further trailing slots, plus a local
 * manual-regularisation flag. The overloads differ in three ways: whether a pay item code is
 * passed with the preceding flag set to true, whether bulletin coverage is supplied, and whether a
 * parent nature and filters are given. Instances come only from the nested Factory.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Schema;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class CalculDSNObject : AlteTra.Velnefen.Declarations.CalculDonneeObject, ICalculDSN
	{
		[Serializable()]
		public new sealed partial class Factory : CalculDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalculDSNObject), "ICalculDSN")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CalculDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.CalculDonneeObject.Factory.FactoryContext
			{
				internal FactoryContext(CalculDSNModel model) : base(model)
				{
				}
			}
		}

		private CalculDSNObject(CalculDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		// The DSN overloads sum as the data calculation does (DoCalculeValeur); the variants with a pay item code count that item only (periodic).
		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation, ParametresLignesCalcul parametres)
		{
			// DoCalculeValeur takes this flag by ref, so a local is required; whatever it sets is
			// discarded, and callers never learn whether a manual regularisation applied.
			bool regularisationManuelle = false;
			// This is the shortest form: there is no parent nature and no pay item (flag false),
			// bulletinsCouvrentPeriode is forced to false, and there are no filters.
			return DoCalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, null, idContrat, false, null, false, bulletinsRubriques, bulletinsVariables, null, null, null, periodeRegularisation, ref regularisationManuelle, parametres);
		}

		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation, ParametresLignesCalcul parametres)
		{
			bool regularisationManuelle = false;
			// This does the same as the first overload, except that the caller decides whether the
			// bulletins cover the period.
			return DoCalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, null, idContrat, false, null, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, null, null, null, periodeRegularisation, ref regularisationManuelle, parametres);
		}

		/// <summary>
		/// Here the fifth argument is a contribution code rather than nature codes, and
		/// codeRubriqueDSN fills the pay item slot with its flag set to true.
		/// </summary>
		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebutPeriodeDSN, UbiDate dateFinPeriodeDSN, string codeCotisation, string idContrat, string codeRubriqueDSN, bool queIntegralite, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate dateReference, ParametresLignesCalcul parametresCalcul)
		{
			bool regularisationManuelle = false;
			// queIntegralite takes the bulletin-coverage slot, and dateReference takes the
			// regularisation-period slot.
			return DoCalculeValeur(salarie, salariePoste, dateDebutPeriodeDSN, dateFinPeriodeDSN, codeCotisation, null, idContrat, true, codeRubriqueDSN, queIntegralite, bulletinsRubriques, bulletinsVariables, null, null, null, dateReference, ref regularisationManuelle, parametresCalcul);
		}

		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, bool bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, string filtres, UbiDate periodeRegularisation, ref bool garderValeurZero, ParametresLignesCalcul parametres)
		{
			bool regularisationManuelle = false;
			// This adds a parent nature code and a filter string to the summing form, still with
			// no pay item code.
			return DoCalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, false, null, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, filtres, null, null, periodeRegularisation, ref regularisationManuelle, parametres);
		}

		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, string filtres, UbiDate periodeRegularisation, ref bool garderValeurZero, ParametresLignesCalcul parametres)
		{
			bool regularisationManuelle = false;
			// This is the same as the previous overload, but codeRubriquePaie is passed with the
			// flag true, so only that pay item is counted.
			return DoCalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, true, codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, filtres, null, null, periodeRegularisation, ref regularisationManuelle, parametres);
		}


		private new CalculDSNModel Model
		{
			// The cast holds because the nested Factory, a CalculDSNModel, creates every instance.
			get { return (CalculDSNModel) this.GetFactory(); }
		}
	}
}
