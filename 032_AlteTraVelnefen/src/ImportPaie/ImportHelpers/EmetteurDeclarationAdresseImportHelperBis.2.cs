namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe servant à l'import de l'adresse de
    /// EmetteurDeclaration (Société gestionnaire des déclarations).
    /// </summary>
    class EmetteurDeclarationAdresseImportHelperBis : AdresseImportHelperBis
    {
        /// <summary>
        /// Métier de la déclaration (DADSU ou DSN).
        /// </summary>
        private Model.Declarations.TypeDeclarationEnum _typeDeclaration;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="typeDeclaration">Le métier DADSU ou DSN</param>
        /// <param name="elementsParent">Eléments Parents de l'objet.</param>
        /// <param name="mainManager">Gestionnaire de Main Paie.</param>
        public EmetteurDeclarationAdresseImportHelperBis(Model.Declarations.TypeDeclarationEnum typeDeclaration, ElementsImport elementsParent, Model.Main.IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            // The declaration type is only stored here; finding and creating the address does not
            // use it, so DADSU and DSN imports reach the same address of the declaring party.
            this._typeDeclaration = typeDeclaration;
        }

        /// <summary>
        /// Méthode permettant de préparer une
        /// fonction de vérification des clés primaires.
        /// </summary>
        /// <returns>True si la fonction de vérification est correctement initialisée
        /// False sinon.</returns>
        protected override bool VerifiePrimaryKey()
        {
            // Pas de vérification de la clé 
            return true;
        }

        /// <summary>
        /// Créer une instance pour la journalisation ou
        /// pour la vérification.
        /// </summary>
        /// <param name="parent">Tiers déclarant auquel l'adresse est rattachée.</param>
        /// <returns>L'objet Paie créé.</returns>
        protected override AlteTra.Model.Main.IPaieTransactable CreatePaieObject(AlteTra.Model.Main.IPaieTransactable parent)
        {
            // A parent that is not a declaring party gives no address, and null is returned
            // instead of throwing.
            Model.Declarations.ITiersDeclarant tierDeclarant = parent as Model.Declarations.ITiersDeclarant;

            if (tierDeclarant != null)
            {
                // The new address is tied to its owner only through IdTiers; the party's own
                // Adresse property is not set here.
                Model.Outils.ITiersAdresse tiersAdresse = MainManager.OutilsManager.CreateTiersAdresse();
                tiersAdresse.IdTiers = tierDeclarant.InstanceId;

                return tiersAdresse;
            }

            return null;
        }

        /// <summary>
        /// Retrouver l'instance de l'objet identifié par les critères
        /// importés.
        /// </summary>
        /// <param name="parent">Tiers déclarant auquel l'adresse est rattachée.</param>
        /// <returns>Retrouver l'objet Paie renseigné.</returns>
        protected override AlteTra.Model.Main.IPaieTransactable TrouvePaieObject(AlteTra.Model.Main.IPaieTransactable parent)
        {
            Model.Declarations.ITiersDeclarant tierDeclarant = parent as Model.Declarations.ITiersDeclarant;

            if (tierDeclarant != null)
            {
                // Null here means the party has no address yet, which leads the import to
                // CreatePaieObject.
                return tierDeclarant.Adresse;
            }

            return null;
        }
    }
}
