/*
 * Abstract base for record contexts. It holds the DUCS operation type given at construction, and
 * the property that exposes it stays settable afterwards, so a context can change its operation
 * type after records are built.
 */
using AlteTra.GenerationCOPLAT.Donnees;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    public abstract class EnregContexte
    {
        #region Propriétés
        private TypeOperationDUCS _typeOperation;
        public TypeOperationDUCS TypeOperation
        {
            get { return _typeOperation; }
            set { _typeOperation = value; }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public EnregContexte(TypeOperationDUCS typeOperation)
        {
            TypeOperation = typeOperation;
        }
        #endregion


    }
}
