/*
 * Finds an establishment's address during import, or creates one linked to the parent.
 */
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class EtablissementAdresseImportHelperBis : AdresseImportHelperBis
    {
        #region Constructeur

        public EtablissementAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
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
            // Unlike TrouvePaieObject, this makes no type check: any non-null parent is accepted
            // and its InstanceId becomes IdEtablissement.
            IEtablissementAdresse adresse = MainManager.DossierManager.CreateEtablissementAdresse();
            adresse.IdEtablissement = parent.InstanceId;
            return adresse;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // A parent that is not an IEtablissement yields null here.
            if (!(parent is IEtablissement etablissement))
                return null;

            return etablissement.Adresse;
        }

        #endregion
    }
}
