using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    /// <summary>
    /// Helper pour le contrôle UC_FicheCoordonnees
    /// </summary>
    static class IFicheCoordonnees_Helper
    {
        /// <summary>
        /// Enumération représentant les cas d'utilisation de UC_FicheCoordonnees
        /// </summary>
        public enum AffichageEnum
        {
            /// <summary>
            /// Affichage de la fiche des cordonnées d'un établissement
            /// </summary>
            Etablissement,

            /// <summary>
            /// Affichage de la fiche des cordonnées d'un tiers
            /// </summary>
            Tiers,

            /// <summary>
            /// Affichage de la fiche des cordonnées d'un établissement salarié
            /// </summary>
            EtablissementSalarie,

            /// <summary>
            /// Affichage de la fiche des cordonnées de l'emetteur d'un DSIJ
            /// </summary>
            DSIJEmetteur,

            /// <summary>
            /// Affichage de la fiche des cordonnées de l'employeur d'un DSIJ
            /// </summary>
            DSIJEmployeur,

            /// <summary>
            /// Affichage d'un contact déclaré
            /// </summary>
            ContactDeclare
        }

        /// <summary>
        /// Initialise coordonnées à vide
        /// </summary>
        /// <param name="coordonnees">IFicheCoordonnees</param>
        public static void ResetInfos( IFicheCoordonnees coordonnees )
        {
            // Every text field goes back to null, but Civilite, IdPays and DomaineIntervention are
            // not touched here, so they keep the values from the previously shown record.
            coordonnees.RaisonSociale = null;
            coordonnees.SIRET = null;

            coordonnees.NumeroVoie = null;
            coordonnees.Complement = null;
            coordonnees.CodePostal = null;
            coordonnees.Ville = null;
            coordonnees.BureauDistributeur = null;
            coordonnees.Nom = null;
            coordonnees.Prenom = null;
            coordonnees.Qualite = null;
            coordonnees.Email = null;
            coordonnees.Telephone = null;
            coordonnees.Fax = null;
            coordonnees.CodeDistributionEtranger = null;
            // The last four assignments match InitInfosDefaut exactly, so after a reset the card
            // is in the same default state as a fresh one: all sites, no "all types", type "01",
            // active.
            coordonnees.ToutEtablissement = true;
            coordonnees.Etablissements = null;
            coordonnees.ToutTypeContactDeclare = false;
            coordonnees.TypesContactsDeclares = "01";
            coordonnees.Active = true;
        }

        /// <summary>
        /// Initialise les champs du contrôle fiche coordonnée
        /// </summary>
        /// <param name="coordonnees">IFicheCoordonnees</param>
        public static void InitInfosDefaut(IFicheCoordonnees coordonnees)
        {
            // Only the scope flags and the Active state are set here; the text fields are left
            // untouched, so calling this on a filled card keeps its name and address.
            coordonnees.ToutEtablissement = true;
            coordonnees.ToutTypeContactDeclare = false;
            coordonnees.TypesContactsDeclares = "01";
            coordonnees.Active = true;
        }

        /// <summary>
        /// Remplit les informations de l'adresse.
        /// </summary>
        /// <param name="adresse">Adresse utilisée pour l'initialisation des informations</param>
        /// <param name="coordonnees">IFicheCoordonnees</param>
        static void _remplitInfosAdresse( IAdresse adresse, IFicheCoordonnees coordonnees )
        {
            // A null address leaves every address field as it was; it does not clear them, so
            // callers that need blank fields should call ResetInfos first.
            if( adresse != null )
            {
                coordonnees.NumeroVoie = adresse.NumeroVoie;
                coordonnees.Complement = adresse.Complement;
                coordonnees.CodePostal = adresse.CodePostal;
                coordonnees.Ville = adresse.Ville;
                coordonnees.BureauDistributeur = adresse.BureauDistributeur;
                // IdPays is copied here but ResetInfos never clears it, so it is only replaced
                // when a non-null address is supplied.
                coordonnees.IdPays = adresse.IdPays;
                coordonnees.CodeDistributionEtranger = adresse.CodeDistributionEtranger;
            }
        }

        /// <summary>
        /// Remplit les informations du contact.
        /// </summary>
        /// <param name="contact">Contact utilisé pour l'initialisation des informations</param>
        /// <param name="coordonnees">IFicheCoordonnees</param>
        static void _remplitInfosContact( IContactDeclaration contact, IFicheCoordonnees coordonnees )
        {
            // With a null contact the card keeps its previous contact, scope and type values;
            // nothing is reset.
            if( contact != null )
            {
                coordonnees.Civilite = contact.Civilite;
                coordonnees.Nom = contact.Nom;
                coordonnees.Prenom = contact.Prenom;
                coordonnees.Qualite = contact.QualiteDadsu;
                coordonnees.DomaineIntervention = contact.DomaineIntervention;

                IAdresse contactAdresse = contact.Adresse;
                // Email, telephone and fax live on the contact's address, so a contact without an
                // address keeps whatever values were shown before. Only Telephone1 is carried
                // over.
                if( contactAdresse != null )
                {
                    coordonnees.Email = contactAdresse.Email;
                    coordonnees.Telephone = contactAdresse.Telephone1;
                    coordonnees.Fax = contactAdresse.Fax;
                }

                // The scope fields are copied from the contact as they are, so a null
                // TypesContactDeclare overwrites the "01" default with null.
                coordonnees.ToutEtablissement = contact.ToutEtablissement;
                coordonnees.Etablissements = contact.Etablissements;
                coordonnees.ToutTypeContactDeclare = contact.ToutTypeContactDeclare;
                coordonnees.TypesContactsDeclares = contact.TypesContactDeclare;
            }
        }

        /// <summary>
        /// Remplit les informations du contact déclaré issu de CRM.
        /// </summary>
        /// <param name="autreContactDeclareCRM">Autre contact déclaré issu de CRM utilisé pour l'initialisation des informations</param>
        /// <param name="coordonnees">IFicheCoordonnees</param>
        public static void RemplitInfosAutreContactDeclareCRM( IAutreContactDeclareCRM autreContactDeclareCRM, IFicheCoordonnees coordonnees )
        {
            if( autreContactDeclareCRM != null )
            {
                coordonnees.Civilite = autreContactDeclareCRM.Civilite;
                coordonnees.Nom = autreContactDeclareCRM.Nom;
                coordonnees.Prenom = autreContactDeclareCRM.Prenom;

                IAdresse contactAdresse = autreContactDeclareCRM.Adresse;
                if( contactAdresse != null )
                {
                    coordonnees.Email = contactAdresse.Email;
                    coordonnees.Telephone = contactAdresse.Telephone1;
                    coordonnees.Fax = contactAdresse.Fax;
                }

                coordonnees.ToutEtablissement = autreContactDeclareCRM.ToutEtablissement;
                coordonnees.Etablissements = autreContactDeclareCRM.Etablissements;
                coordonnees.ToutTypeContactDeclare = autreContactDeclareCRM.ToutTypeContactDeclare;
                coordonnees.TypesContactsDeclares = autreContactDeclareCRM.TypesContactDeclare;
                // Unlike _remplitInfosContact, this path also copies Active and does not copy
                // Qualite or DomaineIntervention, so those two keep their earlier values.
                coordonnees.Active = autreContactDeclareCRM.Active;
            }
        }

        /// <summary>
        /// Remplit les informations de l'établissement.
        /// </summary>
        /// <param name="etablissement">Etablissement utilisé pour l'initialisation des informations</param>
        /// <param name="coordonnees">IFicheCoordonnees</param>
        public static void RemplitInfosEtablissement( IEtablissement etablissement, IFicheCoordonnees coordonnees, TypeDeclarationEnum typeDeclaration )
        {
            if( etablissement != null )
            {
                if( etablissement != null )
                {
                    // RaisonSociale and SIRET are set only when the site is not null. The address
                    // is filled before the contact, which is looked up for the given declaration
                    // type.
                    coordonnees.RaisonSociale = etablissement.RaisonSociale;
                    coordonnees.SIRET = etablissement.Siret;

                    _remplitInfosAdresse( etablissement.Adresse, coordonnees );
                }

                // If the site has no declarations object, or GetContact returns null for this
                // declaration type, the contact part of the card is left unchanged.
                IEtablissementDeclarations etablissementDeclarations = etablissement.EtablissementDeclarations;
                if( etablissementDeclarations != null )
                {
                    _remplitInfosContact( etablissementDeclarations.GetContact( typeDeclaration ), coordonnees );
                }
            }
        }

        /// <summary>
        /// Remplit les informations du tiers.
        /// </summary>
        /// <param name="tiersDeclarant">Tiers déclarant utilisé pour l'initialisation des informations</param>
        /// <param name="coordonnees">IFicheCoordonnees</param>
        public static void RemplitInfosTiersDeclarant( ITiersDeclarant tiersDeclarant, IFicheCoordonnees coordonnees )
        {
            if( tiersDeclarant != null )
            {
                // The filer's identity and address are filled first, then its declaration contact;
                // each step skips its own null part without clearing fields.
                coordonnees.RaisonSociale = tiersDeclarant.RaisonSociale;
                coordonnees.SIRET = tiersDeclarant.Siret;

                _remplitInfosAdresse( tiersDeclarant.Adresse, coordonnees );
                _remplitInfosContact( tiersDeclarant.ContactDeclarations, coordonnees );
            }
        }
    }
}
