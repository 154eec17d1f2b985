using AlteTra.Model.DeclarationDSN;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>Constantes pour le métier SalarieContratTravailDSNHistorique</summary>
    public sealed class CstSalarieContratTravailHistorique : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité SalarieContratTravailDSNHistorique</summary>
        private static SalarieContratTravailDSNHistoriqueModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.SalarieContratTravailDSNHistoriqueModel; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Propriétés Nom : IdObjetPaie</summary>
        public static string IdObjetPaie { get { return EntiteModel?.IdObjetPaieProperty.Name; } }

        /// <summary>Propriétés Nom : NomPropriete</summary>
        public static string NomPropriete { get { return EntiteModel?.NomProprieteProperty.Name; } }

        /// <summary>Propriétés Nom : DateFinValidite</summary>
        public static string DateFinValidite { get { return EntiteModel?.DateFinValiditeProperty.Name; } }

        #endregion


        #region SCRIPT

        /// <summary>Renvoi <code>NomPropriete = nomPropriete</code></summary>
        /// <param name="nomPropriete"></param>
        /// <returns></returns>
        public static string ScriptEgalNomPropriete(string nomPropriete) { return ScriptEgalString(NomPropriete, nomPropriete); }

        /// <summary>Renvoi <code>IdObjetPaie = "id" AND NomPropriete = "nomPropriete"</code></summary>
        /// <param name="id"></param>
        /// <param name="nomPropriete"></param>
        /// <returns></returns>
        public static string ScriptEgalIdObjetPaieEtNomPropriete(System.Guid id, string nomPropriete) { return ScriptConcatene(ScriptEgalGuid(IdObjetPaie, id), Et, ScriptEgalNomPropriete(nomPropriete)); }

        /// <summary>Renvoi <code>NomPropriete = "nomPropriete" AND (DateFinValidite &gt;= "periodeDebut" AND DateFinValidite &lt;= "periodeFin")</code></summary>
        /// <param name="nomPropriete"></param>
        /// <param name="periodeDebut"></param>
        /// <param name="periodeFin"></param>
        /// <returns></returns>
        public static string ScriptEgalNomProprieteDansPeriode(string nomPropriete, UbiDate periodeDebut, UbiDate periodeFin)
        {
            // The property name must match exactly, and DateFinValidite must fall inside the
            // period. The checks for property and date are joined with Et, so both must hold.
            return ScriptConcatene(ScriptEgalNomPropriete(nomPropriete), Et, ScriptBetweenDates(DateFinValidite, periodeDebut, periodeFin));
        }

        #endregion
    }
}
