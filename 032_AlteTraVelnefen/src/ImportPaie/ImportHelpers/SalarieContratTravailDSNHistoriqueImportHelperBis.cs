/*
 * Imports one dated old value of a DSN employment contract property and keeps the contract's
 * property history up to date. Each instance reads a property name, an old value and change or end
 * dates from its import element. TrouvePaieObject passes these to the parent contract's
 * MiseAJourHistorique. The static Purge runs after all history elements of a contract are
 * transferred, and deletes the period's history rows that no helper returned.
 */
using System;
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
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using AlteTra.Model.Outils;
using System.Configuration.Provider;

using static AlteTra.Velnefen.ImportPaie.ImportHelpers.SalarieHistoriqueImportHelperBis;
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	internal class SalarieContratTravailDSNHistoriqueImportHelperBis : DonneeImportHelperBis
	{
		#region Helpers

		private string _nomLu
		{
			get
			{
				return (FindValueAsString("Nom"));
			}
		}

		private string _nomPaie
		{
			get
			{
				return _nomLu;
			}
		}

		private bool GetValeurPaie(ISalarieContratTravailDSN salarieContratTravailDSN, out object valeurPaie)
		{
            // Reads the old value as a string, with null as the fallback given to SetString, and
            // returns true in every case, so TrouvePaieObject never stops at this check.
            string lValeur = SetString(TagAncienneValeur, null);
            valeurPaie = lValeur;
            return true;
		}

		private UbiDate _dateChangement
		{
			get
			{
				return (FindValueAsDate(TagDateChangement));
			}
		}

		/// <summary>
		/// Uses the explicit end-of-validity date when there is one. Otherwise it uses the day
		/// before the change date, so a change on the first of a month closes the previous value on
		/// the last day of the month before. It is null when neither date is present.
		/// </summary>
		private UbiDate _dateFinValidite
		{
			get
			{
                UbiDate lDateFinValidite = FindValueAsDate(TagDateFinValidite);
                if (lDateFinValidite != null) return lDateFinValidite;
                if (_dateChangement == null) return null;
                return _dateChangement.AddDays(-1);
			}
		}

		#endregion

		#region Constructeurs

		public SalarieContratTravailDSNHistoriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            :base(elementsParent, mainManager)
		{
		}

		#endregion

		#region DonneeImportHelper

		protected override bool VerifiePrimaryKey()
		{
			// A history row needs both a property name and an end date, the end date being derived
			// as in _dateFinValidite.
			return !String.IsNullOrEmpty(_nomLu) && _dateFinValidite!=null;
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
            // pas de création d'éléments fils
            return null;
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			SalarieContratTravailDSNObject lSalarieContratTravailDSN = parent as SalarieContratTravailDSNObject;
			object lValeurPaie;
			if (!GetValeurPaie(lSalarieContratTravailDSN, out lValeurPaie)) return null;
			
			string lNomPropriete = _nomPaie;
            // EstHistorique returns a property only when that property is tracked in history; for
            // any other name the helper returns null.
            UbiProperty lProperty = lSalarieContratTravailDSN.EstHistorique(lNomPropriete);
			IHistorique lHistorique = null;
            if (lProperty!=null)
            {
                lHistorique = lSalarieContratTravailDSN.MiseAJourHistorique(lProperty, lValeurPaie, _dateFinValidite);
            }
            return lHistorique;
		}

		protected override void RemplitPaieObject()
		{
            ISalarieContratTravailDSNHistorique lAncienneValeur = (ISalarieContratTravailDSNHistorique)Transactable;
            // A missing old contract number is replaced by a non-null variant built from an empty
            // string; other properties keep what MiseAJourHistorique set.
            if (lAncienneValeur.NomPropriete == CstSalarieContratTravailDSN.NumeroContrat && lAncienneValeur.Valeur.Value == null)
            {
                lAncienneValeur.Valeur = new UbiVariant(MainManager, 4L, string.Empty);
            }
        }

		#endregion

		#region Purge

		internal static void Purge(UbiDate debut, UbiDate fin, ISalarieContratTravailDSN salarieContratTravailDSN, List<ISalarieContratTravailDSNHistorique> historiquesSalariesContratTravailDSNTraites)
		{
			// Rows with no end date are never deleted. Rows ending inside the inclusive debut–fin
			// range are deleted unless their InstanceId matches a row handled in this import.
			foreach (ISalarieContratTravailDSNHistorique historiqueSalarieContratTravailDSN in salarieContratTravailDSN.SalarieContratTravailDSNHistoriques)
			{
				if (historiqueSalarieContratTravailDSN.DateFinValidite != null)
				{
					if ((historiqueSalarieContratTravailDSN.DateFinValidite >= debut) && (historiqueSalarieContratTravailDSN.DateFinValidite <= fin))
					{
						if (!historiquesSalariesContratTravailDSNTraites.Exists(delegate(ISalarieContratTravailDSNHistorique item) { return item.InstanceId == historiqueSalarieContratTravailDSN.InstanceId; })) historiqueSalarieContratTravailDSN.Delete(); 
					}
				}
			}
		}
		#endregion
	}
}
