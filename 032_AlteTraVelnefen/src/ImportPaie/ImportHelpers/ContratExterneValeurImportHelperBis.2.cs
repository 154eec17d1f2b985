using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;


namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class ContratExterneValeurImportHelperBis : DonneeImportHelperBis
    {
        public ContratExterneValeurImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        { }

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        /// <summary>
        /// Creates the values record only when the event has none, so each event holds at most one
        /// values record.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IContratExterneEvenement contratExterneEvenement = null;
            contratExterneEvenement = parent as IContratExterneEvenement;
            if (contratExterneEvenement != null && contratExterneEvenement.ContratExterneValeurs == null)
            {
                IContratExterneValeurs retour = MainManager.LienPaieExterneManager.CreateContratExterneValeurs();
                retour.IdContratExterneEvenement = contratExterneEvenement.InstanceId;
                return retour;
            }
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            IContratExterneEvenement contratExterneEvenement = parent as IContratExterneEvenement;
            if (contratExterneEvenement != null)
            {
                return contratExterneEvenement.ContratExterneValeurs;
            }
            return null;
        }

        /// <summary>
        /// Each SetString or SetNullableInt call receives the current value, which serves as the
        /// fallback when the import does not provide that field.
        /// </summary>
        protected override void RemplitPaieObject()
        {
            IContratExterneValeurs contratExterneValeurs = (IContratExterneValeurs)Transactable;
            contratExterneValeurs.ReferenceContrat = SetString("Reference", contratExterneValeurs.ReferenceContrat);
            contratExterneValeurs.CodeOption = SetString("Option", contratExterneValeurs.CodeOption);
            contratExterneValeurs.CodePopulation = SetString("Population", contratExterneValeurs.CodePopulation);
            contratExterneValeurs.NbEnfantsAyantsDroit = SetNullableInt("NbEnfants", contratExterneValeurs.NbEnfantsAyantsDroit);
            contratExterneValeurs.NbAdultesAyantsDroit = SetNullableInt("NbAdultes", contratExterneValeurs.NbAdultesAyantsDroit);
            contratExterneValeurs.NbAutresAyantsDroit = SetNullableInt("NbAutres", contratExterneValeurs.NbAutresAyantsDroit);        
        }
    }
}
