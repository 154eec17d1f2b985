using Valdera.Kernel.Meta;

using AlteTra.Model.ImportPaie;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	/// <summary>
	/// Imports the address of a fund.
	/// </summary>
	class CaisseAdresseImportHelperBis : AdresseImportHelperBis
	{
		public CaisseAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{

		}

		/// <summary>
		/// A fund has a single address, so any row is accepted.
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			return true;
		}

		/// <summary>
		/// Creates a new address attached to the parent fund when none was found.
		/// </summary>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			ITiersAdresse tiersAdresse = MainManager.OutilsManager.CreateTiersAdresse();
			tiersAdresse.IdTiers = parent.InstanceId;
			return tiersAdresse;
		}

		/// <summary>
		/// Returns the fund's address, or nothing when the parent is not a fund.
		/// </summary>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			ICaisseExterne caisse = parent as ICaisseExterne;
			return caisse == null
				? null
				: ((ITiers)parent).Adresse;
		}
	}
}
