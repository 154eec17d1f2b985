using System;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN 
{
    /// <summary>Constantes pour le métier VersementOpsDSN</summary>
    public class CstVersementOpsDSN : CstDeclarationDSN
    {
        #region METIER

        /// <summary>Model de l'entité VersementOpsDSN</summary>
        public static VersementOpsDSNModel EntiteModel { get { return CstDeclarationDSN.PaquetModel?.VersementOpsDSNModel; } }

        /// <summary>Nom de la table (à retourner par XXXXXXXXXX.TableName)</summary>
        public static string TableName { get { return EntiteModel?.TableName; } }

        /// <summary>Nom de l'instance (à retourner par INameHolder.Name)</summary>
        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>Nom de la propriété dans la base de données : IdDsnOrigine</summary>
        public static string IdDsnOrigine { get { return EntiteModel?.IdDsnOrigineProperty.Name; } }

        /// <summary>Nom de la propriété dans la base de données : DateEcheancePaiement</summary>
        public static string DateEcheancePaiement { get { return EntiteModel?.DateEcheancePaiementProperty.Name; } }

        /// <summary>Nom de la propriété dans la base de données : Periodicite</summary>
        public static string Periodicite { get { return EntiteModel?.PeriodiciteProperty.Name; } }

        /// <summary>Nom de la propriété dans la base de données : IdEtablissementOrigine</summary>
        public static string IdEtablissementOrigine { get { return EntiteModel?.IdEtablissementOrigineProperty.Name; } }

        /// <summary>Nom de la propriété dans la base de données : IdEtablissementPayeur</summary>
        public static string IdEtablissementPayeur { get { return EntiteModel?.IdEtablissementPayeurProperty.Name; } }
        
        /// <summary>Nom de la propriété dans la base de données : DateDsnOrigine</summary>
        public static string DateDsnOrigine { get { return EntiteModel?.DateDsnOrigineProperty.Name; } }

        /// <summary>Nom de la propriété dans la base de données : IdCotisationEtablissementDSN</summary>
        public static string IdCotisationEtablissementDSN { get { return EntiteModel?.IdCotisationEtablissementDSNProperty.Name; } }

        /// <summary>Nom de la propriété dans la base de données : IdEtablissementDeclarant</summary>
        public static string IdEtablissementDeclarant { get { return EntiteModel?.IdEtablissementDeclarantProperty.Name; } }

        /// <summary>Nom de la propriété dans la base de données : DateDeclarationCotisation</summary>
        public static string DateDeclarationCotisation { get { return EntiteModel?.DateDeclarationCotisationProperty.Name; } }

        /// <summary>Propriétés Nom : IdSalarie</summary>
        public static string IdSalarie { get { return EntiteModel?.IdSalarieProperty.Name; } }

        #endregion

        #region SCRIPT

        /// <summary>Renvoi <code>InstanceId = id</code></summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string ScriptEgalInstanceId(Guid id) { return CstClasse.ScriptEgalGuid(InstanceId, id); }

        /// <summary>Renvoi le script pour la date d'écheance de paiement</summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public static string ScriptDateEcheancePaiement(UbiDate dateDebut, UbiDate dateFin)
        {
            // The payment due date is filtered only when both bounds are known; a half-open range
            // is never built here.
            if (dateDebut != null && dateFin != null)
            {
                // Both ends of the range are passed through, so the period limits both sides of
                // the due date.
                return CstClasse.ScriptBetweenDates(DateEcheancePaiement, dateDebut, dateFin);
            }
            // A missing bound gives null instead of a condition, so callers must check for null
            // before combining.
            return null;
        }

        /// <summary>Renvoi le script pour savoir si les bordereaux URSSAF sont à verser. Permet de savoir si une DSN est présente pour son établissement et si elle est avant la date d'échéance de l'action</summary>
        /// <param name="dsn"></param>
        /// <returns></returns>
        public static string ScriptAVerser(IDSNMensuelle dsn)
        {
            // A payment created by this exact declaration always qualifies, whatever its
            // establishment or dates.
            string dsnEtablissementPayeurObligatoire = CstClasse.ScriptEgalGuid(CstVersementOpsDSN.IdDsnOrigine, dsn.InstanceId);
            // This identifier test is reused twice below: once with the due date and once with the
            // declaration date.
            string versementEtablissement = CstClasse.ScriptEgalGuid(CstVersementOpsDSN.IdEtablissementPayeur, dsn.IdEtablissement);
            // Payments that came from this establishment but are paid by another one are matched
            // through the origin establishment.
            string etablissementEtDateEcheancePaiementOrigine = CstClasse.ScriptEgalGuid(CstVersementOpsDSN.IdEtablissementOrigine, dsn.IdEtablissement);
            // Due date is compared with the last day of the declaration month. For example, a
            // declaration dated in March matches payments due on 31 March.
            string dateEcheanceVersement = CstClasse.ScriptEgalDate(CstVersementOpsDSN.DateEcheancePaiement, dsn.Date.EndOfMonth);
            // The origin declaration date is compared exactly with dsn.Date, not with the end of
            // the month.
            string dateDeclarationEtablissement = CstClasse.ScriptEgalDate(CstVersementOpsDSN.DateDsnOrigine, dsn.Date);
            //versementEtablissement && dateEcheanceVersement
            string versement = CstClasse.ScriptConcatene(versementEtablissement, Et, dateEcheanceVersement);
            //etablissementEtDateEcheancePaiementOrigine && dateEcheanceVersement
            string paiementRattache = CstClasse.ScriptConcatene(etablissementEtDateEcheancePaiementOrigine, Et, dateEcheanceVersement);
            //versementEtablissement && dateDeclarationEtablissement
            string declarationAttachee = CstClasse.ScriptConcatene(versementEtablissement, Et, dateDeclarationEtablissement);
            // Each of the four cases is wrapped in parentheses before joining with Ou, so that
            // each Et pair stays grouped. Dropping them would let Et and Ou mix across the cases.
            return CstClasse.ScriptConcatene(CstClasse.AddParentheses(dsnEtablissementPayeurObligatoire), Ou, CstClasse.AddParentheses(versement), Ou, CstClasse.AddParentheses(paiementRattache), Ou, CstClasse.AddParentheses(declarationAttachee));
        }

        /// <summary>Renvoi le script pour les bordeaux URSSAF à déclaer.</summary>
        /// <param name="dsn"></param>
        /// <returns></returns>
        public static string ScriptBordereauxADeclarer(IDSNMensuelle dsn)
        {
            // Only payments whose origin declaration is this one are listed; the establishment and
            // date cases used for payments to make do not apply here.
            string dsnEtablissementPayeurObligatoire = CstClasse.ScriptEgalGuid(CstVersementOpsDSN.IdDsnOrigine, dsn.InstanceId);
            // The single condition is still parenthesised, so it can be joined safely with other
            // conditions.
            return CstClasse.ScriptConcatene(CstClasse.AddParentheses(dsnEtablissementPayeurObligatoire));
        }

        /// <summary>Renvoi le script pour les versements liés à l'établissement</summary>
        /// <returns></returns>
        public static string ScriptCotisationsEtablissementSalarie()
        {
            // The row must carry a declaring establishment.
            string etablissement = CstClasse.ScriptDifferentString(CstVersementOpsDSN.IdEtablissementDeclarant, null);
            // The row must also carry an employee, so only payments tied to both an establishment
            // and an employee are kept.
            string salarie = CstClasse.ScriptDifferentString(CstVersementOpsDSN.IdSalarie, null);
            return CstClasse.ScriptConcatene(CstClasse.AddParentheses(etablissement), Et, CstClasse.AddParentheses(salarie));
        }

        #endregion
    }
}
