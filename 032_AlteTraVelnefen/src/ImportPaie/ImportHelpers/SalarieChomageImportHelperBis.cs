/*
 * Imports an employee's DSN unemployment-without-contract-break record, keyed by IdChomage, and
 * purges automatic ones the import did not handle. The overrides provide the key check, the
 * mandatory properties, lookup by IdChomage, creation under the employee's DADSU record and the
 * copying of five dates. Purge is static and works from the list of records handled in the import.
 */
using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers;

internal class SalarieChomageImportHelperBis : DonneeImportHelperBis
{
	private List<string> _proprietesObligatoires;

	private string? _idChomage => FindValueAsString("IdChomage");

	public SalarieChomageImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
		: base(elementsParent, mainManager)
	{
	}

	protected override bool VerifiePrimaryKey()
	{
		return _idChomage != null;
	}

	protected override List<string>? ProprietesObligatoires
	{
		get
		{
			// Built once on first access; the four names are among the keys RemplitPaieObject
			// reads, with DateFin the only one left optional.
			if (_proprietesObligatoires == null)
			{
				_proprietesObligatoires = new List<string>();
				_proprietesObligatoires.Add("DateDebut");
				_proprietesObligatoires.Add("DateReprisePrevue");
				_proprietesObligatoires.Add("DateValidite");
				_proprietesObligatoires.Add("DernierJourTravaille");
			}
			return _proprietesObligatoires;
		}
	}

	protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
	{
		// Creates and links a DADSU record when the employee has none, so the new record can take
		// its InstanceId.
		ISalarieDADSU salarieDADSU = ((ISalarie)parent).SalarieDADSU;
		if (salarieDADSU == null)
		{
			salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
			salarieDADSU.IdSalarie = parent.InstanceId;
		}
		ISalarieChomageSansRuptureDSN objet = MainManager.DeclarationDSNManager.CreateSalarieChomageSansRuptureDSN();
		objet.IdSalarieDadsu = salarieDADSU.InstanceId;
		objet.IDChomage = _idChomage;
		return objet;
	}

	protected override IPaieTransactable? TrouvePaieObject(IPaieTransactable parent)
	{
		return PaieQueriesHelper.GetSalarieChomageSansRuptureDSN(_idChomage, MainManager, true);
	}

	protected override void RemplitPaieObject()
	{
		ISalarieChomageSansRuptureDSN chomageDSN = (ISalarieChomageSansRuptureDSN)(object)Transactable;
		chomageDSN.DateValidite = SetDate("DateValidite", chomageDSN.DateValidite);
		chomageDSN.DateReprisePrevue = SetDate("DateReprisePrevue", chomageDSN.DateReprisePrevue);
		chomageDSN.DernierJourTravaille = SetDate("DernierJourTravaille", chomageDSN.DernierJourTravaille);
		chomageDSN.DateDebut = SetDate("DateDebut", chomageDSN.DateDebut);
		chomageDSN.DateFin = SetDate("DateFin", chomageDSN.DateFin);
	}

	/// <summary>
	/// Only DateValidite decides whether a record lies in debut..fin inclusive, and a record
	/// without it is never purged. A matching record that is neither manual nor already handled is
	/// deleted together with its DSN declaration when that declaration is not sent (status not
	/// Envoye and no send date); otherwise it is only flagged Exclu.
	/// </summary>
	internal static void Purge(UbiDate debut, UbiDate fin, ISalarieDADSU salarieDADSU, List<ISalarieChomageSansRuptureDSN> chomagesTraites)
	{
		foreach (ISalarieEvenementDSN salarieSignalementsDSN in salarieDADSU.SalarieSignalementsDSN)
		{
			if (salarieSignalementsDSN.Origine == OrigineObjet.Manuel)
			{
				continue;
			}
			ISalarieChomageSansRuptureDSN chomage = salarieSignalementsDSN as ISalarieChomageSansRuptureDSN;
			if (chomage != null && chomage.DateValidite != null && chomage.DateValidite >= debut && chomage.DateValidite <= fin && !chomagesTraites.Exists((ISalarieChomageSansRuptureDSN item) => item.InstanceId == chomage.InstanceId))
			{
				IDSNChomageSansRupture dnCSR = PaieQueriesHelper.GetDSNChomageSansRupture(chomage.InstanceId, chomage.MainManager, true);
				if (dnCSR == null || (dnCSR.Statut != StatutDSN.Envoye && dnCSR.DateEnvoi == null))
				{
					if (dnCSR != null)
					{
						dnCSR.Delete();
					}
					chomage.Delete();
				}
				else
				{
					chomage.Exclu = true;
				}
			}
		}
	}
}
