namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe servant à l'import des informations liées à Contact Déclaration 
    /// (Nom, Civilite, Prenom, Qualite, Téléphone, Fax, Email)
    /// </summary>
    class EmetteurDeclarationContactImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Indique si le contact est associé à un établissement ou à l'emetteur.
        /// </summary>
        private bool _estEtablissement;

        /// <summary>
        /// L'objet établissement si _estEtablissement.
        /// </summary>
        private Model.Dossier.IEtablissement _etablissement;

        /// <summary>
        /// L'objet tiers si !_estEtablissement.
        /// </summary>
        private Model.Declarations.ITiersDeclarant _tiers;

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
        public EmetteurDeclarationContactImportHelperBis(Model.Declarations.TypeDeclarationEnum typeDeclaration, ElementsImport elementsParent, Model.Main.IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            // The type selects which establishment contact is looked up; a declaring party has a
            // single contact that does not depend on it.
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
            return true;
        }

        /// <summary>
        /// Créer une instance pour la journalisation ou
        /// pour la vérification.
        /// </summary>
        /// <param name="parent">Etablissement ou tiers déclarant auquel le contact est rattaché.</param>
        /// <returns>L'objet Paie créé.</returns>
        protected override AlteTra.Model.Main.IPaieTransactable CreatePaieObject(AlteTra.Model.Main.IPaieTransactable parent)
        {
            if (_estEtablissement)
            {
                Model.Declarations.IEtablissementDeclarations etablissementDeclarations = _etablissement.EtablissementDeclarations;
                if (etablissementDeclarations != null)
                {
                    Model.Declarations.IContactDeclaration contact = MainManager.DeclarationsManager.CreateContactDeclaration();
                    // Creating the contact also moves the establishment's reference to it,
                    // replacing any earlier contact id, whatever the declaration type.
                    etablissementDeclarations.IdContactDeclarations = contact.InstanceId;
                    return contact;
                }
            }
            else
            {
                Model.Declarations.IContactDeclaration contact = MainManager.DeclarationsManager.CreateContactDeclaration();
                // The party is linked by id only; its ContactDeclarations property is expected to
                // resolve through this id.
                _tiers.IdContactDeclarations = contact.InstanceId;
                return contact;
            }

            return null;
        }

        /// <summary>
        /// Retrouver l'instance de l'objet identifié par les critères
        /// importés.
        /// </summary>
        /// <param name="parent">Etablissement ou tiers déclarant auquel le contact est rattaché.</param>
        /// <returns>Retrouver l'objet Paie renseigné.</returns>
        protected override AlteTra.Model.Main.IPaieTransactable TrouvePaieObject(AlteTra.Model.Main.IPaieTransactable parent)
        {
            // This method must run before CreatePaieObject, because it sets _estEtablissement,
            // _etablissement and _tiers, which creation reads without checking them again.
            this._etablissement = parent as Model.Dossier.IEtablissement;
            this._tiers = parent as Model.Declarations.ITiersDeclarant;

            // Any parent that is not an establishment is handled as a declaring party, so a parent
            // of some other type would leave _tiers null and fail below.
            this._estEtablissement = (this._etablissement != null);

            if (_estEtablissement)
            {
                Model.Declarations.IEtablissementDeclarations etablissementDeclarations = _etablissement.EtablissementDeclarations;
                if (etablissementDeclarations != null)
                {
                    // An establishment without declaration data gives null here as well, but
                    // creation then also returns null, so nothing gets attached.
                    return etablissementDeclarations.GetContact(_typeDeclaration);
                }
            }
            else
            {
                return _tiers.ContactDeclarations;
            }

            return null;
        }

        /// <summary>
        /// Donne à l'objet métier correspondant à ContactDeclaration les valeurs lues dans le fichier.
        /// (Nom, Civilite, Prenom, Qualite, Téléphone, Fax, Email)
        /// </summary>
        protected override void RemplitPaieObject()
        {
            Model.Declarations.IContactDeclaration contact = this.Transactable as Model.Declarations.IContactDeclaration;

            if (contact != null)
            {
                // Each setter gets the current value, so a column missing from the file keeps the
                // value already stored.
                contact.Civilite = (Model.Outils.CiviliteEnum)this.SetEnum("Civilite", contact.Civilite);
                contact.Nom = this.SetString("Nom", contact.Nom);
                contact.Prenom = this.SetString("Prenom", contact.Prenom);
                // The Qualite column is written to QualiteDadsu whatever the declaration type is.
                contact.QualiteDadsu = this.SetString("Qualite", contact.QualiteDadsu);

                Model.Outils.IAdresse adresse = contact.Adresse;
                // A contact with no address keeps its name fields, but the Email, Telephone and
                // Fax columns are ignored.
                if (adresse != null)
                {
                    adresse.Email = this.SetString("Email", adresse.Email);
                    // Only the first telephone slot is filled.
                    adresse.Telephone1 = this.SetString("Telephone", adresse.Telephone1);
                    adresse.Fax = this.SetString("Fax", adresse.Fax);
                }
            }
        }
    }
}
