using System.Collections.Generic;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Cahier;


namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Imports a contract event found under an external contract; its Valeurs elements are
    /// collected and processed after the event itself is stored.
    /// </summary>
    internal class ContratExterneEvenementImportHelperBis : DonneeImportHelperBis
    {
        private List<ElementsImport> _elementsValeur = new List<ElementsImport>();

        public ContratExterneEvenementImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, DADSUCahierTechnique dadsuCahierTechnique)
            : base(elementsParent, mainManager, dadsuCahierTechnique)
        { }

        private UbiDate _dateEvenement
        {
            get
            {
                return FindValueAsDate("DateEvenement");
            }
        }

        private string _codeEvenement
        {
            get
            {
                return FindValueAsString("CodeEvenement");
            }
        }
        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        /// <summary>
        /// Returns null when the parent is not an external contract.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IContratExterne contratExterne = parent as IContratExterne;
            if (contratExterne != null)
            {
                IContratExterneEvenement retour = MainManager.LienPaieExterneManager.CreateContratExterneEvenement();
                retour.IdContratExterne = contratExterne.InstanceId;
                retour.Code = _codeEvenement;
                retour.Date = _dateEvenement;

                // The type is only set when the technical specification knows the motive code;
                // otherwise it keeps its default.
                if (DadsuCahierTechnique != null && DadsuCahierTechnique.ListeMotifsEvenementsPrevoyance != null)
                {
                    SxxMotifEvenementPrevoyance motif = DadsuCahierTechnique.ListeMotifsEvenementsPrevoyance.FindMotifByCode(_codeEvenement);
                    if (motif != null)
                    {
                        // Converts the motive's enum to the local enum through its numeric value,
                        // so both enums must keep the same numbering.
                        retour.Type = (TypeMotifContratExterneEvenement)((int)((short)(int)motif.TypeDefaut));
                    }
                }
                return retour;
            }
            return null;
        }

        /// <summary>
        /// An existing event is identified by its date together with its code.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            IContratExterne contratExterne = parent as IContratExterne;
            if (contratExterne != null)
            {
                return contratExterne.GetFromContratExterneEvenements(_dateEvenement, _codeEvenement);
            }
            return null;
        }

        protected override void RemplitPaieObject()
        { }

        protected override bool EstSousObjet(ElementsImport elements)
        {
            // Only elements named "Valeurs" are held back as sub-objects.
            if (elements.Name == "Valeurs")
            {
                _elementsValeur.Add(elements);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs with the saved event as parent, so each values helper can link to its InstanceId.
        /// </summary>
        protected override void TransfertSousObjets()
        {
            foreach (var elemValeur in _elementsValeur)
            {
                ContratExterneValeurImportHelperBis helper = new ContratExterneValeurImportHelperBis(elemValeur, MainManager);
                helper.TransfertPaie(Transactable);
            }
        }
    }
}
