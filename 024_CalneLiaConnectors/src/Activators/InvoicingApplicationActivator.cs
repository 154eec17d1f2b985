/*
 * Activates the invoicing application for a company through cloud connector configuration events,
 * and reports whether its data file can be updated. Enabling a company runs the "activated" event
 * and then the "postactivated" event, and each first asks the connector which context name that
 * event uses. For "activated", a matching context factory is registered before the event executes:
 * a plain entity context or an SQL-backed invoicing entity. "postactivated" acts only in the SQL
 * context, where it can run the project-file export. Failures while executing events are shown as
 * warning dialogs instead of being thrown.
 */
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Model.Invoicing;
using CalneLia.Core.Services;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Database.Sql;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalneLia.Connectors.Activators
{
    public class InvoicingApplicationActivator : BaseApplicationActivator
    {
        /// <summary>
        /// These are the context names the connector can return for an event. CallActivatedEvent
        /// compares against both names and does nothing for any other value. CallPostActivatedEvent
        /// acts only on the SQL name.
        /// </summary>
        public const string ContextNameSql = "invoicingEntity";

        public const string ContextNameNoSql = "entity";

        public InvoicingApplicationActivator(Guid applicationId, string applicationName, string applicationType, ICloudConnectorService cloudConnectorService, ILogger logger)
            : base(applicationId, applicationName, applicationType, cloudConnectorService, logger)
        {
        }

        public override Task<List<ApplicationOption>> GetOptionsAsync()
        {
            // The option is true only when the GIEvolution right is bought and the SQL Server
            // manager is in use. Because && short-circuits, IsUsed is not queried when the right
            // is missing.
            bool achete = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("GIEvolution");
            return Task.FromResult(new List<ApplicationOption>
            {
                new ApplicationOption
                {
                    Key = ApplicationOptionsKeysEnum.updateDataFile,
                    Value = achete && CoalaManager.Instance.GetSqlServerManager().IsUsed(),
                },
            });
        }

        public override Task OnCompanyEnabledAsync(IEntityRole accountancyPractice, ICompanyRole company)
        {
            string companyCode = company.Code;

            // The activated event runs before the post-activated one. Neither returns a status, so
            // a failed activated event execution does not stop the post-activation step.
            CallActivatedEvent(company, companyCode);
            CallPostActivatedEvent(company, companyCode);

            return Task.CompletedTask;
        }

        private void CallActivatedEvent(ICompanyRole company, string companyCode)
        {
            var contextName = CloudConnectorService.GetCompanyApplicationsConfigurationEvents(
                company.CloudConnectorId,
                "activated",
                ApplicationId);

            // The context is registered before the event executes and is passed as a factory, so
            // the entity context is built only when the connector invokes it. If the name matches
            // neither constant, no context is set and no event runs.
            if (contextName == ContextNameNoSql)
            {
                CloudConnectorService.SetCompanyApplicationsContext(
                    company.CloudConnectorId,
                    contextName,
                    () => new EntityContext(
                        companyCode,
                        company.CloudConnectorId,
                        null));

                try
                {
                    CloudConnectorService.ExecuteCompanyApplicationsConfigurationEvents(
                        company.CloudConnectorId,
                        "activated",
                        ApplicationId);
                }
                catch
                {
                    // Any failure of the entity-context event gets one generic warning and is
                    // swallowed, so company enabling carries on.
                    CoalaCommonDialog.MessageExclam_(string.Format(Resources.InvoicingActivatedEventFailed, ApplicationName), null, null);
                }
            }
            else if (contextName == ContextNameSql)
            {
                CloudConnectorService.SetCompanyApplicationsContext(
                    company.CloudConnectorId,
                    contextName,
                    () =>
                    {
                        var sqlManager = new SqlServerManager(
                            ConfigurerCoala.configurerCoalaClass.SqlServerName,
                            ConfigurerCoala.configurerCoalaClass.SqlDataBaseName,
                            "sa",
                            ConfigurerCoala.configurerCoalaClass.SqlServerConfig.Password);

                        return new InvoicingEntity(
                            companyCode,
                            null,
                            company.InstitutionId,
                            company.CloudConnectorId,
                            sqlManager.ConnectionStringWithoutPassword,
                            sqlManager.SqlUser,
                            sqlManager.SqlPassword);
                    });

                try
                {
                    CloudConnectorService.ExecuteCompanyApplicationsConfigurationEvents(
                        company.CloudConnectorId,
                        "activated",
                        ApplicationId);
                }
                catch (NotSupportedException)
                {
                    // NotSupportedException gets its own database-access message. It must be
                    // caught before the general Exception handler, which takes every other
                    // failure.
                    CoalaCommonDialog.MessageExclam_(string.Format(Resources.InvoicingActivatedEventFailedAccessDatabase, ApplicationName), null, null);
                }
                catch (Exception)
                {
                    CoalaCommonDialog.MessageExclam_(string.Format(Resources.InvoicingActivatedEventFailed, ApplicationName), null, null);
                }
            }
        }

        private void CallPostActivatedEvent(ICompanyRole company, string companyCode)
        {
            var contextName = CloudConnectorService.GetCompanyApplicationsConfigurationEvents(
                company.CloudConnectorId,
                "postactivated",
                ApplicationId);

            if (contextName == ContextNameSql)
            {
                try
                {
                    // A failure here, including one raised by UpdateProjectsFile, ends the loop
                    // early and shows a single warning, so any actions after the failing one are
                    // skipped.
                    var actions = CloudConnectorService.GetCompanyApplicationsConfigurationEventsActionName(
                        company.CloudConnectorId,
                        "postactivated");

                    foreach (var action in actions)
                    {
                        // Only this action name is handled, and every other action listed for the
                        // event is ignored.
                        if (action == "updateProjectsFile")
                        {
                            UpdateProjectsFile();
                        }
                    }
                }
                catch (Exception)
                {
                    CoalaCommonDialog.MessageExclam_(string.Format(Resources.InvoicingPostActivatedEventFailed, ApplicationName), null, null);
                }
            }
        }

        private void UpdateProjectsFile()
        {
            // If the created object is not an ObjetLangageGOO, the cast yields null and the export
            // is skipped without any message.
            ObjetLangageGOO objetLangageGOO = ObjetLangageGOO.objetLangageGOOClass._NewNoReferenceWith_(null) as ObjetLangageGOO;

            if (objetLangageGOO == null)
            {
                return;
            }

            objetLangageGOO.Valeurs["classe"] = "TraitementsGI2";

            // The four booleans are pushed in this fixed order onto the stack passed to
            // creerFichierExport. Reordering them changes which argument each value fills.
            ValueStack pile = new ValueStack();
            pile.PushBool(false);
            pile.PushBool(false);
            pile.PushBool(true);
            pile.PushBool(true);

            objetLangageGOO.ExecuterRubriqueDeNom_au_valeurs_types_(
                "creerFichierExport",
                CoalaDateTime.Aujourdhui(),
                pile);
        }
    }
}
