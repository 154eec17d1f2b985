using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>Constantes pour le métier SalarieChomageSansRuptureDSN</summary>
    public sealed class CstSalarieChomageSansRuptureDSN : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité SalarieChomageSansRuptureDSN</summary>
        private static SalarieChomageSansRuptureDSNModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.SalarieChomageSansRuptureDSNModel; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Nom de la table (à retourner par XXXXXXXXXX.TableName)</summary>
        public static string TableName { get { return EntiteModel?.TableName; } }

        /// <summary>Délégué de création des instances de SalarieChomageSansRuptureDSN</summary>
        public static UbiBaseObject.Factory Factory { get { return EntiteModel; } }

        /// <summary>Propriétés Nom : DateValidite</summary>
        internal static string Date { get { return EntiteModel?.DateValiditeProperty.Name; } }

        /// <summary>Propriétés Nom : IDChomage</summary>
        private static string _idChomage { get { return EntiteModel?.IDChomageProperty.Name; } }

        /// <summary>Propriétés Nom : IdSalarieDADSU</summary>
        internal static string IdSalarieDADSU { get { return EntiteModel?.IdSalarieDadsuProperty.Name; } }

        /// <summary>Propriétés Nom : DateReprisePrevue</summary>
        internal static string DateReprisePrevue { get { return EntiteModel?.DateReprisePrevueProperty.Name; } }

        #endregion

        

        #region PUBLIC METHOD

        /// <summary>Renvoi <code>DateValidite &gt;= "Date"</code></summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ScriptSuperieurEgalDate(UbiDate date) { return ScriptSuperieurEgalDate(Date, date); }

        /// <summary>Renvoi <code>DateValidite &lt;= "Date"</code></summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ScriptInferieurEgalDate(UbiDate date) { return ScriptInferieurEgalDate(Date, date); }

        /// <summary>Renvoi le script où la SalarieChomageSansRupture n'est pas nul et où sa date de validité est comprise entre les deux dates.</summary>
        /// <param name="dateDebut">Date MIN (optionnel)</param>
        /// <param name="dateFin">Date MAX (optionnel)</param>
        /// <returns>Renvoi <code>(DateValidite &gt;= DateMin AND ValidationDate &lt;= DateMax)</code>. Si une date est manquante, renvoi <code>&gt;=</code> ou <code>&lt;=</code> </returns>
        public static string ScriptPeriodeDate(UbiDate dateDebut, UbiDate dateFin)
        {
            #region MIN(""), MAX("")

            // Unlike the work-stoppage version, there is no early return when both dates are null.
            // That case reaches the final concatenation with two null dates.
            if (dateDebut == null && dateFin != null)
            {
                // Only an upper bound: the range is open at the start and DateValidite must be on
                // or before dateFin.
                return ScriptInferieurEgalDate(dateFin);
            }
            
            // Only a lower bound: the range is open at the end and DateValidite must be on or
            // after dateDebut.
            if (dateDebut != null && dateFin == null)
            {
                // The one-argument overloads always filter on DateValidite, which the class
                // exposes as Date.
                return ScriptSuperieurEgalDate(dateDebut);
            }

            #endregion

            // The range is built from two inclusive comparisons joined with Et rather than
            // ScriptBetweenDates. For example, 01/03 to 31/03 keeps validity dates from 01/03 to
            // 31/03, both days included.
            return ScriptConcatene(ScriptSuperieurEgalDate(dateDebut), Et, ScriptInferieurEgalDate(dateFin));
        }

        /// <summary>Rnevoi <code>IDChomage = idChomage</code></summary>
        /// <param name="idChomage"></param>
        /// <returns></returns>
        public static string ScriptEgalIDChomage(string idChomage) { return ScriptEgalString(_idChomage, idChomage); }

        #endregion
    }
}
