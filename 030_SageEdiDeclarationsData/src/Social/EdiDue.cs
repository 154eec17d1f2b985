using System;
using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.Social
{
    /// <summary>
    /// Classe métier d'une déclaration DUE
    /// </summary>
    public class EdiDue : Declaration
    {
        /// <summary>
        /// Détails relatifs à l'inscription déclarant DUE
        /// </summary>
        public InscriptionDeclarant InscriptionDeclarantDue { get; set; }

        /// <summary>
        /// Date d'embauche du salarié
        /// </summary>
        public DateTime DateEmbauche { get; set; }

        /// <summary>
        /// Salarié de la déclaration
        /// </summary>
        public Salarie Salarie { get; set; }
    }
}
