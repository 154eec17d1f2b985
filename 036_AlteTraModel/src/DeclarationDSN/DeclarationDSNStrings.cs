/*
 * Gives DeclarationDSNBaseStrings a sealed form that can be created directly and adds no members.
 */
#region Namespaces


#endregion

namespace AlteTra.Model.DeclarationDSN
{
    #region Class(es)

    public sealed class DeclarationDSNStrings : DeclarationDSNBaseStrings
    {
        #region constructeur(s)

        /// <summary>
        /// The empty body leaves all setup to the implicitly called parameterless base constructor.
        /// </summary>
        public DeclarationDSNStrings() { }

        #endregion constructeur(s)
    }

    #endregion

}
