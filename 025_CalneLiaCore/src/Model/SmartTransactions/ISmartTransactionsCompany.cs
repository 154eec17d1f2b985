using CalneLia.Core.Net.Http;
using System;

namespace CalneLia.Core.Model.SmartTransactions
{
    /// <summary>
    /// Links a local folder and file path to its site and its cloud organisation, identified by
    /// SIREN and SIRET.
    /// </summary>
    public interface ISmartTransactionsCompany
    {
        /// <summary>
        /// Identifiant de la SM associée (Sage Site Management)
        /// </summary>
        string InstitutionId { get; set; }

        /// <summary>
        /// Code du dossier associé (Sage 50c)
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Chemin réseau du fichier associé
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// GUID de l'organisation (Sage Account ID)
        /// </summary>
        Guid AuthServiceId { get; set; }

        /// <summary>
        /// Numéro SIREN de la société
        /// </summary>       
        string Siren { get; set; }

        /// <summary>
        ///  Numéro SIRET de la société
        /// </summary>
        string Siret { get; set; }
    }
}
