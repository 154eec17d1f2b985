/*
 * Copies the DSN net-entreprise contact (name, first name, SIRET) from the import onto the
 * dossier's company and never creates anything. Existing values are kept unless
 * DSNNetEntrepriseOriginePaie is set, and this helper sets that flag only after importing all
 * three fields.
 */
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class DSNTripleNetEntrepriseImportHelperBis : DonneeImportHelperBis
    {

        #region Constructeurs

        public DSNTripleNetEntrepriseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        { }

        #endregion

        #region Méthodes

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            // Nothing is created, so without a company the helper has no target.
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            return MainManager.DossierManager.Societe;
        }

        protected override void RemplitPaieObject()
        {
            ISociete societe = (ISociete)Transactable;

            if (societe == null)
            {
                return;
            }

            // The expression reduces to: the flag is false and at least one of the three fields is
            // non-empty. Example: with the flag false and Nom filled, the import is skipped; with
            // the flag true, it always continues.
            bool existeDeja = !societe.DSNNetEntrepriseOriginePaie && (societe.DSNNetEntrepriseOriginePaie || ( !string.IsNullOrEmpty(societe.DSNNetEntrepriseNom) || !string.IsNullOrEmpty(societe.DSNNetEntreprisePrenom) || !string.IsNullOrEmpty(societe.DSNNetEntrepriseSiret) ));
            if (existeDeja == true)
            {
                return;
            }

            string nom = SetString("Nom", societe.DSNNetEntrepriseNom);
            string prenom = SetString("Prenom", societe.DSNNetEntreprisePrenom);
            string siret = SetString("SIRET", societe.DSNNetEntrepriseSiret);

            // If the import brings no value for any of the three fields, the company is not
            // touched.
            bool estRempli = !string.IsNullOrEmpty(nom) || !string.IsNullOrEmpty(prenom) || !string.IsNullOrEmpty(siret);

            if (estRempli == false)
            {
                return;
            }

            societe.DSNNetEntrepriseNom = SetString("Nom", societe.DSNNetEntrepriseNom);
            societe.DSNNetEntreprisePrenom = SetString("Prenom", societe.DSNNetEntreprisePrenom);
            societe.DSNNetEntrepriseSiret = SetString("SIRET", societe.DSNNetEntrepriseSiret);
            // The flag is set only when all three fields are filled. Example: if Nom and SIRET are
            // imported but Prenom is empty, the flag stays false. The next import then finds
            // filled fields with a false flag and skips.
            societe.DSNNetEntrepriseOriginePaie = !string.IsNullOrEmpty(societe.DSNNetEntrepriseNom) && !string.IsNullOrEmpty(societe.DSNNetEntreprisePrenom) && !string.IsNullOrEmpty(societe.DSNNetEntrepriseSiret);
        }

        protected override bool EstSousObjet(ElementsImport elements)
        {
            return false;
        }

        protected override void TransfertSousObjets()
        {
        }

        #endregion
    }
}
