/*
 * Finds or creates the declaration contact of either an establishment or a declaring third party.
 * It then copies civility, names, quality, domain, and email, phone and fax onto it.
 * TrouvePaieObject classifies the parent and stores it in fields that CreatePaieObject then reads,
 * so it must run first. For an establishment the contact is chosen by declaration type through its
 * EtablissementDeclarations; for a tiers it is the single ContactDeclarations.
 */
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class EmetteurDeclarationContactImportHelperBis : DonneeImportHelperBis
    {
        #region Champs privés

        /// <summary>
        /// Set by TrouvePaieObject from the parent. _estEtablissement selects the branch in both
        /// lookup and creation.
        /// </summary>
        private IEtablissement _etablissement;
        private ITiersDeclarant _tiers;
        private bool _estEtablissement;

        #endregion

        #region Constructeurs

        public EmetteurDeclarationContactImportHelperBis(TypeDeclarationEnum typeDeclaration, ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            _typeDeclaration = typeDeclaration;
        }

        #endregion
        #region Méthodes

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            if (_estEtablissement)
            {
                // An establishment without EtablissementDeclarations gets no contact, and null is
                // returned.
                IEtablissementDeclarations etabDecla = _etablissement.EtablissementDeclarations;
                if (etabDecla != null)
                {
                    IContactDeclaration contactEtab = MainManager.DeclarationsManager.CreateContactDeclaration();
                    // The new contact is linked by writing its id onto the declarations record,
                    // not onto the contact.
                    etabDecla.IdContactDeclarations = contactEtab.InstanceId;
                    return contactEtab;
                }
            }
            else
            {
                // This branch requires the parent to be an ITiersDeclarant, since _tiers is used
                // directly.
                IContactDeclaration contactTiers = MainManager.DeclarationsManager.CreateContactDeclaration();
                _tiers.IdContactDeclarations = contactTiers.InstanceId;
                return contactTiers;
            }
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            _etablissement = parent as IEtablissement;
            _tiers = parent as ITiersDeclarant;
            _estEtablissement = _etablissement != null;

            if (_estEtablissement)
            {
                var etablissementDeclarations = _etablissement.EtablissementDeclarations;
                if (etablissementDeclarations != null)
                {
                    return etablissementDeclarations.GetContact(_typeDeclaration);
                }
            }
            else
                return _tiers.ContactDeclarations;

            return null;
        }

        protected override void RemplitPaieObject()
        {
            // A null Transactable, or one that is not a contact, leaves the method with nothing
            // written.
            IContactDeclaration contact = Transactable as IContactDeclaration;
            if (contact != null)
            {
                contact.Civilite = (CiviliteEnum)SetEnum("Civilite", contact.Civilite);
                contact.Nom = SetString("Nom", contact.Nom);
                contact.Prenom = SetString("Prenom", contact.Prenom);
                contact.QualiteDadsu = SetString("Qualite", contact.QualiteDadsu);
                contact.DomaineIntervention = SetString("DomaineIntervention", contact.DomaineIntervention);
                IAdresse adr = contact.Adresse;
                // Email, phone and fax are imported only when the contact already has an address;
                // none is created here.
                if (adr != null)
                {
                    adr.Email = SetString("Email", adr.Email);
                    adr.Telephone1 = SetString("Telephone", adr.Telephone1);
                    adr.Fax = SetString("Fax", adr.Fax);
                }
            }
        }

        #endregion
    }
}
