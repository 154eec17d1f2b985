/*
 * Builds the two-page "Régularisations" wizard, whose parameter page and rubric/variable page
 * share one handler. When an existing calculation id is supplied, its rubric code, period and id
 * are stored first, and the wizard opens on the second page. Changes to the regularisation rubric
 * or variable models reload the matching lists on the UI thread. Closing the form also notifies
 * the rubric/variable page.
 */
using System;
using System.Windows.Forms;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Declarations;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using System.ComponentModel;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class DSNAssistantRegularisation : PaieNamedWizard
    {

        public enum TypeDialog
        {
            Standard,
            Fractionnement
        }

        public override string FinishTextButton => "Enregistrer";

        /// <summary>
        /// The handler given to the base constructor is always a
        /// `CreationDSNRegularisationsParametresHandler`, so this cast holds.
        /// </summary>
        public CreationDSNRegularisationsParametresHandler ParametresHandler => (CreationDSNRegularisationsParametresHandler)Handler;

        private DSNAssistantRegularisation()
            : this(null)
        {
        }

        /// <summary>
        /// This overload builds a wizard for the given owner with no rubric, period or dates.
        /// </summary>
        public DSNAssistantRegularisation(PaieForm owner)
           : this(owner, null, null, null, null, null)
        {
        }

        /// <summary>
        /// The handler is built from the two dates before any page exists. The pages then receive
        /// it together with the payroll manager.
        /// </summary>
        public DSNAssistantRegularisation(PaieForm owner, string codeRubrique, UbiDate periodeDeclaration, Guid? idCalculDonneeRegularisation, UbiDate dateDebutRegularisation, UbiDate dateFinRegularisation)
            : base(owner, new CreationDSNRegularisationsParametresHandler(dateDebutRegularisation, dateFinRegularisation))
        {
            InitializeComponent();

            this.Title = "Régularisations";

            Titre = this.Title;

            UbiList<IPaieNamedWizardPage> pages = new UbiList<IPaieNamedWizardPage>();

            if (idCalculDonneeRegularisation != null)
            {
                // A non-null calculation id marks the regularisation as already created and copies
                // its rubric code and declaration period.
                ParametresHandler.Parametres.AlreadyCreate = true;
                ParametresHandler.Parametres.CodeRubriqueDSN = codeRubrique;
                ParametresHandler.Parametres.PeriodeDeclaration = periodeDeclaration;
                // Rebuilding the Guid from its string form yields a value equal to the one passed
                // in.
                ParametresHandler.Parametres.IdCalculRegularisationDSN = new Guid(idCalculDonneeRegularisation.Value.ToString());
            }


            // Pages are stored on the handler before `SetPages`, so that `Finish` and `Cancel` can
            // reach the rubric/variable page. The list order fixes the indexes: parameters at 0,
            // rubrics and variables at 1.
            ParametresHandler.PageParametre = new DSNAssistantRegularisationParametre(CurrentPaieMainManager, ParametresHandler);
            pages.Add(this.ParametresHandler.PageParametre);

            ParametresHandler.PageRubriqueVariable = new DSNAssistantRegularisationRubriqueVariable(CurrentPaieMainManager, ParametresHandler);
            pages.Add(this.ParametresHandler.PageRubriqueVariable);

            // Editing an existing calculation skips the parameter page and starts at index 1. A
            // new regularisation starts at index 0.
            if (idCalculDonneeRegularisation != null)
            {
                SetPages(pages, pages.Count > 0 ? pages[1] : null);
            }
            else
            {
                SetPages(pages, pages.Count > 0 ? pages[0] : null);
            }

        }

        /// <summary>
        /// One delegate field is reused for both refresh methods, so that the calls from other
        /// threads can go through `Invoke`.
        /// </summary>
        private delegate void _synchroProxyDelegate(bool keepSelection);

        private _synchroProxyDelegate _synchroProxy;

        private void RemplitRubriques(bool keepSelection)
        {
            this.ParametresHandler?.PageRubriqueVariable.LoadRubriques();
        }

        private void RemplitVariables(bool keepSelection)
        {
            this.ParametresHandler?.PageRubriqueVariable.LoadVariables();
        }

        protected override PaieGrille[] GrillesRegisteredForProxies
        {
            get
            {
                return this.ParametresHandler?.PageRubriqueVariable.GrillesRegisteredForProxies();
            }
        }

        /// <summary>
        /// `Invoke` runs the reload synchronously on the form's thread when the event arrives on
        /// another thread. Otherwise the reload runs directly. A change to the rubric association
        /// factory reloads rubrics, and a change to the variable association factory reloads
        /// variables.
        /// </summary>
        protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
        {
            if (factory == CstAssociationCalculDonneeRubriqueRegularisation.EntiteModel)
            {
                if (InvokeRequired)
                {
                    this._synchroProxy = RemplitRubriques;
                    Invoke(this._synchroProxy, new object[] { true });
                }
                else
                {
                    RemplitRubriques(true);
                }
            }

            if (factory == CstAssociationCalculDonneeVariableRegularisation.EntiteModel)
            {
                if (InvokeRequired)
                {
                    this._synchroProxy = RemplitVariables;
                    Invoke(this._synchroProxy, new object[] { true });
                }
                else
                {
                    RemplitVariables(true);
                }
            }
        }

        /// <summary>
        /// The base closing logic runs before the page is notified.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            this.ParametresHandler.PageRubriqueVariable.OnFormClosing();
        }

        #region Composants

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DSNAssistantRegularisation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(584, 381);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "DSNAssistantRegularisation";
            this.ShowIcon = false;
            this.Text = "";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
