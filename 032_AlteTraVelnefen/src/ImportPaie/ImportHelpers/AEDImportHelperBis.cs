using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	/// <summary>
	/// Helper de l'import d'un AED
	/// </summary>
	internal partial class AEDImportHelperBis : DonneeImportHelperBis
	{
		private ISalarieContratTravailDSN _contratTravail;
		private ISalarieFinContratDSN _finContrat;

		/// <summary>
		/// Date de debut
		/// </summary>
		private UbiDate _dateDebut
		{
			get { return FindValueAsDate("DateDebut"); }
		}

		/// <summary>
		/// Date de sortie
		/// </summary>
		private UbiDate _dateSortie
		{
			get { return FindValueAsDate("DateSortie"); }
		}

		/// <summary>
		/// Code du salarié
		/// </summary>
		private string _codeSalarie
		{
			get { return FindValueAsString("CodeSalarie"); }
		}

		/// <summary>
		/// Indique s'il faut générer le signalement DSN
		/// </summary>
		private bool _genererSignalementDSN
		{
			get
			{
				bool? genererSignalementDSN = FindValueAsBool("DSN");
				return genererSignalementDSN != null && genererSignalementDSN.Value;
			}
		}

		/// <summary>
		/// Id du contrat de travail.
		/// </summary>
		private string _idContratTravail
		{
			get { return FindValueAsString("IdContratTravail"); }
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="elementsParent">helper parent</param>
		/// <param name="mainManager">manager principal</param>
		public AEDImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{
		}

		/// <summary>
		/// Vérifie la clé primaire
		/// </summary>
		/// <returns>true si la clé est valide</returns>
		protected override bool VerifiePrimaryKey()
		{
			// Without a known employee code the row is rejected, whichever kind of import it is.
			if (ImportHelper.GetPKSalarie(_codeSalarie, MainManager) == null)
			{
				return false;
			}

			if (_idContratTravail != null)
			{
				// Recherche du contrat de travail par son id
				_contratTravail = PaieQueriesHelper.GetSalarieContratTravailDSN(_idContratTravail, MainManager, true);
			}

			if (_genererSignalementDSN)
			{
				// For a reporting signal only the contract matters. Dates are not required.
				return _contratTravail != null;
			}

			// For a certificate, both dates and the employee code are required.
			return _dateDebut != null && _dateSortie != null && !String.IsNullOrEmpty(_codeSalarie);
		}


		/// <summary>
		/// Créé l'objet paie dans la session
		/// </summary>
		/// <returns>objet créé</returns>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			// The end-of-contract object is prepared whenever a contract is known, even when a
			// certificate is the requested output.
			if (_finContrat == null && _contratTravail != null)
			{
				//Création du signalement de fin de contrat.
				_finContrat = MainManager.DeclarationDSNManager.CreateSalarieFinContratDSN();
				_finContrat.IdSalarieContratTravailDSN = _contratTravail.InstanceId;
				// The cast throws if the employee has no declaration key.
				_finContrat.IdSalarieDadsu = (Guid)ImportHelper.GetPKSalarieDADSU(_codeSalarie, MainManager);

				//informations DSN
				_finContrat.FinContratUnique = SetBool("FCTU", _finContrat.FinContratUnique);
				_finContrat.AncienNumeroContratFCTU = SetString("FCTUAncienNumContrat", _finContrat.AncienNumeroContratFCTU);
				_finContrat.AncienSiretEtabFCTU = SetString("FCTUAncienSiretEtab", _finContrat.AncienSiretEtabFCTU);

				UbiDate dateFCTU;
				if (SetValueAsDate("DateFCTU", false, out dateFCTU))
				{
					_finContrat.DateMoisPrincipalDSN = dateFCTU;
				}
			}

			// In signal mode this returns the end-of-contract object, or null when no contract was
			// found.
			if (_genererSignalementDSN)
			{
				return _finContrat;
			}

			IDADSU dadsu = MainManager.DeclarationDADSUManager.CreateDADSU();
			dadsu.IdSalarie = ImportHelper.GetPKSalarie(_codeSalarie, MainManager).Value;
			dadsu.DateDebut = _dateDebut;
			dadsu.DateFin = _dateSortie;
			dadsu.TypeDeclaration = TypeDeclarationDADSU.ImportAutoAED;
			dadsu.Message = MessageDADSU.AttestationEmploi;

			// The norm is patched before numbering, in this order.
			DADSUPaieHelper.PatchNormeAED(dadsu, MainManager);

			DADSUPaie_Old.SetNumeroOrdreSuivant(MainManager, dadsu);

			return dadsu;
		}


		/// <summary>
		/// Trouve l'objet paie dans la session
		/// </summary>
		/// <returns>objet trouvé</returns>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			if (_contratTravail != null)
			{
				// Recherche de la finContrat par le contrat de travail
				_finContrat = PaieQueriesHelper.GetSalarieFinContratDSNByContratTravail(_contratTravail.InstanceId, MainManager, true);
			}

			if (_genererSignalementDSN)
			{
				return _finContrat;
			}

			Guid salarieDADSUId = (Guid)ImportHelper.GetPKSalarie(_codeSalarie, MainManager);
			foreach (IDADSU dadsu in MainManager.DeclarationDADSUManager.GetAllDADSUs())
			{
				// A certificate matches on message, type, employee and both dates. Dates are
				// compared by reference equality.
				if (dadsu.Message == MessageDADSU.AttestationEmploi && dadsu.DateFin == _dateSortie
					&& dadsu.DateDebut == _dateDebut
					&& dadsu.TypeDeclaration == TypeDeclarationDADSU.ImportAutoAED
					&& dadsu.IdSalarie == salarieDADSUId)
				{
					return dadsu;
				}
			}
			return null;
		}


		/// <summary>
		/// Remplit les propriétés de l'objet paie
		/// </summary>
		protected override void RemplitPaieObject()
		{
			if (_finContrat != null && _contratTravail != null)
			{
				//informations DSN
				_finContrat.AncienNumeroContratFCTU = SetString("FCTUAncienNumContrat", _finContrat.AncienNumeroContratFCTU);
				_finContrat.AncienSiretEtabFCTU = SetString("FCTUAncienSiretEtab", _finContrat.AncienSiretEtabFCTU);
				_finContrat.FinContratUnique = SetBool("FCTU", _finContrat.FinContratUnique);

				UbiDate dateFCTU;
				// When the date field is absent or invalid, any earlier main month is cleared,
				// unlike the create step, which leaves it unchanged.
				if (SetValueAsDate("DateFCTU", false, out dateFCTU))
				{
					_finContrat.DateMoisPrincipalDSN = dateFCTU;
				}
				else
				{
					_finContrat.DateMoisPrincipalDSN = null;
				}

				if (_genererSignalementDSN)
				{
					// The signal is generated only after all DSN fields are filled, so it uses the
					// imported values.
					DSNCreationHelper.CreeSignalementFinContratAuto(_finContrat, _contratTravail, MainManager);
				}
			}
		}
	}
}
