/*
 * Imports one event of an external contract, identified by the event date and code read from the
 * import element. TrouvePaieObject searches the contract for that date and code pair. When it is
 * absent, CreatePaieObject builds the event and takes its Type from the matching provident motif
 * in the technical specification. Child elements named "Valeurs" are collected while the element
 * is read and transferred only afterwards, with the found or created event as their parent.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using System.Collections.Generic;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class ContratExterneEvenementImportHelperBis : DonneeImportHelperBis
    {
        #region Champs privés

        /// <summary>
        /// Filled by EstSousObjet and consumed by TransfertSousObjets, with one value helper per
        /// entry.
        /// </summary>
        private List<ElementsImport> _elementsValeur;

        #endregion

        #region Constructeurs

        public ContratExterneEvenementImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, DADSUCahierTechnique dadsuCahierTechnique)
            : base(elementsParent, mainManager, dadsuCahierTechnique)
        {
            _elementsValeur = new List<ElementsImport>();
        }

        #endregion
        #region Propriétés privées

        /// <summary>
        /// Read from the element on every access. The same value serves as the lookup key and as
        /// the new event's date.
        /// </summary>
        private UbiDate _dateEvenement
        {
            get { return FindValueAsDate("DateEvenement"); }
        }

        private string _codeEvenement
        {
            get { return FindValueAsString("CodeEvenement"); }
        }

        #endregion
        #region Méthodes

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            if (parent is IContratExterne contrat)
            {
                IContratExterneEvenement evenement = MainManager.LienPaieExterneManager.CreateContratExterneEvenement();
                evenement.IdContratExterne = contrat.InstanceId;
                evenement.Code = _codeEvenement;
                evenement.Date = _dateEvenement;
                // If there is no specification, no motif list or no matching code, Type keeps
                // whatever CreateContratExterneEvenement gave it.
                if (DadsuCahierTechnique != null && DadsuCahierTechnique.ListeMotifsEvenementsPrevoyance != null)
                {
                    SxxMotifEvenementPrevoyance motif = DadsuCahierTechnique.ListeMotifsEvenementsPrevoyance.FindMotifByCode(_codeEvenement);
                    if (motif != null)
                    {
                        // The conversion goes through short, so it relies on TypeDefaut and
                        // TypeMotifContratExterneEvenement sharing numeric values.
                        evenement.Type = (TypeMotifContratExterneEvenement)(short)motif.TypeDefaut;
                    }
                }
                return evenement;
            }
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            if (parent is IContratExterne contrat)
            {
                return contrat.GetFromContratExterneEvenements(_dateEvenement, _codeEvenement);
            }
            return null;
        }

        /// <summary>
        /// Code and date are set only at creation because they form the lookup key, and there is
        /// nothing else to copy.
        /// </summary>
        protected override void RemplitPaieObject()
        {
            // RAS
        }

        protected override bool EstSousObjet(ElementsImport elements)
        {
            if (elements.Name == "Valeurs")
            {
                _elementsValeur.Add(elements);
                // Returning true marks this element as a sub-object kept for later rather than a
                // field.
                return true;
            }
            return false;
        }

        protected override void TransfertSousObjets()
        {
            foreach (ElementsImport elementsValeur in _elementsValeur)
            {
                new ContratExterneValeurImportHelperBis(elementsValeur, MainManager).TransfertPaie(Transactable);
            }
        }

        #endregion
    }
}
