/*
 * Imports a DSN work-stoppage record for one employee from keyed import values and removes stale
 * imported ones. The overrides supply the key check, the mandatory property list, lookup of an
 * existing record, creation of a new one and the copying of imported values onto it. Lookup,
 * creation and filling all read the same keyed values through the properties below. The static
 * Purge works on its own from an employee's DADSU data and the list of records already handled in
 * the import, and either deletes automatic records in the period or flags them Exclu.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers;

internal class SalarieArretTravailImportHelperBis : DonneeImportHelperBis
{
	/// <summary>
	/// Employee code for this import; TrouvePaieObject compares it with the owner of a record found
	/// by IdArretTravail.
	/// </summary>
	private string _matriculeSalarieEnCours;

	private List<string> _proprietesObligatoires;

	/// <summary>
	/// Expression-bodied, so each access calls FindValueAsString again and nothing is cached
	/// between the lookup, creation and filling steps.
	/// </summary>
	private string? _idArretTravail => FindValueAsString("IdArretTravail");

	private string? _codeUniqueArretTravail => FindValueAsString("CodeUniqueArretTravail");

	private string? _idArretTravailProlonge => FindValueAsString("IdArretTravailProlonge");

	public SalarieArretTravailImportHelperBis(ElementsImport elementsParent, string matriculeSalarie, IPaieMainManager mainManager)
		: base(elementsParent, mainManager)
	{
		_matriculeSalarieEnCours = matriculeSalarie;
	}

	protected override bool VerifiePrimaryKey()
	{
		return _idArretTravail != null;
	}

	protected override List<string>? ProprietesObligatoires
	{
		get
		{
			// Built on first access and reused afterwards; both names are keys that
			// RemplitPaieObject also reads.
			if (_proprietesObligatoires == null)
			{
				_proprietesObligatoires = new List<string>();
				_proprietesObligatoires.Add("DateFinPrevisionnelle");
				_proprietesObligatoires.Add("DernierJourTravaille");
			}
			return _proprietesObligatoires;
		}
	}

	protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
	{
		// The cast requires the parent to be an employee; when it has no DADSU record yet, one is
		// created and tied to it by IdSalarie so the new stoppage can take its InstanceId.
		ISalarieDADSU salarieDADSU = ((ISalarie)parent).SalarieDADSU;
		if (salarieDADSU == null)
		{
			salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
			salarieDADSU.IdSalarie = parent.InstanceId;
		}
		ISalarieArretTravailDSN objet = MainManager.DeclarationDSNManager.CreateSalarieArretTravailDSN();
		objet.IdSalarieDadsu = salarieDADSU.InstanceId;
		objet.IdUniqueArretTravail = GetIdUniqueArretTravail();
		objet.IDArretTravail = _idArretTravail;
		return objet;
	}

	/// <summary>
	/// Accepts only the braced "B" layout of a GUID (hex groups with hyphens inside braces); an
	/// empty value, a missing value or any other layout gives null rather than an error.
	/// </summary>
	private System.Guid? GetIdUniqueArretTravail()
	{
		if (!string.IsNullOrEmpty(_codeUniqueArretTravail) && Guid.TryParseExact(_codeUniqueArretTravail, "B", out Guid resultatGuid))
		{
			return resultatGuid;
		}
		return null;
	}

	protected override IPaieTransactable? TrouvePaieObject(IPaieTransactable parent)
	{
		IPaieTransactable? paieObj = null;
		// Lookup order: first by the unique GUID when it parses, then by IdArretTravail.
		if (!string.IsNullOrEmpty(_codeUniqueArretTravail))
		{
			Guid? guidIdUniqueArretTravail = GetIdUniqueArretTravail();
			if (guidIdUniqueArretTravail.HasValue)
			{
				paieObj = PaieQueriesHelper.GetSalarieArretTravailDSNIdUnique(guidIdUniqueArretTravail.Value, MainManager, true);
			}
		}
		if (paieObj == null)
		{
			paieObj = PaieQueriesHelper.GetSalarieArretTravailDSN(_idArretTravail, MainManager, true);
			if (paieObj != null)
			{
				ISalarieArretTravailDSN salarieArretTravailDSN = paieObj as ISalarieArretTravailDSN;
				// When a unique code was supplied but found nothing, a record matched by
				// IdArretTravail that belongs to another employee code is dropped, so null is
				// returned instead of reusing another employee's stoppage.
				if (!string.IsNullOrEmpty(_codeUniqueArretTravail) && salarieArretTravailDSN != null && salarieArretTravailDSN.SalarieDADSU.CodeSalarie != _matriculeSalarieEnCours)
				{
					paieObj = null;
				}
			}
		}
		return paieObj;
	}

	protected override void RemplitPaieObject()
	{
		ISalarieArretTravailDSN salarieArretTravailDSN = (ISalarieArretTravailDSN)(object)Transactable;
		salarieArretTravailDSN.DateAccident = SetDate("DateAccident", salarieArretTravailDSN.DateAccident);
		salarieArretTravailDSN.DateDebut = SetDate("DateDebut", salarieArretTravailDSN.DateDebut);
		salarieArretTravailDSN.DateValidite = SetDate("DateValidite", salarieArretTravailDSN.DateValidite);
		salarieArretTravailDSN.DeclarerSurPeriodeArret = SetBool("DeclarerSurPeriodeArret", salarieArretTravailDSN.DeclarerSurPeriodeArret);
		salarieArretTravailDSN.MotifArret = (MotifArretTravailDSN)SetEnum("MotifArret", salarieArretTravailDSN.MotifArret);
		salarieArretTravailDSN.DernierJourTravaille = SetDate("DernierJourTravaille", salarieArretTravailDSN.DernierJourTravaille);
		salarieArretTravailDSN.DateFinPrevisionnelle = SetDate("DateFinPrevisionnelle", salarieArretTravailDSN.DateFinPrevisionnelle);
		salarieArretTravailDSN.DateReprise = SetDate("DateReprise", salarieArretTravailDSN.DateReprise);
		salarieArretTravailDSN.MotifReprise = SetString("MotifReprise", salarieArretTravailDSN.MotifReprise);
		// Only overwritten when the code parses, so an absent or malformed code keeps the GUID
		// already stored.
		Guid? idUniqueArretTravail = GetIdUniqueArretTravail();
		if (idUniqueArretTravail.HasValue)
		{
			salarieArretTravailDSN.IdUniqueArretTravail = idUniqueArretTravail;
		}
		// A missing or false Subrogation resets the flag and clears both subrogation dates; only
		// an explicit true keeps and updates them.
		bool? subrogation = FindValueAsNullableBool("Subrogation");
		if (subrogation.HasValue && subrogation.Value)
		{
			salarieArretTravailDSN.Subrogation = true;
			salarieArretTravailDSN.DateDebutSubrogation = SetDate("DateDebutSubrogation", salarieArretTravailDSN.DateDebutSubrogation);
			salarieArretTravailDSN.DateFinSubrogation = SetDate("DateFinSubrogation", salarieArretTravailDSN.DateFinSubrogation);
		}
		else
		{
			salarieArretTravailDSN.Subrogation = false;
			salarieArretTravailDSN.DateDebutSubrogation = null;
			salarieArretTravailDSN.DateFinSubrogation = null;
		}
		bool? repriseAnticipee = FindValueAsNullableBool("RepriseAnticipee");
		// Left unchanged when the value is absent, unlike Subrogation.
		if (repriseAnticipee.HasValue)
		{
			salarieArretTravailDSN.RepriseAnticipee = repriseAnticipee.Value;
		}
		// A prolongation is marked whenever a prolonged stoppage id is given; the link to the
		// previous record takes the first record with that IdArretTravail and stays as it was when
		// none is found.
		salarieArretTravailDSN.Prolongation = _idArretTravailProlonge != null;
		if (_idArretTravailProlonge != null)
		{
			UbiList<ISalarieArretTravailDSN> salarieArretTravailDSNs = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNs(CstSalarieArretTravailDSN.ScriptEgalIDArretTravail(_idArretTravailProlonge), null, null);
			if (salarieArretTravailDSNs != null && salarieArretTravailDSNs.Count > 0)
			{
				salarieArretTravailDSN.IdSalarieArretTravailDSNPrecedent = salarieArretTravailDSNs[0].InstanceId;
			}
		}
	}

	/// <summary>
	/// Walks every signalement of the employee and skips manual ones, those that are not stoppages
	/// and those already handled in this import. A stoppage is in scope when its start, planned end
	/// or validity date lies within debut..fin inclusive, or when it spans the whole period.
	/// </summary>
	internal static void Purge(UbiDate debut, UbiDate fin, ISalarieDADSU salarieDADSU, List<ISalarieArretTravailDSN> arretsTravailTraites)
	{
		foreach (ISalarieEvenementDSN salarieSignalementsDSN in salarieDADSU.SalarieSignalementsDSN)
		{
			if (salarieSignalementsDSN.Origine == OrigineObjet.Manuel)
			{
				continue;
			}
			ISalarieArretTravailDSN arretTravail = salarieSignalementsDSN as ISalarieArretTravailDSN;
			if (arretTravail == null || arretsTravailTraites.Exists((ISalarieArretTravailDSN item) => item.InstanceId == arretTravail.InstanceId))
			{
				continue;
			}
			bool aDesValeurs = false;
			if (!aDesValeurs && arretTravail.DateDebut != null && arretTravail.DateDebut >= debut && arretTravail.DateDebut <= fin)
			{
				aDesValeurs = true;
			}
			if (!aDesValeurs && arretTravail.DateFinPrevisionnelle != null && arretTravail.DateFinPrevisionnelle >= debut && arretTravail.DateFinPrevisionnelle <= fin)
			{
				aDesValeurs = true;
			}
			if (!aDesValeurs && arretTravail.DateValidite != null && arretTravail.DateValidite >= debut && arretTravail.DateValidite <= fin)
			{
				aDesValeurs = true;
			}
			if (!aDesValeurs)
			{
				// The end used for spanning is the later of DateValidite and DateFinPrevisionnelle
				// as ranked by CompareNullableProperty. Example: period 1–31 March, start 15
				// February, validity 5 April, planned end 10 April; no date falls inside, the end
				// is 10 April, so the stoppage spans March and is in scope.
				UbiDate finArret = arretTravail.DateValidite;
				if (PaieOutils.CompareNullableProperty(arretTravail.DateFinPrevisionnelle, arretTravail.DateValidite) > 0)
				{
					finArret = arretTravail.DateFinPrevisionnelle;
				}
				if (arretTravail.DateDebut != null && arretTravail.DateDebut <= debut && finArret != null && finArret >= fin)
				{
					aDesValeurs = true;
				}
			}
			if (!aDesValeurs)
			{
				continue;
			}
			// A declaration counts as sent when its status is Envoye or it has a send date. If
			// neither the DADSN nor the DADSNT declaration is sent, any existing ones are deleted
			// along with the stoppage; otherwise the stoppage is only flagged Exclu.
			IDSNArretTravail dnAT = PaieQueriesHelper.GetDSNArretTravail(NatureDSN.DADSN, arretTravail.InstanceId, arretTravail.MainManager, true);
			IDSNArretTravail dnatAT = PaieQueriesHelper.GetDSNArretTravail(NatureDSN.DADSNT, arretTravail.InstanceId, arretTravail.MainManager, true);
			if (dnAT == null || (dnAT.Statut != StatutDSN.Envoye && dnAT.DateEnvoi == null))
			{
				if (dnatAT == null || (dnatAT.Statut != StatutDSN.Envoye && dnatAT.DateEnvoi == null))
				{
					if (dnAT != null)
					{
						dnAT.Delete();
					}
					if (dnatAT != null)
					{
						dnatAT.Delete();
					}
					arretTravail.Delete();
					continue;
				}
			}
			arretTravail.Exclu = true;
		}
	}
}
