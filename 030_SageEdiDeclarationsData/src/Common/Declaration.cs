using System;
using Sage.Edi.Declarations.Data.Interface;

namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier d'une déclaration
    /// </summary>
    public class Declaration : IFlux
    {
        /// <summary>
        /// Identifiant de la déclaration
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Chemin du fichier d'accès au blob
        /// </summary>
        public string DeclarationLocation { get; set; }

        /// <summary>
        /// Logiciel
        /// </summary>
        public Logiciel Logiciel { get; set; }

        /// <summary>
        /// Entreprise déclarée
        /// </summary>
        public EntrepriseDeclare EntrepriseDeclare { get; set; }

        /// <summary>
        /// Emetteur du flux
        /// </summary>
        public Emetteur DeclarationEmetteur { get; set; }

        /// <summary>
        /// Identifiant de l'envoi
        /// </summary>
        public string IdEnvoi { get; set; }

        /// <summary>
        /// Date et heure de réception du flux
        /// </summary>
        public DateTime DateReception { get; set; }

        /// <summary>
        /// Utilisateur de la déclaration
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// Informations sur le fichier de la déclaration
        /// </summary>
        public InformationsFichier InformationsFichier { get; set; }

        /// <summary>
        /// Référence du suivi server pour les réponses aux envois des destinataires
        /// </summary>
        public string RefSuivi { get; set; }
    }
}
