/*
 * Exposes the DUCS package model from the PaieModel singleton to derived constant classes.
 */
using AlteTra.Model.DeclarationDUCS;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;


namespace AlteTra.Model.Main
{
    public class CstDeclarationDUCS : CstClasse
    {
        /// <summary>
        /// Retourne le manager du paquet de la déclaration DUCS 
        /// </summary>
        protected static DeclarationDUCSManagerModel PaquetModel
        {
            get
            {
                try
                {
                    return Model.PaieModel.Instance.DeclarationDUCSModel;
                }
                catch
                {
                    // Any exception reaching the singleton yields null; derived getters check for
                    // null and return null too.
                    return null;
                }
            }
        }


    }
}
