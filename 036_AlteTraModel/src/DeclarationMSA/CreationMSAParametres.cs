using System;
using AlteTra.Model.Dossier;

namespace AlteTra.Model.DeclarationMSA
{

    /// <summary>
    /// Parametres de creation de declaration MSA
    /// </summary>
    [Serializable]
    public class CreationMSAParametres
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="type"></param>
        public CreationMSAParametres(TypeDeclarationMSA type)
        {
        }
    }
}
