using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>Constantes pour le métier SalarieArretTravailDSN</summary>
    public sealed class CstSalarieArretTravailDSN : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité SalarieArretTravailDSN</summary>
        private static SalarieArretTravailDSNModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.SalarieArretTravailDSNModel; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Nom de la table (à retourner par XXXXXXXXXX.TableName)</summary>
        public static string TableName { get { return EntiteModel?.TableName; } }

        /// <summary>Délégué de création des instances de SalarieArretTravailDSN</summary>
        public static UbiBaseObject.Factory Factory { get { return EntiteModel; } }

        /// <summary>Propriétés Nom : DateCreation</summary>
        internal static string DateCreation { get { return EntiteModel?.DateCreationProperty.Name; } }

        /// <summary>Propriétés Nom : IdSalarieDADSU</summary>
        internal static string IdSalarieDADSU { get { return EntiteModel?.IdSalarieDadsuProperty.Name; } }

        /// <summary>Propriétés Nom : DateValidite</summary>
        internal static string DateValidite { get { return EntiteModel?.DateValiditeProperty.Name; } }

        /// <summary>Propriétés Nom : DernierJourTravaille</summary>
        internal static string DernierJourTravaille { get { return EntiteModel?.DernierJourTravailleProperty.Name; } }

        /// <summary>Propriétés Nom : DateDebut</summary>
        internal static string DateDebut { get { return EntiteModel?.DateDebutProperty.Name; } }

        /// <summary>Propriétés Nom : DateReprise</summary>
        internal static string DateReprise { get { return EntiteModel?.DateRepriseProperty.Name; } }

        /// <summary>Propriétés Nom : DateFinPrevisionnelle</summary>
        internal static string DateFinPrevisionnelle { get { return EntiteModel?.DateFinPrevisionnelleProperty.Name; } }

        /// <summary>Propriétés Nom : IDArretTravail</summary>
        private static string IdArretTravail { get { return EntiteModel?.IDArretTravailProperty.Name; } }

        /// <summary>Propriétés Nom : IdUniqueArretTravail</summary>
        private static string IdUniqueArretTravail { get { return EntiteModel?.IdUniqueArretTravailProperty.Name; } }

        /// <summary>Propriétés Nom : Exclu</summary>
        private static string Exclu { get { return EntiteModel?.ExcluProperty.Name; } }

        /// <summary>Propriétés Nom : IdSalarieArretTravailDSNPrecedent</summary>
        internal static string IdSalarieArretTravailDSNPrecedent { get { return EntiteModel?.IdSalarieArretTravailDSNPrecedentProperty.Name; } }


        #endregion

        #region SCRIPT
        
        /// <summary>Renvoi le script où la date est comprise entre les deux dates.</summary>
        /// <param name="dateDebut">Date MIN (optionnel)</param>
        /// <param name="dateFin">Date MAX (optionnel)</param>
        /// <returns>Renvoi <code>DateMin &lt;= SalarieArretTravail.DateFinPrevisionnelle &lt;= DateMax</code>. Si une date est manquante, renvoi <code>=</code> ou <code>&lt;=</code> ou <code>&gt;=</code> </returns>
        public static string ScriptPeriodeDateFinPrevisionnelle(UbiDate dateDebut, UbiDate dateFin)
        {
            #region MIN(""), MAX("")

            // With no bound at all there is nothing to filter on, so the method gives no script
            // rather than a condition.
            if (dateDebut == null && dateFin == null)
            {
                // Callers get null here and must handle it before combining this result with other
                // conditions.
                return null; 
            }               //semantiquement impossible, car si on recherche sur aucune date, pourquoi mettre cette condition? =>jamais vrai.

            // Only an upper bound: every stop whose planned end date is on or before dateFin
            // matches, however early it is.
            if (dateDebut == null && dateFin != null)
            {
                // The bound is inclusive, so a planned end equal to dateFin is kept.
                return ScriptInferieurEgalDate(DateFinPrevisionnelle, dateFin);
            }
            
            // Only a lower bound: every stop whose planned end date is on or after dateDebut
            // matches, with no upper limit.
            if (dateDebut != null && dateFin == null)
            {
                // The bound is inclusive, so a planned end equal to dateDebut is kept.
                return ScriptSuperieurEgalDate(DateFinPrevisionnelle, dateDebut);
            }

            #endregion

            // Both bounds are given here, so both ends of the range apply to
            // DateFinPrevisionnelle. The null checks above must stay before this line so that it
            // never gets a missing date.
            return ScriptBetweenDates(DateFinPrevisionnelle, dateDebut, dateFin);
        }

        /// <summary>Renvoi <code>Exclu = false</code></summary>
        /// <returns></returns>
        public static string ScriptNonExclus() { return ScriptEgalBool(Exclu, false); }

        /// <summary>Renvoi <code>IDArretTravail = idArretTravail</code></summary>
        /// <param name="idArretTravail"></param>
        /// <returns></returns>
        public static string ScriptEgalIDArretTravail(string idArretTravail) { return ScriptEgalString(IdArretTravail, idArretTravail); }

        /// <summary>Renvoi <code>IdUniqueArretTravail = idUniqueAT</code></summary>
        /// <param name="idUniqueAT"></param>
        /// <returns></returns>
        public static string ScriptEgalIdUniqueArretTravail(System.Guid idUniqueAT) { return ScriptEgalGuid(IdUniqueArretTravail, idUniqueAT); }

        #endregion



    }
}
