/*
 * Exposes the column names of DSNAncetreModel and builds filter scripts on them with the
 * CstDeclarationDSN helpers. Every name is read through PaquetModel at each access and is null
 * while the package model, or its DSNAncetreModel, is not set. Enum filters pass the enum as its
 * short value.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Noms des colonnes des déclarations DSN (DSNAncetreModel) et filtres construits dessus.
    /// </summary>
    public class CstDSNAncetre : CstDeclarationDSN
    {
        /// <summary>
        /// Nothing is cached, so the names follow whatever package model is current when they are
        /// read.
        /// </summary>
        private static DSNAncetreModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.DSNAncetreModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        public static string InstanceId { get { return EntiteModel?.InstanceIdProperty.Name; } }

        public static string Date { get { return EntiteModel?.DateProperty.Name; } }

        private static string Nature { get { return EntiteModel?.NatureProperty.Name; } }

        private static string NumeroOrdre { get { return EntiteModel?.NumeroOrdreProperty.Name; } }

        private static string Statut { get { return EntiteModel?.StatutProperty.Name; } }

        private static string Version { get { return EntiteModel?.VersionProperty.Name; } }

        public static string ScriptEgalNature(NatureDSN nature)
        {
            // The nature is compared as its short value.
            return ScriptEgalEnum(Nature, (short)nature);
        }

        public static string ScriptEgalNumeroOrdre(long numeroOrdre)
        {
            return ScriptEgalInt64(NumeroOrdre, numeroOrdre);
        }

        public static string ScriptVersionSuperieureOuEgale(VersionDSN version)
        {
            // Builds a greater-or-equal filter, so later versions also match.
            return ScriptSuperieurOuEgalEnum(Version, (short)version);
        }

        /// <summary>
        /// As CstDeclarationMSA does: only Envoyees and Encours give a status filter; any other
        /// value returns null. The dates are not used.
        /// </summary>
        public static string ScriptEgalFiltreSuivi(DeclarationsHelper.FiltreEnum filtre, UbiDate dateDebut, UbiDate dateFin)
        {
            // For example, Envoyees yields an equality on Statut with StatutDSN.Envoyee as a
            // short, while any other filter leaves null.
            string result = null;
            if (filtre == DeclarationsHelper.FiltreEnum.Envoyees)
            {
                result = ScriptEgalEnum(Statut, (short)StatutDSN.Envoyee);
            }
            else if (filtre == DeclarationsHelper.FiltreEnum.Encours)
            {
                result = ScriptEgalEnum(Statut, (short)StatutDSN.EnCours);
            }
            return result;
        }
    }
}
