using AlteTra.Model.Communs;
using AlteTra.Model.ComplementClasseCollectivite;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Ubiquis.Data;
using Ubiquis.Data.Queries;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Behaviors;
using Valdera.Kernel.Meta.Linq;
using AlteTra.Model.Dmem;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe permettant d'importer l'élément Caisse
    /// </summary>
    class CaisseImportHelperBis : DonneeImportHelperBis
    {
        private ElementsImport _adresse;

        /// <summary>
        /// Read from the XML element on every access rather than cached.
        /// </summary>
        private string _idCaisse
        {
            get { return FindValueAsString("IDCaisse"); }
        }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="elementsParent">Eléments d'import XML a traiter</param>
        /// <param name="mainManager">Manager Paie</param>
        public CaisseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        /// <summary>
        /// Retourne le nombre d'adresse associé à la caisse (0 ou 1)
        /// </summary>
        /// <returns></returns>
        public int GetAdresseCount()
        {
            if (_adresse == null)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Implémentation de <see cref="ObjetImportHelper.VerifiePrimaryKey()"/>
        /// </summary>
        /// <returns></returns>
        protected override bool VerifiePrimaryKey()
        {
            // A missing or empty IDCaisse fails the key check.
            return !string.IsNullOrEmpty(_idCaisse);
        }

        /// <summary>
        /// Implémentation de <see cref="ObjetImportHelper.CreatePaieObject()"/>
        /// </summary>
        /// <returns></returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ICaisseExterne CaisseExterne = MainManager.LienPaieExterneManager.CreateCaisseExterne();
            CaisseExterne.Code = _idCaisse;
            // Maps the identifier to the new object's InstanceId in the shared ImportHelper list.
            ImportHelper.ListePKCaissesExternesByID.Add(_idCaisse, CaisseExterne.InstanceId);
            return CaisseExterne;
        }

        /// <summary>
        /// Implémentation de <see cref="ObjetImportHelper.TrouvePaieObject()"/>
        /// </summary>
        /// <returns></returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Looks up by the same identifier that CreatePaieObject stores as Code.
            return MainManager.LienPaieExterneManager.GetCaisseExterneBySK(_idCaisse);
        }

        /// <summary>
        /// Implémentation de <see cref="ObjetImportHelper.RemplitPaieObject()"/>
        /// </summary>
        /// <returns></returns>
        protected override void RemplitPaieObject()
        {
            // Both CreatePaieObject and TrouvePaieObject yield an ICaisseExterne, so this cast
            // holds for either path.
            ICaisseExterne CaisseExterne = (ICaisseExterne)Transactable;
            CaisseExterne.TypeOrganisme = (TypeOrganismeEnum)SetEnum("TypeOrganisme", CaisseExterne.TypeOrganisme);
            CaisseExterne.RaisonSociale = SetString("RaisonSociale", CaisseExterne.RaisonSociale);
            CaisseExterne.Siren = SetString("SIREN", CaisseExterne.Siren);
            CaisseExterne.Nic = SetString("NIC", CaisseExterne.Nic);
            CaisseExterne.CodeDestinataire = SetString("CodeDestinataire", CaisseExterne.CodeDestinataire);
            CaisseExterne.CodeDelegataireGestion = SetString("CodeDelegataireGestion", CaisseExterne.CodeDelegataireGestion);

        }

        /// <summary>
        /// Implémentation de <see cref="ObjetImportHelper.EstSousObjet()"/>
        /// </summary>
        /// <returns></returns>
        protected override bool EstSousObjet(ElementsImport elements)
        {
            // Only "Adresse" is claimed as a sub-object. A second Adresse element replaces the
            // first, so at most one is kept, which matches the 0 or 1 from GetAdresseCount.
            switch (elements.Name)
            {
                case "Adresse":
                    _adresse = elements;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Implémentation de <see cref="ObjetImportHelper.TransfertSousObjets()"/>
        /// </summary>
        /// <returns></returns>
        protected override void TransfertSousObjets()
        {
            // When no Adresse element was seen, nothing is transferred. Otherwise the address is
            // attached under this caisse's Transactable, and the helper is disposed once the
            // transfer finishes.
            if (_adresse != null)
            {
                using (CaisseAdresseImportHelperBis helper = new CaisseAdresseImportHelperBis(_adresse, MainManager))
                {
                    helper.TransfertPaie(Transactable);
                }
            }
        }
    }
}
