/*
 * Imports an employee's DADSU change of situation and purges automatic changes the import did not
 * handle. A change is identified by its date together with a DADSU or MSA reason. Lookup doubles
 * as creation: TrouvePaieObject returns an existing match or a freshly created record,
 * CreatePaieObject returns null and RemplitPaieObject does nothing, so imported values are written
 * only when a record is created.
 */
using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers;

internal partial class SalarieChangementSituationImportHelperBis : DonneeImportHelperBis
{
	private UbiDate _dateChangement => FindValueAsDate("DateChangement");

	private string? _motifDADSU => FindValueAsString("MotifDADSU");

	private string? _motifMSA => FindValueAsString("MotifMSA");

	private bool? _avecInterruption => FindValueAsNullableBool("AvecInterruption");

	public SalarieChangementSituationImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
		: base(elementsParent, mainManager)
	{
	}

	/// <summary>
	/// Needs a date and at least one non-empty reason.
	/// </summary>
	protected override bool VerifiePrimaryKey()
	{
		if (_dateChangement != null && (!string.IsNullOrEmpty(_motifDADSU) || !string.IsNullOrEmpty(_motifMSA)))
		{
			return true;
		}
		return false;
	}

	protected override IPaieTransactable? CreatePaieObject(IPaieTransactable parent)
	{
		return null;
	}

	protected override IPaieTransactable? TrouvePaieObject(IPaieTransactable parent)
	{
		ISalarie salarie = (ISalarie)parent;
		ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
		if (salarieDADSU == null)
		{
			salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
			salarieDADSU.IdSalarie = salarie.InstanceId;
		}
		// A missing DADSU reason is passed as an empty string, while the MSA reason is passed as
		// is. An existing match keeps its stored AvecInterruption; only a new record takes the
		// imported value.
		ISalarieChangementSituationDADSU salarieChangementSituationDADSU = salarieDADSU.GetFromSalarieChangementsSituationsDADSU(_dateChangement, _motifDADSU ?? string.Empty, _motifMSA);
		if (salarieChangementSituationDADSU == null)
		{
			salarieChangementSituationDADSU = MainManager.DeclarationDADSUManager.CreateSalarieChangementSituationDADSU();
			salarieChangementSituationDADSU.IdSalarieDADSU = salarieDADSU.InstanceId;
			salarieChangementSituationDADSU.DateChangement = _dateChangement;
			salarieChangementSituationDADSU.Motif = _motifDADSU;
			salarieChangementSituationDADSU.MotifMSA = _motifMSA;
			salarieChangementSituationDADSU.AvecInterruption = _avecInterruption;
			salarieChangementSituationDADSU.Exclu = false;
		}
		return salarieChangementSituationDADSU;
	}

	protected override void RemplitPaieObject()
	{
	}

	/// <summary>
	/// Deletes each non-manual change dated within debut..fin inclusive that is not in
	/// changementsTraites; undated changes and those outside the period are kept.
	/// </summary>
	internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie, List<ISalarieChangementSituationDADSU> changementsTraites)
	{
		foreach (ISalarieChangementSituationDADSU changementDADSU in salarie.SalarieDADSU.SalarieChangementsSituationsDADSU)
		{
			if (changementDADSU.DateChangement != null && changementDADSU.Origine != OrigineObjet.Manuel && changementDADSU.DateChangement >= debut && changementDADSU.DateChangement <= fin && !changementsTraites.Exists((ISalarieChangementSituationDADSU item) => item.InstanceId == changementDADSU.InstanceId))
			{
				changementDADSU.Delete();
			}
		}
	}
}
