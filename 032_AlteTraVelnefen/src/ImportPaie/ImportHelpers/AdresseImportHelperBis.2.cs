using AlteTra.Model.ImportPaie;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.BLInterfaces;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Salaries;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Shared filling of address fields; subclasses decide how the address is found.
    /// </summary>
    internal abstract class AdresseImportHelperBis : DonneeImportHelperBis
    {
       public AdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{
		}

		protected override void RemplitPaieObject()
		{
			IAdresse adresse = (IAdresse)Transactable;

			adresse.NumeroVoie = this.SetString("NumeroVoie", adresse.NumeroVoie);
			adresse.Complement = this.SetString("Complement", adresse.Complement);
			adresse.CodePostal = this.SetString("CodePostal", adresse.CodePostal);
			adresse.Ville = this.SetString("Ville", adresse.Ville);
			adresse.BureauDistributeur = this.SetString("BureauDistributeur", adresse.BureauDistributeur);
            // The country is looked up from its code and stored as an id, not as the code itself.
            adresse.IdPays = this.SetPays("CodePays", adresse.Pays, true);
            adresse.CodeHexacle = this.SetString("CodeHexacle", adresse.CodeHexacle);
            adresse.CodeInseeCommune = this.SetString("CodeInseeCommune", adresse.CodeInseeCommune);
		}
    }

    internal class SalarieAdresseImportHelperBis : AdresseImportHelperBis
    {
		public SalarieAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{
		}

		/// <summary>
		/// An employee has a single address, so there is no key to check.
		/// </summary>
		protected override bool VerifiePrimaryKey()
		{
			return true;
		}

		/// <summary>
		/// No address is ever created here; if the employee has none, nothing is filled.
		/// </summary>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			return null;
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			ISalarie salarie = parent as ISalarie;
			if (salarie != null)
			{
				return ((IPersonne)salarie).Adresse;
			}
			return null;
		}
    }
}
