/*
 * Imports the single values record of a contract event, then its DSN tranches. TrouvePaieObject
 * returns the event's existing ContratExterneValeurs, and CreatePaieObject makes a new record only
 * when the event has none, so an event holds at most one. RemplitPaieObject copies the contract
 * reference, option and population codes, each with a DSN counterpart, and the beneficiary counts.
 * "TrancheDSN" child elements are gathered while reading and transferred afterwards against the
 * record's existing tranche list. Existing tranches that were neither matched nor created are then
 * purged.
 */
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using System.Collections.Generic;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class ContratExterneValeurImportHelperBis : DonneeImportHelperBis
    {
        #region Champs privés

        /// <summary>
        /// Filled by EstSousObjet and read by TransfertSousObjets.
        /// </summary>
        private List<ElementsImport> _elementsTranchesDSN;

        #endregion

        #region Constructeurs

        public ContratExterneValeurImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            _elementsTranchesDSN = new List<ElementsImport>();
        }

        #endregion
        #region Méthodes

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IContratExterneEvenement evenement = null;
            evenement = parent as IContratExterneEvenement;
            // A parent that is not an event, or an event that already has values, gives null, so
            // no second record is created.
            if (evenement != null && evenement.ContratExterneValeurs == null)
            {
                IContratExterneValeurs valeur = MainManager.LienPaieExterneManager.CreateContratExterneValeurs();
                valeur.IdContratExterneEvenement = evenement.InstanceId;
                return valeur;
            }
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            var evenement = parent as IContratExterneEvenement;
            if (evenement == null)
                return null;

            return evenement.ContratExterneValeurs;
        }

        protected override void RemplitPaieObject()
        {
            IContratExterneValeurs evenement = (IContratExterneValeurs)Transactable;
            evenement.ReferenceContrat = SetString("Reference", evenement.ReferenceContrat);
            evenement.ReferenceContratDSN = SetString("ReferenceDSN", evenement.ReferenceContratDSN);
            evenement.CodeOption = SetString("Option", evenement.CodeOption);
            evenement.CodeOptionDSN = SetString("OptionDSN", evenement.CodeOptionDSN);
            evenement.CodePopulation = SetString("Population", evenement.CodePopulation);
            evenement.CodePopulationDSN = SetString("PopulationDSN", evenement.CodePopulationDSN);
            evenement.NbEnfantsAyantsDroit = SetNullableInt("NbEnfants", evenement.NbEnfantsAyantsDroit);
            evenement.NbAdultesAyantsDroit = SetNullableInt("NbAdultes", evenement.NbAdultesAyantsDroit);
            evenement.NbAutresAyantsDroit = SetNullableInt("NbAutres", evenement.NbAutresAyantsDroit);
            evenement.NbAyantsDroitPaie = SetNullableInt("NbAyantsDroit", evenement.NbAyantsDroitPaie);
        }

        protected override bool EstSousObjet(ElementsImport elements)
        {
            if (elements.Name == "TrancheDSN")
            {
                _elementsTranchesDSN.Add(elements);
                return true;
            }
            return false;
        }

        protected override void TransfertSousObjets()
        {
            // With no TrancheDSN elements the method stops before Purge, so existing tranches are
            // kept rather than all deleted.
            if (_elementsTranchesDSN.Count == 0)
                return;

            var trancheTraitees = new List<IContratExterneValeursTrancheDSN>();
            // The same list is handed to every tranche helper and then to Purge.
            var tranches = (Transactable as IContratExterneValeurs).ContratExterneValeursTranchesDSN;
            foreach (ElementsImport elementsTrancheDSN in _elementsTranchesDSN)
            {
                ContratExterneValeurTranchesDSNImportHelperBis trancheDSNHelper = new ContratExterneValeurTranchesDSNImportHelperBis(elementsTrancheDSN, MainManager, tranches);
                trancheDSNHelper.TransfertPaie(Transactable);
                // A helper that neither found nor created a tranche leaves Transactable null and
                // is not counted as processed.
                if (trancheDSNHelper.Transactable != null)
                {
                    trancheTraitees.Add(trancheDSNHelper.Transactable as IContratExterneValeursTrancheDSN);
                }
            }

            // Example: with existing tranches A, B and C, the import matches A and creates D.
            // trancheTraitees is then {A, D}, so B and C are deleted.
            ContratExterneValeurTranchesDSNImportHelperBis.Purge(tranches, trancheTraitees);
        }

        #endregion
    }
}
