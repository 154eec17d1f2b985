namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public static partial class DSNPaieHelper
    {
        /// <summary>
        /// Helper TypeEcheanceDeclarationEtablissement
        /// <para><see cref="TypeEcheanceDeclarationEtablissement.UneSeule"/> Définition du montant des acomptes effectué par DSN et par établissement.</para>
        ///<para><see cref="TypeEcheanceDeclarationEtablissement.Mixte"/> Définition du montant des acomptes effectuer par DSN.</para>
        /// </summary>
        public enum TypeEcheanceDeclarationEtablissement : short
        {
            /// <summary>
            /// Définition du montant des acomptes effectué par DSN et par établissement.
            /// </summary>
            UneSeule = 0,

            /// <summary>
            /// Définition du montant des acomptes effectué par DSN.
            /// </summary>
            Mixte = 1,
            NA = 2,
            Automatique = 3,
        }
    }
}
