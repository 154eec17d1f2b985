/*
 * Imports one employment contract of an employee into a DSN contract record, then its dependent
 * data. While the import tree is walked, EstSousObjet sorts child elements into three queues
 * (history values, arduousness factors, workplace) and copies the parent's dates or year onto
 * them. TransfertSousObjets, which only sees what EstSousObjet has already queued, then runs a
 * child helper for each queued element with this contract as parent. After each kind of child, the
 * child Purge deletes unreturned rows within the period when _doPurge allows it. The static Purge
 * does the same for the contracts of a whole DADSU employee.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.DeclarationDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using AlteTra.Velnefen.Outils;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.ImportPaie;
using AlteTra.Velnefen.Salaries;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	internal class SalarieContratTravailImportHelperBis : DonneeImportHelperBis
	{
		/// <summary>
		/// Grandchild elements of a Historique element, each already carrying the change and end
		/// dates.
		/// </summary>
		private List<ElementsImport> _elementsHistorique;
		/// <summary>
		/// Grandchild elements of Penibilites, each tagged with ANNEE_PENIBILITE; their own
		/// children are the individual factors.
		/// </summary>
		private List<ElementsImport> _elementsPenibilite;
		/// <summary>
		/// Whole LieuTravail elements; only the first one is imported.
		/// </summary>
		private List<ElementsImport> _elementsLieuTravail;
		private UbiDate _debutPeriode;
		private UbiDate _finPeriode;
		/// <summary>
		/// May be null at construction. CreatePaieObject then creates one for the parent employee
		/// and keeps it here, and TrouvePaieObject skips its ownership check while it is null.
		/// </summary>
		private ISalarieDADSU _salarieDADSU;
		/// <summary>
		/// Passed on unchanged to the workplace helper.
		/// </summary>
		private int _indiceContrat;
		private List<string> _proprietesObligatoires;

		#region Helpers

		private string _idContratTravail
		{
			get
			{
				return (FindValueAsString("IdContratTravail"));
			}
		}
		#endregion

		#region Constructeurs

		public SalarieContratTravailImportHelperBis(UbiDate debutPeriode, UbiDate finPeriode, int indiceContrat, ISalarieDADSU salarieDADSU, ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{
			_elementsHistorique = new List<ElementsImport>();
			_elementsPenibilite = new List<ElementsImport>();
            _elementsLieuTravail = new List<ElementsImport>();
			_debutPeriode = debutPeriode ;
			_finPeriode = finPeriode;
			_salarieDADSU = salarieDADSU;
            _indiceContrat = indiceContrat;

		}

		#endregion

		#region Purge
        private bool _doPurge
        {
            get
            {
                // Purging needs both period bounds and is skipped for the Suite and Suppression
                // actions, so those actions never delete rows that are absent from the import.
                if (_debutPeriode == null) return false;
                if (_finPeriode == null) return false;
                if (Action == ActionImportEnum.Suite || Action == ActionImportEnum.Suppression) return false;
                return true;
            }
        }
		#endregion

		#region DonneeImportHelper

		protected override bool VerifiePrimaryKey()
		{
			// The contract is identified only by IdContratTravail; an empty but non-null id still
			// passes.
			return (_idContratTravail != null);
		}

		protected override List<string> ProprietesObligatoires
		{
			get
			{
				// Built once on first read and reused for every later read.
				if (_proprietesObligatoires == null)
				{
					_proprietesObligatoires = new List<string>();
					_proprietesObligatoires.Add("DateDebut");
					_proprietesObligatoires.Add("DateEmbauche");
				}
				return _proprietesObligatoires;
			}
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ISalarieContratTravailDSN lSalarieContratTravailDSN;
            // The parent must be an ISalarie here. The created DADSU record is kept in the field
            // so that later calls reuse it.
            if (_salarieDADSU == null)
            {
                ISalarie lSalarie = parent as ISalarie;
                _salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
                _salarieDADSU.IdSalarie = lSalarie.InstanceId;
            }
            lSalarieContratTravailDSN = MainManager.DeclarationDSNManager.CreateSalarieContratTravailDSN();
            lSalarieContratTravailDSN.IdSalarieDADSU = _salarieDADSU.InstanceId;
            lSalarieContratTravailDSN.IDContratTravail = _idContratTravail;
            return lSalarieContratTravailDSN;
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
            // A contract found by its id but attached to another DADSU employee is not reused. It
            // is deleted together with its end-of-contract record when
            // SuppressionContratTravailInterdite allows it, and null is returned in both cases.
            ISalarieContratTravailDSN lSalarieContratTravailDSN = PaieQueriesHelper.GetSalarieContratTravailDSN(_idContratTravail, MainManager, true);
            if (lSalarieContratTravailDSN!=null && _salarieDADSU != null && lSalarieContratTravailDSN.IdSalarieDADSU != _salarieDADSU.InstanceId)
            {
                if (!(MainManager.DeclarationDSNManager as AlteTra.Velnefen.DeclarationDSN.DeclarationDSNManagerObject).SuppressionContratTravailInterdite(lSalarieContratTravailDSN,true))
                {
                    // The end-of-contract record is deleted before the contract it refers to.
                    ISalarieFinContratDSN lSalarieFinContratDSN = PaieQueriesHelper.GetSalarieFinContratDSNByContratTravail(lSalarieContratTravailDSN.InstanceId, MainManager, true);
                    if (lSalarieFinContratDSN != null) lSalarieFinContratDSN.Delete();
                    lSalarieContratTravailDSN.Delete();
                    lSalarieContratTravailDSN = null;
                }
                else lSalarieContratTravailDSN = null;
            }
            return lSalarieContratTravailDSN;
		}

		protected override void RemplitPaieObject()
		{
            // Each setter below is given the field's current value as its fallback argument.
            ISalarieContratTravailDSN lSalarieContratTravailDSN = (ISalarieContratTravailDSN)Transactable;

			// Propriétés (AC) Auto Contenu
            lSalarieContratTravailDSN.DateDebut = SetDate("DateDebut", lSalarieContratTravailDSN.DateDebut);
            lSalarieContratTravailDSN.DateFinPrevisionnelle = SetDate("DateFinPrevisionnelle", lSalarieContratTravailDSN.DateFinPrevisionnelle);
            lSalarieContratTravailDSN.DateRupture = SetDate("DateRupture", lSalarieContratTravailDSN.DateRupture);
			// Propriétés (NAC) Non Auto Contenu
            lSalarieContratTravailDSN.MotifRupture = SetString("MotifRupture", lSalarieContratTravailDSN.MotifRupture);
            string lMotifRuptureDSN = null;
            // MotifRuptureDSN is written only when SetValueAsString returns true. A null value
            // read at that point is stored as an empty string rather than null.
            if (SetValueAsString("MotifRuptureDSN", out lMotifRuptureDSN)) lSalarieContratTravailDSN.MotifRuptureDSN = (lMotifRuptureDSN!=null) ? lMotifRuptureDSN : string.Empty; 
            lSalarieContratTravailDSN.DernierJourTravaille = SetDate("DernierJourTravaille", lSalarieContratTravailDSN.DernierJourTravaille);
            lSalarieContratTravailDSN.DateEmbauche = SetDate("DateEmbauche", lSalarieContratTravailDSN.DateEmbauche);
            lSalarieContratTravailDSN.NumeroContrat = SetString("NumeroContrat", lSalarieContratTravailDSN.NumeroContrat);
            lSalarieContratTravailDSN.CddDerog = SetString("CddDerog", lSalarieContratTravailDSN.CddDerog);
            lSalarieContratTravailDSN.MaintienAffiliation = SetString("MaintienAffiliation", lSalarieContratTravailDSN.MaintienAffiliation);
            lSalarieContratTravailDSN.RefusCDI = SetBool("RefusCDI", lSalarieContratTravailDSN.RefusCDI);
		}

		protected override void TransfertSousObjets()
		{
			ISalarieContratTravailDSN lSalarieContratTravailDSN = (ISalarieContratTravailDSN)Transactable;
            // Collects the history rows returned by the child helpers, so that Purge keeps them.
            List<ISalarieContratTravailDSNHistorique> historiquesSalariesContratTravailDSNTraites = new List<ISalarieContratTravailDSNHistorique>();
			foreach (ElementsImport lElementsHistorique in _elementsHistorique)
			{
				SalarieContratTravailDSNHistoriqueImportHelperBis lSalarieContratTravailDSNHistoriqueImportHelper = new SalarieContratTravailDSNHistoriqueImportHelperBis(lElementsHistorique, MainManager);
                // The child's parent is this contract, which the history helper's TrouvePaieObject
                // casts to SalarieContratTravailDSNObject.
                lSalarieContratTravailDSNHistoriqueImportHelper.TransfertPaie(Transactable);
                if (lSalarieContratTravailDSNHistoriqueImportHelper.Transactable != null)
                {
                    ISalarieContratTravailDSNHistorique lhistoriqueSalarieContratTravailDSN = lSalarieContratTravailDSNHistoriqueImportHelper.Transactable as ISalarieContratTravailDSNHistorique;
                    if (lhistoriqueSalarieContratTravailDSN != null) historiquesSalariesContratTravailDSNTraites.Add(lhistoriqueSalarieContratTravailDSN);
                }
			}
            if (_doPurge) SalarieContratTravailDSNHistoriqueImportHelperBis.Purge(_debutPeriode, _finPeriode, lSalarieContratTravailDSN, historiquesSalariesContratTravailDSNTraites);
            historiquesSalariesContratTravailDSNTraites.Clear();

            List<ISalarieContratTravailDSNPenibilite> penibilitesSalariesContratTravailDSNTraites = new List<ISalarieContratTravailDSNPenibilite>();
            foreach (ElementsImport elt in _elementsPenibilite)
            {
                string lAnneePenibilite = null;
                // An element that lacks ANNEE_PENIBILITE, or whose year is not numeric, is skipped
                // together with all its factors.
                if (elt.Valeurs.TryGetValue("ANNEE_PENIBILITE", out lAnneePenibilite))
                {
                    int annee = 0;
                    if (int.TryParse(lAnneePenibilite, out annee))
                    {
                            // Year N becomes 31 December of year N. The factor Purge uses only the
                            // year part of this date.
                            UbiDate debutPenibilite = new UbiDate(annee, 12, 31);

                        // Each child of the tagged element is one factor, transferred with the
                        // same year.
                        foreach (ElementsImport lElementsPenibilite in elt.Elements)
                        {
                            SalarieContratTravailDSNPenibiliteImportHelperBis lSalarieContratTravailDSNPenibiliteImportHelper = new SalarieContratTravailDSNPenibiliteImportHelperBis(lElementsPenibilite, debutPenibilite, lSalarieContratTravailDSN, MainManager);
                            lSalarieContratTravailDSNPenibiliteImportHelper.TransfertPaie(Transactable);
                            if (lSalarieContratTravailDSNPenibiliteImportHelper.Transactable != null)
                            {
                                ISalarieContratTravailDSNPenibilite lpenibiliteSalarieContratTravailDSN = lSalarieContratTravailDSNPenibiliteImportHelper.Transactable as ISalarieContratTravailDSNPenibilite;
                                if (lpenibiliteSalarieContratTravailDSN != null) penibilitesSalariesContratTravailDSNTraites.Add(lpenibiliteSalarieContratTravailDSN);
                            }
                        }
                    }
                }
            }

            // The factor purge runs after every year has been transferred, so a factor returned
            // for any year is kept.
            if (_doPurge) SalarieContratTravailDSNPenibiliteImportHelperBis.Purge(_debutPeriode, _finPeriode, lSalarieContratTravailDSN, penibilitesSalariesContratTravailDSNTraites);
            penibilitesSalariesContratTravailDSNTraites.Clear();

            if (_elementsLieuTravail.Count > 0)
            {
                // Only the first queued workplace element is imported; any further LieuTravail
                // elements are ignored.
                SalarieContratTravailDSNLieuTravailImportHelperBis lSalarieContratTravailDSNLieuTravailImportHelper = new SalarieContratTravailDSNLieuTravailImportHelperBis(_elementsLieuTravail[0], MainManager,_indiceContrat);
                lSalarieContratTravailDSNLieuTravailImportHelper.TransfertPaie(Transactable);
            }

        }

		protected override bool EstSousObjet(ElementsImport elements)
		{
            // Returning true marks the element as handled here; any other name returns false.
            if (elements.Name == "Historique")
            {
                string dateChangement = null;
                elements.Valeurs.TryGetValue("DATECHANGEMENT", out dateChangement);
                string dateFinValidite = null;
                elements.Valeurs.TryGetValue("DATEFINVALIDITE", out dateFinValidite);

                // onne peut pas importer un historique sans date
                if (dateChangement == null && dateFinValidite == null) return false;

                // The dates sit on the Historique element. They are copied onto each grandchild so
                // that every history helper can read them, and empty values are left out.
                foreach (ElementsImport lchild in elements.Elements)
                {
                    foreach (ElementsImport lltchild in lchild.Elements)
                    {

                        if (!String.IsNullOrEmpty(dateChangement)) lltchild.Valeurs.Add("DATECHANGEMENT", dateChangement);
                        if (!String.IsNullOrEmpty(dateFinValidite)) lltchild.Valeurs.Add("DATEFINVALIDITE", dateFinValidite);
                        _elementsHistorique.Add(lltchild); 
                    }
                }
            }
            else
                if (elements.Name == "Penibilites")
                {
                    // Children without ANNEE_PENIBILITE are dropped. For the others, each
                    // grandchild gets the year and is queued, even when the year is empty.
                    foreach (ElementsImport elt in elements.Elements)
                    {
                        string annee = null;
                        if (elt.Valeurs.TryGetValue("ANNEE_PENIBILITE", out annee))
                        {

                            foreach (ElementsImport lltchild in elt.Elements)
                            {
                                if (!String.IsNullOrEmpty(annee)) lltchild.Valeurs.Add("ANNEE_PENIBILITE", annee);
                                _elementsPenibilite.Add(lltchild);
                            }
                        }
                    }


                }
                else if (elements.Name == "LieuTravail")
                {
                    _elementsLieuTravail.Add(elements);
                }
                
                else return false;
			return true;
		}

		#region Purge

		internal static void Purge(UbiDate debut, UbiDate fin, ISalarieDADSU salarieDADSU, List<ISalarieContratTravailDSN> contratsTravailTraites)
		{
			// Contracts whose Origine is UTILISATEUR are never deleted. Any other contract that
			// has no rupture date, or a rupture date on or after debut, is deleted unless its
			// InstanceId matches a contract handled in this import.
			foreach (ISalarieContratTravailDSN contratTravail in salarieDADSU.SalarieContratsTravailDSN)
			{
                if (contratTravail.Origine != OrigineObjet.UTILISATEUR)
                {
                    if (contratTravail.DateRupture == null || contratTravail.DateRupture >= debut)
                    {
                        if (!contratsTravailTraites.Exists(delegate(ISalarieContratTravailDSN item) { return item.InstanceId == contratTravail.InstanceId; })) contratTravail.Delete();
                    }
                }
			}
		}
		#endregion

		#endregion

	}
}
