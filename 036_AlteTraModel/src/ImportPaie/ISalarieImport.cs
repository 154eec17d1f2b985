using AlteTra.Model.Outils;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface de salarié du client.
    /// </summary>
    public interface ISalarieImport : AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Code du salarié.
        /// </summary>
        string Code
        {
            // Other import rows (addresses, contracts, absences, history, extra fields) refer to
            // the employee by this code through their CodeSalarie.
            get;
            set;
        }

        /// <summary>
        /// Civilité du salarié.
        /// </summary>
        AlteTra.Model.Outils.CiviliteEnum? Civilite
        {
            // Nullable, so an employee can be imported without a title.
            get;
            set;
        }

        /// <summary>
        /// Nom du salarié.
        /// </summary>
        string Nom
        {
            get;
            set;
        }

        /// <summary>
        /// Prénom(s) du salarié.
        /// </summary>
        string Prenom
        {
            get;
            set;
        }

        /// <summary>
        /// Code de la situation familiale.
        /// </summary>
        string CodeSituationFamiliale
        {
            // Given as a code, not an enum, so its values are not checked by the type system.
            get;
            set;
        }

        /// <summary>
        /// Nom de naissance du salarié.
        /// </summary>
        string NomNaissance
        {
            // Birth name, married name, usage name and nickname are kept as separate fields.
            get;
            set;
        }

        /// <summary>
        /// Nom marital.
        /// </summary>
        string NomMarital
        {
            get;
            set;
        }

        /// <summary>
        /// Le nom d'usage du salarié.
        /// </summary>
        string NomUsage
        {
            get;
            set;
        }
        
        /// <summary>
        /// Le surnom du salarié.
        /// </summary>
        string Surnom
        {
            get;
            set;
        }

        /// <summary>
        /// Numéro de sécurité sociale du salarié
        /// </summary>
        string NoSS
        {
            // Stored as a string, so leading zeros and any letters are kept as given.
            get;
            set;
        }

        /// <summary>
        /// Date de naissance du salarié.
        /// </summary>
        UbiDate DateNaissance
        {
            // UbiDate, like the other dates of this import, rather than System.DateTime.
            get;
            set;
        }

        /// <summary>
        /// Code du pays de nationalité du salarié.
        /// </summary>
        string CodePaysNationalite
        {
            // Nationality and birth country are both given by code, in separate fields.
            get;
            set;
        }

        /// <summary>
        /// La commune de naissance du salarié.
        /// </summary>
        string CommuneNaissance
        {
            get;
            set;
        }

        /// <summary>
        /// Le code du pays de naissance du salarié.
        /// </summary>
        string CodePaysNaissance
        {
            get;
            set;
        }

        /// <summary>
        /// Le département de naissance du salarié.
        /// </summary>
        string DepartementNaissance
        {
            // Kept as a string, so codes with letters or leading zeros are kept as given.
            get;
            set;
        }

        /// <summary>
        /// Code de la convention collective associée au salarié.
        /// </summary>
        string CodeConventionCollective
        {
            // The convention, establishment and status are given by code, to be matched against
            // existing settings.
            get;
            set;
        }

        /// <summary>
        /// Code de l'établissement.
        /// </summary>
        string CodeEtablissement
        {
            get;
            set;
        }

        /// <summary>
        /// Code de statut conventionnel du salarié.
        /// </summary>
        string CodeStatutConventionnel
        {
            get;
            set;
        }

        /// <summary>
        /// Date d'entrée du salarié.
        /// </summary>
        UbiDate DateEntree
        {
            // Entry date as a whole date with no time.
            get;
            set;
        }

        /// <summary>
        /// Prénom usuel du salarié.
        /// </summary>
        string PrenomUsage
        {
            // Usual first name, kept apart from Prenom, which may hold several names.
            get;
            set;
        }
    }
}
