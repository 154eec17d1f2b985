using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>Constantes pour le métier SalarieContratTravailModel</summary>
    public sealed class CstSalarieContratTravailDSN : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité SalarieContratTravailDSN</summary>
        internal static SalarieContratTravailDSNModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.SalarieContratTravailDSNModel; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Nom de la table (à retourner par XXXXXXXXXX.TableName)</summary>
        public static string TableName { get { return EntiteModel?.TableName; } }

        /// <summary>Délégué de création des instances de SalarieContratTravailModel</summary>
        public static UbiBaseObject.Factory Factory { get { return EntiteModel; } }

        /// <summary>Propriétés Nom : IdSalarieDADSU</summary>
        public static string IdSalarieDADSU { get { return EntiteModel?.IdSalarieDADSUProperty.Name; } }

        /// <summary>Propriétés Nom : DateDebut</summary>
        public static string DateDebut { get { return EntiteModel?.DateDebutProperty.Name; } }

        /// <summary>Propriétés Nom : DateFinPrevisionnelle</summary>
        public static string DateFinPrevisionnelle { get { return EntiteModel?.DateFinPrevisionnelleProperty.Name; } }

        /// <summary>Propriétés Nom : DateRupture</summary>
        public static string DateRupture { get { return EntiteModel?.DateRuptureProperty.Name; } }

        /// <summary>Propriétés Nom : IDContratTravail</summary>
        private static string IdContratTravail { get { return EntiteModel?.IDContratTravailProperty.Name; } }

        /// <summary>Propriétés Nom : DateEmbauche</summary>
        public static string DateEmbauche { get { return EntiteModel?.DateEmbaucheProperty.Name; } }

        /// <summary>Propriétés Nom : NumeroContrat</summary>
        public static string NumeroContrat { get { return EntiteModel?.NumeroContratProperty.Name; } }

        /// <summary>Propriétés Nom : MotifRuptureDSN</summary>
        public static string MotifRuptureDSN { get { return EntiteModel?.MotifRuptureDSNProperty.Name; } }

        #endregion


        #region SCRIPT

        /// <summary>Renvoi <code>IdContratTravailDSN = idContratTravail</code></summary>
        /// <param name="idContratTravail"></param>
        /// <returns></returns>
        public static string ScriptEgalIDContratTravail(string idContratTravail) { return ScriptEgalString(IdContratTravail, idContratTravail); }

        /// <summary>Renvoi <code>DateEmbauche &lt;= '"datePresence"' AND (DateRupture IS NULL OR DateRupture &gt;= '"datePresence"')</code></summary>
        /// <param name="datePresence"></param>
        /// <returns></returns>
        public static string ScriptDatePresence(UbiDate datePresence)
        {
            // The contract must have started on or before the presence date; hiring on that very
            // day counts as present.
            string date1 = ScriptInferieurEgalDate(DateEmbauche, datePresence);
            // An open contract has no DateRupture, so the null test keeps contracts that have not
            // ended. A break on the presence date itself still counts as present, because the
            // comparison is inclusive.
            string date2 = ScriptConcatene(ScriptEgalDate(DateRupture, null), Ou, ScriptSuperieurEgalDate(DateRupture, datePresence));
            // The parentheses keep Ou inside the DateRupture test. Without them, Et would bind
            // first and a contract with a break on or after the date would match regardless of
            // hiring date.
            return ScriptConcatene(date1, Et, "(" + date2 + ")");
        }

        #endregion
    }
}
