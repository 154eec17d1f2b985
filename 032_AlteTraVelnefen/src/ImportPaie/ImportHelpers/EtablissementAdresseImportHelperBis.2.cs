using Valdera.Kernel.Meta;

using AlteTra.Model.Dossier;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	class EtablissementAdresseImportHelperBis : AdresseImportHelperBis
	{
		public EtablissementAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{

		}

		/// <summary>
		/// A site has a single address, so any row is accepted.
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			return true;
		}

		/// <summary>
		/// Creates a new address attached to the parent site when none was found.
		/// </summary>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			IEtablissementAdresse ea = MainManager.DossierManager.CreateEtablissementAdresse();
			ea.IdEtablissement = parent.InstanceId;
			return ea;
		}

		/// <summary>
		/// Returns the site's address, or nothing when the parent is not a site.
		/// </summary>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			IEtablissement etablissement = parent as IEtablissement;
			return etablissement == null
				? null
				: ((IEtablissement)parent).Adresse;
		}
	}
}
