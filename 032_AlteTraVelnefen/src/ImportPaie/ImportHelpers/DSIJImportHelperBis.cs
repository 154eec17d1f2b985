/*
 * Maps one import row onto a DSIJ declaration for an employee. The row is keyed on the employee
 * code, the start date, the stoppage type and the action. The overrides look up an existing
 * declaration or create one, then fill in its end date and stoppage details. A declaration that is
 * already emitted is never edited in place.
 */
using System;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	internal class DSIJImportHelperBis : DonneeImportHelperBis
	{
		private string _codeSalarie { get { return FindValueAsString("CodeSalarie"); } }
		private UbiDate _dateDebut
		{
			get
			{
				UbiDate d = FindValueAsDate("DateDebut");
				// With no imported start date, the start becomes the day after the last worked
				// day, so a last worked day on the 10th gives a start on the 11th.
				if (d == null && this._dernierJourTravaille != null)
					d = this._dernierJourTravaille.AddDays(1);
				return d;
			}
		}
		private UbiDate _dernierJourTravaille { get { return FindValueAsDate("DernierJourTravaille"); } }
		private UbiDate _dateFin { get { return FindValueAsDate("DateFin"); } }
		private UbiDate _dateInitiale { get { return FindValueAsDate("DateArretInitial"); } }
		/// <summary>
		/// Reads Value with no null check, so it relies on VerifiePrimaryKey having confirmed that
		/// TypeArret is present.
		/// </summary>
		private TypeArretDSIJ _typeArret { get { return (TypeArretDSIJ)FindValueAsEnum("TypeArret").Value; } }
		/// <summary>
		/// When the row gives no action, the declaration counts as a creation.
		/// </summary>
		private TypeActionDSIJ _typeAction { get { return (TypeActionDSIJ)FindValueAsEnum("TypeAction", (short)TypeActionDSIJ.Creation); } }

		public DSIJImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager) { }

		/// <summary>
		/// A row is importable only when the employee code resolves, a start date, imported or
		/// derived, exists and a stoppage type is given.
		/// </summary>
		protected override bool VerifiePrimaryKey() { return ImportHelper.GetPKSalarie(this._codeSalarie, MainManager) != null && this._dateDebut != null && FindValueAsEnum("TypeArret").HasValue; }

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			IDSIJ dsij = MainManager.DeclarationDSIJManager.CreateDSIJ();
			dsij.IdSalarie = ImportHelper.GetPKSalarie(this._codeSalarie, MainManager).Value;
			dsij.DateDebut = this._dateDebut;
			dsij.TypeArret = this._typeArret;
			dsij.Action = this._typeAction;
			return dsij;
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			Guid? idSalarie = ImportHelper.GetPKSalarie(this._codeSalarie, MainManager);
			if (idSalarie != null)
			{
				IDSIJ dsij = MainManager.DeclarationDSIJManager.GetDSIJBySK(idSalarie.Value, this._typeArret, this._dateDebut, this._typeAction, 0);
				// If nothing matches on the start date, the lookup is retried with the initial
				// stoppage date.
				if (dsij == null) dsij = MainManager.DeclarationDSIJManager.GetDSIJBySK(idSalarie.Value, this._typeArret, this._dateInitiale, this._typeAction, 0);
				// An emitted declaration whose imported end date differs is duplicated as a
				// modification, and the copy is returned.
				if (dsij != null && dsij.Statut == StatutDSIJ.Emis && this._dateFin != dsij.DateFin)
					return MainManager.DeclarationDSIJManager.DupliquerDSIJ(dsij.InstanceId, TypeActionDSIJ.Modification);
				else return dsij;
			}
			return null;
		}

		protected override void RemplitPaieObject()
		{
			IDSIJ dsij = (IDSIJ)this.Transactable;
			// Emitted declarations are left as they are.
			if (dsij.Statut == StatutDSIJ.Emis)
				return;
			dsij.DateFin = this._dateFin;
			IDSIJArret arret = dsij.DSIJArret;
			// Creates the stoppage record, linked by the declaration's InstanceId, when none
			// exists yet.
			if (arret == null)
			{
				arret = MainManager.DeclarationDSIJManager.CreateDSIJArret();
				arret.IdDSIJ = dsij.InstanceId;
			}
			arret.DernierJourTravail = this.SetDate("DernierJourTravaille", arret.DernierJourTravail);
			if (FindValueAsBool("RepriseTempsPartiel") && dsij.TypeFormulaire != TypeFormulaireDSIJ.ArretDT && !dsij.RepriseTempsPartiel)
				arret.TypeRepriseActivite = dsij.Initiale ? "MMI" : "MME";
		}
	}
}
