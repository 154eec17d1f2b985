using System.Collections.Generic;
using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.Social
{
    /// <summary>
    /// Classe métier d'une déclaration DSN
    /// </summary>
    public class EdiDsn : N4DS
    {
        /// <summary>
        /// Détails relatifs à l'inscription déclarant DSN
        /// </summary>
        public InscriptionDeclarant InscriptionDeclarantDsn { get; set; }

        /// <summary>
        /// Entreprise liée à la déclaration
        /// </summary>
        public Enterprise EntrepriseDeclarant { get; set; }

        /// <summary>
        /// Salarié lié à la déclaration
        /// </summary>
        public Salarie Salarie { get; set; }

        /// <summary>
        /// Liste des destinataires
        /// </summary>
        public IList<Destinataire> Destinataires { get; set; }
    }
}
