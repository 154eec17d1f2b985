/*
 * Imports the arduousness factors of a DSN employment contract for one year. The enclosing
 * contract helper builds one instance per factor element and passes it the year as a date together
 * with the contract. TrouvePaieObject looks the factor up by contract, year and code.
 * CreatePaieObject builds a new factor linked to the contract, and RemplitPaieObject writes the
 * code and year again. The static Purge then deletes the contract's factors within the period's
 * years that no helper returned.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.DeclarationDSN;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.Outils;
using AlteTra.Velnefen.Salaries;
using AlteTra.Model;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using AlteTra.Model.Outils;
using System.Configuration.Provider;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	internal class SalarieContratTravailDSNPenibiliteImportHelperBis : DonneeImportHelperBis
	{
		private const string TagCodePenibilite = "CODE_PENIBILITE";
		private const string TagAnneePenibilite = "ANNEE_PENIBILITE";
		/// <summary>
		/// Set by the constructor; CreatePaieObject builds nothing while it is null.
		/// </summary>
		private ISalarieContratTravailDSN _contratTravailDSN;
		/// <summary>
		/// The factor year, held as a date. The contract helper passes 31 December of the imported
		/// year, and Purge compares only its Year.
		/// </summary>
		private UbiDate _anneePenibilite;

		#region Helpers

		private string _codePenibiliteLu
		{
			get
			{
				return (FindValueAsString(TagCodePenibilite));
			}
		}

		private bool GetValeurPaie(ISalarieContratTravailDSN salarieContratTravailDSN, out object valeurPaie)
		{
			valeurPaie = SetString(TagAnneePenibilite, null);
			return true;
		}
		#endregion

		#region Constructeurs

		public SalarieContratTravailDSNPenibiliteImportHelperBis(ElementsImport elementsParent, UbiDate anneePenibilite, ISalarieContratTravailDSN contratTravailDSN, IPaieMainManager mainManager)
            :base(elementsParent, mainManager)
		{
            _contratTravailDSN = contratTravailDSN;
            _anneePenibilite = anneePenibilite;
		}

		#endregion

		#region DonneeImportHelper

		protected override bool VerifiePrimaryKey()
		{
            // Only the year is checked here. A missing factor code does not fail the key, but it
            // stops CreatePaieObject.
            return (_anneePenibilite != null);
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
            if (_contratTravailDSN != null)
            {
                // The new factor is tied to the parent contract through the parent's InstanceId,
                // so the parent must be an ISalarieContratTravailDSN.
                ISalarieContratTravailDSN lSalarieContratTravailDSN = parent as ISalarieContratTravailDSN;
                if (lSalarieContratTravailDSN != null && _codePenibiliteLu != null)
                {
                    ISalarieContratTravailDSNPenibilite lSalarieContratTravailDSNPenibilite = MainManager.DeclarationDSNManager.CreateSalarieContratTravailDSNPenibilite();
                    lSalarieContratTravailDSNPenibilite.IDContratDSN = lSalarieContratTravailDSN.InstanceId;
                    lSalarieContratTravailDSNPenibilite.FacteurPenibilite = _codePenibiliteLu;
                    lSalarieContratTravailDSNPenibilite.Annee = _anneePenibilite;
                    return lSalarieContratTravailDSNPenibilite;
                }
            }
            return null;
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
            ISalarieContratTravailDSN lSalarieContratTravailDSN = parent as ISalarieContratTravailDSN;
			// The parent must be an ISalarieContratTravailDSN. The contract id, the year date and
			// the factor code together identify the factor.
			return (MainManager.DeclarationDSNManager.GetSalarieContratTravailDSNPenibiliteBySK(lSalarieContratTravailDSN.InstanceId, _anneePenibilite, _codePenibiliteLu));
		}

		protected override void RemplitPaieObject()
		{
            ISalarieContratTravailDSNPenibilite lSalarieContratTravailDSNPenibilite = ((ISalarieContratTravailDSNPenibilite)Transactable);
            if (lSalarieContratTravailDSNPenibilite != null)
            {
                lSalarieContratTravailDSNPenibilite.FacteurPenibilite = _codePenibiliteLu;
                lSalarieContratTravailDSNPenibilite.Annee = _anneePenibilite;
            }
		}

		#endregion

		#region Purge

		internal static void Purge(UbiDate debutPeriode, UbiDate finPeriode, ISalarieContratTravailDSN salarieContratTravailDSN, List<ISalarieContratTravailDSNPenibilite> penibilitesSalariesContratTravailDSNTraites)
        {
            // A factor is deleted unless its InstanceId matches a factor handled in this import,
            // when its year lies between the years of debutPeriode and finPeriode inclusive or
            // when it has no year at all. For a period that runs from one year into the next,
            // factors of both years are candidates.
            foreach (ISalarieContratTravailDSNPenibilite penibilite in salarieContratTravailDSN.SalarieContratTravailDSNPenibilite)
            {
                if (penibilite.Annee != null)
                {
                    if ((PaieOutils.CompareNullableProperty(penibilite.Annee.Year, debutPeriode.Year) >= 0) && (PaieOutils.CompareNullableProperty(penibilite.Annee.Year, finPeriode.Year) <= 0))
                    {
                        if (!penibilitesSalariesContratTravailDSNTraites.Exists(delegate(ISalarieContratTravailDSNPenibilite item) { return item.InstanceId == penibilite.InstanceId; })) penibilite.Delete();
                    }
                }
                else if (!penibilitesSalariesContratTravailDSNTraites.Exists(delegate(ISalarieContratTravailDSNPenibilite item3) { return item3.InstanceId == penibilite.InstanceId; })) penibilite.Delete();
            }
        }
		#endregion

	}
}
