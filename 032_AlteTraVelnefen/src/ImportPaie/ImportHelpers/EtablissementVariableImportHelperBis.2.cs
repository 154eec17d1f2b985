using Valdera.Kernel.DateTime;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	class EtablissementVariableImportHelperBis : DonneeImportHelperBis
	{
		string _nom
		{
			get
			{
				return FindValueAsString("Nom");
			}
		}
		UbiDate _dateChangement
		{
			get
			{
				return FindValueAsDate("DateChangement");
			}
		}
		/// <summary>
		/// An explicit end of validity in the file wins; otherwise it is the day before the change
		/// date, so a change on 2014-03-01 ends validity on 2014-02-28.
		/// </summary>
		UbiDate _dateFinValidite
		{
			get
			{
				UbiDate dateFinValidite = FindValueAsDate("DateFinValidite");
				if (dateFinValidite != null)
					return dateFinValidite;
				else if (_dateChangement != null)
					return _dateChangement.AddDays(-1);
				else
					return null;
			}
		}
		/// <summary>
		/// A variable counts as a declaration item when it is mapped from a company-level item or
		/// listed among the fixed site items.
		/// </summary>
		bool _estRubriqueDADSU
		{
			get
			{
				string nom = _nom;
				return LienCalculsDADSU.Donnees.RubriqueDonneeEntreprise.AssociationsRubriqueVariable.ContainsValue(nom)
					|| LienCalculsDADSU.Donnees.RubriqueDonneeEtablissement.ListeDonneesFixes.Exists(item => item == nom);
			}
		}

		public EtablissementVariableImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{

		}

		protected override bool VerifiePrimaryKey()
		{
			return !string.IsNullOrEmpty(_nom);
		}

		/// <summary>
		/// Only declaration items are created, under the site's declaration record, which is built
		/// first when the site has none; other variables return nothing.
		/// </summary>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			IEtablissement etablissement = parent as IEtablissement;
			if (_estRubriqueDADSU)
			{
				IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;
				if (etablissementDADSU == null)
				{
					etablissementDADSU = MainManager.DeclarationDADSUManager.CreateEtablissementDADSU();
					etablissementDADSU.IdEtablissement = etablissement.InstanceId;
				}
				IEtablissementDADSURubrique etablissementDADSURubrique = MainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
				etablissementDADSURubrique.IdEtablissementDADSU = etablissementDADSU.InstanceId;
				etablissementDADSURubrique.Numero = _nom;
				etablissementDADSURubrique.DateFinValidite = _dateFinValidite;
				return etablissementDADSURubrique;
			}
			return null;
		}

		/// <summary>
		/// Lookup key is item number and end of validity, so both have to match what creation
		/// stored.
		/// </summary>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			IEtablissement etablissement = parent as IEtablissement;
			if (etablissement != null)
			{
				if (_estRubriqueDADSU)
				{
					IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;
					if (etablissementDADSU != null)
						return etablissementDADSU.GetFromEtablissementDADSURubriques(_nom, _dateFinValidite);
				}
			}
			return null;
		}

		/// <summary>
		/// Only declaration items get a value; the setter keeps the current value as its fallback.
		/// </summary>
		protected override void RemplitPaieObject()
		{
			if (_estRubriqueDADSU)
			{
				IEtablissementDADSURubrique etablissementDADSURubrique = (IEtablissementDADSURubrique)Transactable;
				etablissementDADSURubrique.Valeur = SetString("Valeur", etablissementDADSURubrique.Valeur);
			}
		}
	}
}
