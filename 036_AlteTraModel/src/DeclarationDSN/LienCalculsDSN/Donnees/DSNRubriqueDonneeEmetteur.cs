/*
 * Builds the emitter block of the DSN: identity, address, contacts, work-stoppage contact, the
 * organism for a null declaration and the operations report recipient. Each value comes from the
 * DSNPaie, for the rubrics that the emitter correspondence table maps to a field name. Identity
 * and address look first for an emitting establishment and fall back to a third-party declarant.
 * The seven address fields go through one shared lookup and are then formatted by static
 * DSNRubriqueDonneeAdresse helpers. GetFromPaie compares the name resolved in the constructor with
 * the Champ_ constants and calls one getter. Unmapped rubrics defer to the base class.
 */
using Valdera.Kernel.Core;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Donnees;
using System;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Salaries;
using AlteTra.Model.Declarations;
using AlteTra.Model.Outils;
using AlteTra.Model.Dossier;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    [Serializable]
    public class DSNRubriqueDonneeEmetteur : DSNRubriqueDonneePaie
    {
        /// <summary>Chemin de la SIREN de l'emetteur.</summary>
        public const string Champ_SIREN = "Emetteur_SIREN";
        /// <summary>Chemin du NIC de l'emetteur.</summary>
        public const string Champ_NIC = "Emetteur_NIC";
        /// <summary>Chemin de la raison sociale de l'emetteur.</summary>
        public const string Champ_RaisonSociale = "Emetteur_RaisonSociale";
        /// <summary>Chemin du numéro d'extension, la nature de la voie et le libelle de la voie (bloc 641 de la norme CNT sans le libelle de la commune).</summary>
        public const string Champ_NumeroExtensionNatureLibelleVoie = "Emetteur_NumeroExtensionNatureLibelleVoie";
        /// <summary>Chemin du code postal.</summary>
        public const string Champ_CodePostal = "Emetteur_CodePostal";
        /// <summary>Chemin du libelle de la commune (bloc longueur 26).</summary>
        public const string Champ_Localite = "Emetteur_Localite";
        /// <summary>Chemin du code distribution à l'étranger.</summary>
        public const string Champ_CodeDistributionEtranger = "Emetteur_CodeDistributionEtranger";
        /// <summary>Chemin du code ISO du pays de l'adresse.</summary>
        public const string Champ_Pays = "Emetteur_Pays";
        /// <summary>Chemin de la complement de localisation de la construction.</summary>
        public const string Champ_ComplementLocalisationConstruction = "Emetteur_ComplementLocalisationConstruction";
        /// <summary>Chemin de la service distributeur ou complément de localisation de la voie.</summary>
        public const string Champ_ServiceDistributionComplementLocalisationVoie = "Emetteur_ServiceDistributionComplementLocalisationVoie";
        /// <summary>Chemin de la civilité du contact principal de DSN.</summary>
        public const string Champ_ContactCivilite = "Emetteur_ContactCivilite";
        /// <summary>Chemin du nom et prenom du contact principal de la DSN.</summary>
        public const string Champ_ContactNomPrenom = "Emetteur_ContactNomPrenom";
        /// <summary>Chemin du service d'appel du contact principal pour la gestion de la paie.</summary>
		public const string Champ_ContactDomaineIntervention = "Emetteur_ContactDomaineIntervention";
        /// <summary>Chemin de l'adresse email du contact principal pour la gestion de la paie.</summary>
        public const string Champ_ContactEMail = "Emetteur_ContactEMail";
        /// <summary>Chemin du numéro de téléphone du contact principal pour la gestion de la paie.</summary>
        public const string Champ_ContactTelephone = "Emetteur_ContactTelephone";
        /// <summary>Chemin du numéro de fax du contact principal pour la gestion de la paie.</summary>
        public const string Champ_ContactFax = "Emetteur_ContactFax";
        /// <summary>Chemin du nom et prénom du contact arrêt de travail.</summary>
        public const string Champ_ContactArretTravailNomPrenom = "Emetteur_ContactArretTravailNomPrenom";
        /// <summary>Chemin de l'email du contact arrêt de travail.</summary>
        public const string Champ_ContactArretTravailEMail = "Emetteur_ContactArretTravailEMail";
        /// <summary>Chemin du type de contact déclaré CRM (contact principal ou autre contact).</summary>
        public const string Champ_ContactArretTravailType = "Emetteur_ContactArretTravailType";
        /// <summary>Chemin du telephone du contact arrêt de travail.</summary>
        public const string Champ_ContactArretTravailTelephone = "Emetteur_ContactArretTravailTelephone";
        /// <summary>Chemin du code caisse destinataire d'une DSN néant.</summary>
        public const string Champ_IdentifiantOrganismeDestinataireNeant = "Emetteur_IdentifiantOrganismeDestinataireNeant";
        /// <summary>Chemin de SIREN du compte rendu de l'exploitation.</summary>
        public const string Champ_CRE_SIREN = "Entreprise_CRE_SIREN";
        /// <summary>Chemin de NIC du compte rendu de l'exploitation.</summary>
        public const string Champ_CRE_NIC = "Entreprise_CRE_NIC";
        /// <summary>Chemin de l'email du compte rendu de l'exploitation.</summary>
        public const string Champ_CRE_EMail = "Entreprise_CRE_EMail";

        /// <summary>
        /// Requires Dadsu to be a DSNPaie, because the cast result is dereferenced on the next
        /// statement.
        /// </summary>
        public DSNRubriqueDonneeEmetteur(RubriqueGroupe parent, CalculsDADSU.Cahier.SxxBase rubriqueCahierTechnique,
            DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation,
            RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            _dsnPaie = this.Dadsu as DSNPaie;
            // A rubric number missing from the emitter table leaves _nomDonneePaie null, so
            // GetFromPaie falls back to the base class.
            _dsnPaie.CorrespondancesEmetteurDSNPaie.TryGetValue(this.Numero, out _nomDonneePaie);
        }

        /// <summary>
        /// An emitting establishment wins over a third-party declarant. If the establishment
        /// exists, its SIREN is returned even when empty, and the declarant is not consulted. Null
        /// only when neither exists.
        /// </summary>
        private string _getSIREN()
        {
            IEtablissement etablissement = _dsnPaie.GetEmetteurEtablissement();
            if (etablissement != null)
            {
                return etablissement.Siren;
            }
            ITiersDeclarant tiersDeclarant = _dsnPaie.GetEmetteurTiers();
            if (tiersDeclarant != null)
            {
                return tiersDeclarant.Siren;
            }
            return null;
        }

        /// <summary>
        /// Same priority as the SIREN: the establishment NIC if an establishment exists, else the
        /// declarant NIC, else null.
        /// </summary>
        private string _getNIC()
        {
            IEtablissement etablissement = _dsnPaie.GetEmetteurEtablissement();
            if (etablissement != null)
            {
                return etablissement.Nic;
            }
            ITiersDeclarant tiersDeclarant = _dsnPaie.GetEmetteurTiers();
            if (tiersDeclarant != null)
            {
                return tiersDeclarant.Nic;
            }
            return null;
        }

        /// <summary>
        /// Same establishment-then-declarant priority, applied to the company name.
        /// </summary>
        private string _getRaisonSociale()
        {
            IEtablissement etablissement = _dsnPaie.GetEmetteurEtablissement();
            if (etablissement != null)
            {
                return etablissement.RaisonSociale;
            }
            ITiersDeclarant tiersDeclarant = _dsnPaie.GetEmetteurTiers();
            if (tiersDeclarant != null)
            {
                return tiersDeclarant.RaisonSociale;
            }
            return null;
        }

        /// <summary>
        /// Shared by every address getter, and each one calls it again. The emitter is therefore
        /// looked up once per field, never cached. It returns the address object of whichever
        /// emitter is found, possibly null.
        /// </summary>
        private IAdresse _getAdresseEmetteur()
        {
            IEtablissement etablissement = _dsnPaie.GetEmetteurEtablissement();
            if (etablissement != null)
            {
                return etablissement.Adresse;
            }
            ITiersDeclarant tiersDeclarant = _dsnPaie.GetEmetteurTiers();
            if (tiersDeclarant != null)
            {
                return tiersDeclarant.Adresse;
            }
            return null;
        }

        /// <summary>
        /// Street number, extension, street type and label are formatted by the address helper.
        /// Null only when there is no emitter or it has no address.
        /// </summary>
        private string _getNumeroExtensionNatureLibelleVoie()
        {
            IAdresse adresse = _getAdresseEmetteur();
            if (adresse != null)
            {
                return DSNRubriqueDonneeAdresse.NumeroNatureVoie(adresse);
            }
            return null;
        }

        /// <summary>
        /// Formatting of the postal code is left to DSNRubriqueDonneeAdresse. This getter only
        /// guards against a missing address.
        /// </summary>
        private string _getCodePostal()
        {
            IAdresse adresse = _getAdresseEmetteur();
            if (adresse != null)
            {
                return DSNRubriqueDonneeAdresse.CodePostal(adresse);
            }
            return null;
        }

        /// <summary>
        /// Locality formatting, such as the length limit named in the constant's summary, happens
        /// in the shared address helper.
        /// </summary>
        private string _getLocalite()
        {
            IAdresse adresse = _getAdresseEmetteur();
            if (adresse != null)
            {
                return DSNRubriqueDonneeAdresse.Localite(adresse);
            }
            return null;
        }

        /// <summary>
        /// Reads the foreign distribution code through the address helper. Null when no emitter
        /// address is found.
        /// </summary>
        private string _getCodeDistributionEtranger()
        {
            IAdresse adresse = _getAdresseEmetteur();
            if (adresse != null)
            {
                return DSNRubriqueDonneeAdresse.CodeDistributionEtranger(adresse);
            }
            return null;
        }

        /// <summary>
        /// The pays field carries the ISO 2 country code produced by the helper, not a country
        /// label.
        /// </summary>
        private string _getPays()
        {
            IAdresse adresse = _getAdresseEmetteur();
            if (adresse != null)
            {
                return DSNRubriqueDonneeAdresse.CodeIso2Pays(adresse);
            }
            return null;
        }

        /// <summary>
        /// Building-location complement comes from the address helper's ComplementLocalisation.
        /// </summary>
        private string _getComplementLocalisationConstruction()
        {
            IAdresse adresse = _getAdresseEmetteur();
            if (adresse != null)
            {

                return DSNRubriqueDonneeAdresse.ComplementLocalisation(adresse);
            }
            return null;
        }

        /// <summary>
        /// The service distributor field is filled from the helper's BureauDistributeur.
        /// </summary>
        private string _getServiceDistributionComplementLocalisationVoie()
        {
            IAdresse adresse = _getAdresseEmetteur();
            if (adresse != null)
            {
                return DSNRubriqueDonneeAdresse.BureauDistributeur(adresse);
            }
            return null;
        }

        /// <summary>
        /// Monsieur gives "01", and every other civility, including an unset one, gives "02". Null
        /// only when there is no contact.
        /// </summary>
        private string _getContactCivilite()
        {
            IContactDeclaration contact = _dsnPaie.GetContact();
            if(contact != null)
            {
                var civilite = contact.Civilite;
                if (civilite == CiviliteEnum.Monsieur)
                {
                    return "01";
                }
                else
                {
                    return "02";
                }
            }
            return null;
        }

        /// <summary>
        /// C# concatenation turns a null part into an empty one. A missing first name therefore
        /// yields the last name followed by a trailing space.
        /// </summary>
        private string _getContactNomPrenom()
        {
            IContactDeclaration contact = _dsnPaie.GetContact();
            if (contact != null)
            {
                return contact.Nom + " " + contact.Prenom;
            }
            return null;
        }

        /// <summary>
        /// A missing contact and an empty domain are treated alike and both give the default code.
        /// </summary>
        private string _getContactDomaineIntervention()
        {
            string contact = null;
            IContactDeclaration contactDeclaration = _dsnPaie.GetContact();
            if (contactDeclaration != null)
            {
                contact = contactDeclaration.DomaineIntervention;
            }
            // En CNT si contact non précisé le contact CRM recoit code "01" : Ressources humaines
            if (!string.IsNullOrEmpty(contact))
            {
                return contact;
            }
            else
            {
                return "01";
            }
        }

        /// <summary>
        /// The email comes from the contact address returned by GetAdresseContact, not from the
        /// contact object itself.
        /// </summary>
        private string _getContactEMail()
        {
            IAdresse adresse = _dsnPaie.GetAdresseContact();
            if (adresse != null)
            {
                return adresse.Email;
            }
            return null;
        }

        /// <summary>
        /// Only the first telephone number of the contact address is used.
        /// </summary>
        private string _getContactTelephone()
        {
            IAdresse adresse = _dsnPaie.GetAdresseContact();
            if (adresse != null)
            {
                return adresse.Telephone1;
            }
            return null;
        }

        /// <summary>
        /// Reads the fax number from the same contact address as the email and telephone.
        /// </summary>
        private string _getContactFax()
        {
            IAdresse adresse = _dsnPaie.GetAdresseContact();
            if (adresse != null)
            {
                return adresse.Fax;
            }
            return null;
        }

        /// <summary>
        /// The work-stoppage contact may be either the principal contact or another CRM-declared
        /// contact. The principal type is tested first. Any other object type, or null, gives null.
        /// </summary>
        private string _getContactArretTravailNomPrenom()
        {
            IPaieTransactable contactArretTravail = _dsnPaie.GetContactArretTravail();
            IContactDeclaration contactPrincipal = contactArretTravail as IContactDeclaration;
            IAutreContactDeclareCRM autreContact = contactArretTravail as IAutreContactDeclareCRM;
            if (contactPrincipal != null)
            {
                return contactPrincipal.Nom + " " + contactPrincipal.Prenom;
            }
            else if (autreContact != null)
            {
                return autreContact.Nom + " " + autreContact.Prenom;
            }
            return null;
        }

        /// <summary>
        /// Reads the email from the address that DSNPaie returns for the work-stoppage contact,
        /// which is looked up separately from the contact itself.
        /// </summary>
        private string _getContactArretTravailEMail()
        {
            IAdresse adresse = _dsnPaie.GetAdresseContactArretTravail();
            if (adresse != null)
            {
                return adresse.Email;
            }
            return null;
        }

        /// <summary>
        /// The contact type code is produced entirely by DSNPaie.
        /// </summary>
        private string _getContactArretTravailType()
        {
            return _dsnPaie.GetTypeContactDeclaration();
        }

        /// <summary>
        /// Like the principal contact, only Telephone1 of the work-stoppage contact's address is
        /// used.
        /// </summary>
        private string _getContactArretTravailTelephone()
        {
            IAdresse adresse = _dsnPaie.GetAdresseContactArretTravail();
            if (adresse != null)
            {
                return adresse.Telephone1;
            }
            return null;
        }

        /// <summary>
        /// Passes the recipient fund code for a null declaration through unchanged, including null.
        /// </summary>
        private string _getIdentifiantOrganismeDestinataireNeant()
        {
            return _dsnPaie.CodeCaisseDestinataireNeant;
        }

        /// <summary>
        /// The report recipient follows the same priority as the emitter: establishment first, then
        /// third-party declarant.
        /// </summary>
        private string _getCRE_SIREN()
        {
            IEtablissement etablissement = _dsnPaie.GetCompteRenduExploitationEtablissement();
            if (etablissement != null)
            {
                return etablissement.Siren;
            }
            ITiersDeclarant tiersDeclarant = _dsnPaie.GetCompteRenduExploitationTiers();
            if (tiersDeclarant != null)
            {
                return tiersDeclarant.Siren;
            }
            return null;
        }
        
        /// <summary>
        /// Same establishment-then-declarant order as the report SIREN, applied to the NIC.
        /// </summary>
        private string _getCRE_NIC()
        {
            IEtablissement etablissement = _dsnPaie.GetCompteRenduExploitationEtablissement();
            if (etablissement != null)
            {
                return etablissement.Nic;
            }
            ITiersDeclarant tiersDeclarant = _dsnPaie.GetCompteRenduExploitationTiers();
            if (tiersDeclarant != null)
            {
                return tiersDeclarant.Nic;
            }
            return null;
        }

        /// <summary>
        /// An establishment supplies its DADSU contact from its declaration settings. The declarant
        /// is consulted only when there is no establishment. So an establishment without
        /// declaration settings or contact gives null, with no declarant fallback.
        /// </summary>
        private string _getCRE_EMail()
        {
            IContactDeclaration contact = null;
            IEtablissement etablissement = _dsnPaie.GetCompteRenduExploitationEtablissement();
            if (etablissement != null)
            {
                IEtablissementDeclarations declarations = etablissement.EtablissementDeclarations;
                if(declarations != null)
                {
                    contact = declarations.GetContact(TypeDeclarationEnum.DADSU);
                }
            }
            else
            {
                ITiersDeclarant tiersDeclarant = _dsnPaie.GetCompteRenduExploitationTiers();
                if (tiersDeclarant != null)
                {
                    contact = tiersDeclarant.ContactDeclarations;
                }
            }
            if (contact != null)
            {
                IAdresse adr = contact.Adresse;
                if (adr != null)
                {
                    return adr.Email;
                }
            }
            return null;
        }

        /// <summary>
        /// Each mapped rubric sets valeurFinale to false. The tests are independent equality checks
        /// on distinct constants, so their order does not change the result. A mapped name matching
        /// no constant returns null.
        /// </summary>
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            if(_nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }
            valeurFinale = false;
            if (_nomDonneePaie == Champ_SIREN)
            {
                return _getSIREN();
            }
            if (_nomDonneePaie == Champ_NIC)
            {
                return _getNIC();
            }
            if (_nomDonneePaie == Champ_RaisonSociale)
            {
                return _getRaisonSociale();
            }
            if (_nomDonneePaie == Champ_NumeroExtensionNatureLibelleVoie)
            {
                return _getNumeroExtensionNatureLibelleVoie();
            }
            if (_nomDonneePaie == Champ_CodePostal)
            {
                return _getCodePostal();
            }
            if (_nomDonneePaie == Champ_Localite)
            {
                return _getLocalite();
            }
            if (_nomDonneePaie == Champ_CodeDistributionEtranger)
            {
                return _getCodeDistributionEtranger();
            }
            if (_nomDonneePaie == Champ_Pays)
            {
                return _getPays();
            }
            if (_nomDonneePaie == Champ_ComplementLocalisationConstruction)
            {
                return _getComplementLocalisationConstruction();
            }
            if (_nomDonneePaie == Champ_ServiceDistributionComplementLocalisationVoie)
            {
                return _getServiceDistributionComplementLocalisationVoie();
            }
            if(_nomDonneePaie == Champ_ContactCivilite)
            {
                return _getContactCivilite();
            }
            if(_nomDonneePaie == Champ_ContactNomPrenom)
            {
                return _getContactNomPrenom();
            }
            if (_nomDonneePaie == Champ_ContactDomaineIntervention)
            {
                return _getContactDomaineIntervention();
            }
            if(_nomDonneePaie == Champ_ContactEMail)
            {
                return _getContactEMail();
            }
            if(_nomDonneePaie == Champ_ContactTelephone)
            {
                return _getContactTelephone();
            }
            if(_nomDonneePaie == Champ_ContactFax)
            {
                return _getContactFax();
            }
            if (_nomDonneePaie == Champ_CRE_SIREN)
            {
                return _getCRE_SIREN();
            }
            if (_nomDonneePaie == Champ_CRE_NIC)
            {
                return _getCRE_NIC();
            }
            if (_nomDonneePaie == Champ_CRE_EMail)
            {
                return _getCRE_EMail();
            }
            if(_nomDonneePaie == Champ_ContactArretTravailNomPrenom)
            {
                return _getContactArretTravailNomPrenom();
            }
            if(_nomDonneePaie == Champ_ContactArretTravailTelephone)
            {
                return _getContactArretTravailTelephone();
            }
            if(_nomDonneePaie == Champ_ContactArretTravailEMail)
            {
                return _getContactArretTravailEMail();
            }
            if(_nomDonneePaie == Champ_ContactArretTravailType)
            {
                return _getContactArretTravailType();
            }
            if(_nomDonneePaie == Champ_IdentifiantOrganismeDestinataireNeant)
            {
                return _getIdentifiantOrganismeDestinataireNeant();
            }
            return null;
        }

        //Attributs
        private readonly DSNPaie _dsnPaie;
        /// <summary>
        /// Field name resolved once from the emitter correspondence table. Null routes every call
        /// to the base class.
        /// </summary>
        private readonly string _nomDonneePaie;
    }
}
