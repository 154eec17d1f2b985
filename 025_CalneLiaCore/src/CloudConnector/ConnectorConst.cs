/*
 * Gathers string constants shared by the connector code: connector type and name terms, a payload
 * file name, the French field labels and update-action words that TimeLineIntegratedDetails writes
 * into report lines, and context names with an event type. All members are compile-time constants,
 * so changing a value changes the text written by every user of it.
 */
using System.Linq;

namespace CalneLia.Core.CloudConnector
{
    public class ConnectorConst
    {
        #region connector terms
        public const string invoicingTerm = "Invoicing";
        public const string crmTerm = "Crm";
        #endregion connector terms

        #region connectors terms
        /// <summary>
        /// beeyeTerm and autoentryTerm have the same values as the matching Key constants in
        /// ConnectorApps.
        /// </summary>
        public const string beeyeTerm = "beeye";
        public const string chiftTerm = "chift";
        public const string autoentryTerm = "autoentry";
        #endregion connector terms

        #region type payload terms
        public const string timeLineJsonTerm = "timeline.json";
        #endregion type payload terms

        #region types payload terms
        /// <summary>
        /// Built at compile time from timeLineJsonTerm, so it reads "Import datas from file
        /// timeline.json. " and ends with a period and a space.
        /// </summary>
        public const string exprImportDatasFromFileTimeLineJson = "Import datas from file " + timeLineJsonTerm + ". ";
        #endregion types payload terms

        #region watchdocs
        public const string termDate = "Date";
        public const string termIdentifiantLigne = "Identifiant de la ligne";
        public const string termIdentifiantActivite = "Identifiant de l'activité";
        public const string termIdentifiantCollaborateur = "Identifiant du collaborateur";
        public const string termIdentifiantMission = "Identifiant de la mission";
        public const string termTempsPasse = "Temps passé";
        public const string termQuantite = "Quantité";
        public const string termLibelle = "Libellé";
        /// <summary>
        /// In TimeLineIntegratedDetails these four words stand for UpdateAction.Add, Update and
        /// Delete, with Invalide for any other value.
        /// </summary>
        public const string termAjoutUpdateAction = "Ajout";
        public const string termModificationUpdateAction = "Modification";
        public const string termSuppressionUpdateAction = "Suppression";
        public const string termInvalideUpdateAction = "Invalide";
        #endregion watchdocs

        #region sage crm
        public const string termContextNameAccountingPeriod = "accountingPeriod";
        public const string termContextNameInvoicingEntity = "invoicingEntity";
        public const string termContextNameEntity = "entity";
        public const string termContextNameCompany = "company";
        public const string termContextNameContact = "contact";
        public const string termEventTypeActivated = "activated";
        #endregion sage crm
    }
}
