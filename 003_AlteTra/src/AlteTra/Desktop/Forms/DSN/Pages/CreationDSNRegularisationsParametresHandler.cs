/*
 * Carries the start and end dates of a regularisation in a parameter object, and ends the wizard
 * through its rubric/variable page. That page must be assigned before `Finish` or `Cancel` is
 * called.
 */
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using Valdera.Kernel.DateTime;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    public class CreationDSNRegularisationsParametresHandler : IPaieNamedWizardHandler
    {
        public CreationDSNRegularisationsParametres Parametres { get; }

        public CreationDSNRegularisationsParametresHandler(UbiDate dateDebutRegularisation, UbiDate dateFinRegularisation)
        {
            this.Parametres = new CreationDSNRegularisationsParametres(dateDebutRegularisation, dateFinRegularisation);
        }

        /// <summary>
        /// Finishing succeeds only if the page's transaction is submitted.
        /// </summary>
        public bool Finish()
        {
            return PageRubriqueVariable.SubmitTransaction();
        }

        /// <summary>
        /// Cancelling rolls back the page's transaction and always reports success.
        /// </summary>
        public bool Cancel()
        {
            PageRubriqueVariable.RollBackTransaction();
            return true;
        }

        /// <summary>
        /// Both pages are set by the "Régularisations" wizard constructor after it creates this
        /// handler.
        /// </summary>
        internal DSNAssistantRegularisationParametre PageParametre { get; set; }
        internal DSNAssistantRegularisationRubriqueVariable PageRubriqueVariable { get; set; }

    }
}
