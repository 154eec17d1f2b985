/*
 * Hosts a set of WizardPage panels in pagesContainer and moves between them through a
 * WizardManager, which records the selected page by name. Button clicks reach PerformHelp,
 * PerformFinish, PerformCancel, NextPage or PreviousPage, and most of these raise a cancellable
 * Before event before the matching event. Page changes go through the SelectedPage setter, which
 * validates the current page, raises BeforePageSelect and AfterPageSelect, and then calls
 * RefreshAppearance to copy the selected page's button and banner settings onto the dialog. When
 * the form is first shown, OnShown gives pagesContainer to the manager and calls its First before
 * the first refresh. A renderer from RendererManager that implements IWizardRenderer sets up the
 * dialog and each page added through AddPage or Pages.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>
    /// A wizard dialog
    /// </summary>
    public class Wizard : CalneLia.Kernel.Core.Gui.Widgets.WDialog, ISupportInitialize, IRendererControl
    {
        #region Members

        #region Fields
        /// <summary>
        /// Holds the array last given to the Pages setter. Pages added with AddPage go into
        /// pagesContainer but are not put in this array.
        /// </summary>
        WizardPage[] wizardPages = new WizardPage[0];
        /// <summary>
        /// Set in the constructor only when RendererManager.Renderer implements IWizardRenderer. A
        /// non-null value also means the wizard was registered in RendererManager.Controls, which
        /// Dispose undoes.
        /// </summary>
        private CalneLia.Kernel.Core.Gui.Forms.IWizardRenderer wrenderer;
        private CalneLia.Kernel.Core.Gui.Forms.RenderType renderType;
        #endregion

        #region Components

        /// <summary>
        /// Keeps track of the selected page by name. GetSelectedPage, RefreshAppearance and
        /// ValidateCurrentPage all read that name back to find the WizardPage.
        /// </summary>
        WizardManager manager;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel bannerPanel;
        private System.Windows.Forms.Panel panel1;
        private WButton helpButton;
        private WButton cancelButton;
        private WButton previousButton;
        private WButton nextButton;
        private WButton finishButton;
        /// <summary>
        /// The parent of every wizard page; OnShown hands it to the manager as its container.
        /// </summary>
        private System.Windows.Forms.Panel pagesContainer;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label descriptionLabel;

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// This event is fired when the Help button is pressed.
        /// </summary>
        [Category("Wizard Events")]
        [Description("This event is fired when the Help button is pressed.")]
        public event System.EventHandler Help;

        /// <summary>
        /// Occurs before the Back button is clicked.
        /// </summary>
        [Category("Wizard Events")]
        [Description("Occurs before the Back button is clicked.")]
        public event CancelEventHandler BeforeBack;

        /// <summary>
        /// This event is fired when the Back button is pressed or the PreviousPage method of the Wizard is called.
        /// </summary>
        [Category("Wizard Events")]
        [Description("This event is fired when the Back button is pressed or the PreviousPage method of the Wizard is called.")]
        public event System.EventHandler Back;

        /// <summary>
        /// Occurs before the Next button is clicked.
        /// </summary>
        [Category("Wizard Events")]
        [Description("Occurs before the Next button is clicked.")]
        public event CancelEventHandler BeforeNext;

        /// <summary>
        /// This event is fired when the Next button is pressed or the NextPage method of the Wizard is called.
        /// </summary>
        [Category("Wizard Events")]
        [Description("This event is fired when the Next button is pressed or the NextPage method of the Wizard is called.")]
        public event System.EventHandler Next;

        /// <summary>
        /// Occurs before the Finish button is clicked.
        /// </summary>
        [Category("Wizard Events")]
        [Description("Occurs before the Finish button is clicked.")]
        public event CancelEventHandler BeforeFinish;

        /// <summary>
        /// This event is fired when the Finish button is pressed.
        /// </summary>
        [Category("Wizard Events")]
        [Description("This event is fired when the Finish button is pressed.")]
        public event System.EventHandler Finish;

        /// <summary>
        /// Occurs before the Cancel button is clicked.
        /// </summary>
        [Category("Wizard Events")]
        [Description("Occurs before the Cancel button is clicked.")]
        public event CancelEventHandler BeforeCancel;

        /// <summary>
        /// This event is fired when the Cancel button is pressed.
        /// </summary>
        [Category("Wizard Events")]
        [Description("This event is fired when the Cancel button is pressed.")]
        public event System.EventHandler Cancel;

        /// <summary>
        /// This event is fired when the selected page is about to change.
        /// </summary>
        [Category("Wizard Events")]
        [Description("This event is fired when the selected page is about to change.")]
        public event System.EventHandler<WizardPageSelectEventArgs> BeforePageSelect;

        /// <summary>
        /// This event is fired when the selected page has changed.
        /// </summary>
        [Category("Wizard Events")]
        [Description("This event is fired when the selected page has changed.")]
        public event System.EventHandler<WizardPageSelectEventArgs> AfterPageSelect;

        /// <summary>
        /// Raises the Shown event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnShown(EventArgs e)
        {
            // The manager gets its container only here, so the selection and RefreshAppearance
            // below run only after the form has been shown.
            base.OnShown(e);
            manager.ContainerControl = pagesContainer;
            manager.First();

            // RefreshAppearance returns without doing anything if the manager's selected name does
            // not resolve to a WizardPage.
            RefreshAppearance();
        }

        /// <summary>
        /// Raises the BeforeBack event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnBeforeBack(CancelEventArgs e)
        {
            if (this.BeforeBack != null)
                this.BeforeBack(this, e);
        }

        /// <summary>
        /// Raises the Back event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnBack(System.EventArgs e)
        {
            if (this.Back != null)
                this.Back(this, e);
        }

        /// <summary>
        /// Raises the BeforeNext event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnBeforeNext(CancelEventArgs e)
        {
            if (this.BeforeNext != null)
                this.BeforeNext(this, e);
        }

        /// <summary>
        /// Raises the Next event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnNext(System.EventArgs e)
        {
            if (this.Next != null)
                this.Next(this, e);
        }

        /// <summary>
        /// Raises the BeforeFinish event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnBeforeFinish(CancelEventArgs e)
        {
            if (this.BeforeFinish != null)
                this.BeforeFinish(this, e);
        }

        /// <summary>
        /// Raises the Finish event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnFinish(System.EventArgs e)
        {
            if (this.Finish != null)
                this.Finish(this, e);
        }

        /// <summary>
        /// Raises the BeforeCancel event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnBeforeCancel(CancelEventArgs e)
        {
            if (this.BeforeCancel != null)
                this.BeforeCancel(this, e);
        }

        /// <summary>
        /// Raises the Cancel event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnCancel(System.EventArgs e)
        {
            if (this.Cancel != null)
                this.Cancel(this, e);
        }

        /// <summary>
        /// Raises the Help event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnHelp(System.EventArgs e)
        {
            if (this.Help != null)
                this.Help(this, e);
        }

        /// <summary>
        /// Raises the BeforePageSelect event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnBeforePageSelect(WizardPageSelectEventArgs e)
        {
            if (this.BeforePageSelect != null)
                this.BeforePageSelect(this, e);
        }

        /// <summary>
        /// Raises the AfterPageSelect event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnAfterPageSelect(WizardPageSelectEventArgs e)
        {
            if (this.AfterPageSelect != null)
                this.AfterPageSelect(this, e);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Performs help command.
        /// </summary>
        void PerformHelp()
        {
            this.OnHelp(System.EventArgs.Empty);
        }

        /// <summary>
        /// Performs finish command.
        /// </summary>
        void PerformFinish()
        {
            // A fresh CancelEventArgs starts with Cancel false, so the finish goes ahead unless a
            // BeforeFinish handler sets Cancel to true.
            CancelEventArgs e = new CancelEventArgs();
            this.OnBeforeFinish(e);
            if (!e.Cancel)
            {
                this.OnFinish(System.EventArgs.Empty);
                // Setting DialogResult on a form shown modally closes it. If BeforeFinish is
                // cancelled, neither Finish nor this line runs and the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Performs cancel command.
        /// </summary>
        void PerformCancel()
        {
            CancelEventArgs e = new CancelEventArgs();
            this.OnBeforeCancel(e);
            if (!e.Cancel)
            {
                this.OnCancel(System.EventArgs.Empty);
                // As with finish, a cancelled BeforeCancel leaves the dialog open and does not
                // raise Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Returns the selected page.
        /// </summary>
        /// <returns></returns>
        WizardPage GetSelectedPage()
        {
            // Returns null when no name is selected, or when the named component is not a
            // WizardPage.
            if (manager.SelectedName != null)
                return manager.GetComponentFromName(manager.SelectedName) as WizardPage;
            return null;
        }

        /// <summary>
        /// Sets the selected page.
        /// </summary>
        /// <param name="page">The selected page.</param>
        void SetSelectedPage(WizardPage page)
        {
            // A null page is ignored outright, so neither RefreshAppearance nor Invalidate runs.
            if (page == null)
                return;
            // Form.Validate checks the active control first, then ValidateCurrentPage lets the
            // current page veto leaving it. If either fails, the selection stays as it is but the
            // buttons are still refreshed below.
            if (Validate() && ValidateCurrentPage(page))
            {
                WizardPageSelectEventArgs e = new WizardPageSelectEventArgs(page);
                this.OnBeforePageSelect(e);

                // The name is read from e.Page after BeforePageSelect has been raised, not from
                // the page argument directly.
                manager.SelectedName = manager.GetName(e.Page);

                // SelectedPage is read back from the manager, so AfterPageSelect reports the page
                // that is actually selected now.
                OnAfterPageSelect(new WizardPageSelectEventArgs(SelectedPage));
            }
            // Runs whether or not the selection changed, so the button bar always matches the
            // current page.
            RefreshAppearance();
            Invalidate(true);
        }

        /// <summary>
        /// Adds a new wizard page.
        /// </summary>
        /// <param name="page">The page to add.</param>
        public void AddPage(WizardPage page)
        {
            // The page is added to the container first and only then set up by the renderer.
            // SetWizardPages does these two steps the other way round.
            this.pagesContainer.Controls.Add(page);
            if (this.wrenderer != null)
                this.wrenderer.InitWizardPage(page);
        }


        /// <summary>
        /// Selects the next wizard page.
        /// </summary>
        public void NextPage()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnBeforeNext(e);
            if (!e.Cancel)
            {
                // With no selected page, no page change happens but Next is still raised.
                if (this.SelectedPage != null)
                {
                    // In design mode, or when the page has no explicit NextPage link, the
                    // manager's NextControl decides the next page. Otherwise the link is followed.
                    if (this.DesignMode || this.SelectedPage.NextPage == null)
                        this.SelectedPage = manager.NextControl as WizardPage;
                    else
                        this.SelectedPage = this.SelectedPage.NextPage;
                }
                OnNext(System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Selects the previous wizard page.
        /// </summary>
        public void PreviousPage()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnBeforeBack(e);
            if (!e.Cancel)
            {
                if (this.SelectedPage != null)
                {
                    if (this.DesignMode || this.SelectedPage.PreviousPage == null)
                        this.SelectedPage = manager.PreviousControl as WizardPage;
                    else
                    {
                        // PageLoad is raised on the linked previous page before it is selected,
                        // passing the same CancelEventArgs used for BeforeBack. This happens only
                        // on this linked path; NextPage never raises PageLoad.
                        this.SelectedPage.PreviousPage.RaiseLoadPage(e);
                        this.SelectedPage = this.SelectedPage.PreviousPage;
                    }
                }
                OnBack(System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the wizard pages.
        /// </summary>
        /// <returns>An array containing the wizard pages.</returns>
        WizardPage[] GetWizardPages()
        {
            // This is the stored array as last assigned, not a list built from
            // pagesContainer.Controls.
            return wizardPages;
        }

        /// <summary>
        /// Sets the array containing the wizard pages.
        /// </summary>
        /// <param name="pages">The array containing the wizard pages.</param>
        void SetWizardPages(WizardPage[] pages)
        {
            // The array is stored even when pagesContainer does not exist yet. In that case the
            // pages are not added to any container.
            wizardPages = pages;
            if (pagesContainer == null)
                return;
            // Replaces all children of pagesContainer with the new pages, in array order, and sets
            // each one up with the renderer before adding it.
            this.pagesContainer.Controls.Clear();
            for (int i = 0; i < wizardPages.Length; i++)
            {
                if (this.wrenderer != null)
                    this.wrenderer.InitWizardPage(wizardPages[i]);
                this.pagesContainer.Controls.Add(wizardPages[i]);
            }
        }

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// Initialize a new instance of the Wizard class.
        /// </summary>
        public Wizard()
            : base()
        {
            // BeginInit and EndInit are called on the manager around InitializeComponent, so the
            // manager sees the designer-built controls as one init batch.
            this.manager = new WizardManager();
            this.manager.BeginInit();
            InitializeComponent();
            this.manager.EndInit();

            // Removes the pagesContainer add and remove handlers. Removing a delegate that was
            // never added has no effect.
            this.EndInit();

            // ControlBox and SizeGripStyle are set again after InitializeComponent, so these
            // values replace the ones it sets.
            this.AllowPreviousWithoutValidation = true;
            this.SizeGripStyle = SizeGripStyle.Auto;
            this.ControlBox = true;
            DisableCloseButton = true;
            ShowIcon = false;
            this.wrenderer = RendererManager.Renderer as IWizardRenderer;
            if (wrenderer != null)
            {
                // Registered only when a wizard renderer exists; Dispose removes the wizard under
                // the same condition.
                CalneLia.Kernel.Core.Gui.Forms.RendererManager.Controls.Add(this);
                wrenderer.InitWizard(this);
            }
        }

        /// <summary>
        /// Initialize a new instance of the Wizard class.
        /// </summary>
        /// <param name="showMode">show mode.</param>
        public Wizard(WindowShowMode showMode)
            : this()
        {
            // Runs after the parameterless constructor, so all of the setup above has already
            // happened.
            this.showMode = showMode;
        }

        #endregion

        /// <summary>
        /// Gets/Sets if the user can use previous wizard pages without validation. The default value is true.
        /// </summary>
        [Category("Behavior")]
        [Description("")]
        public bool AllowPreviousWithoutValidation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the selected wizard page.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the selected wizard page.")]
        public WizardPage SelectedPage
        {
            // Not cached: every read resolves the manager's selected name again.
            get { return GetSelectedPage(); }
            // Setting the property can leave the selection unchanged if validation fails; see
            // SetSelectedPage.
            set { SetSelectedPage(value); }
        }

        /// <summary>
        /// Gets/Sets the array that holds the pages.
        /// </summary>
        [Category("Appearance")]
        [Description("The array that holds the pages.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WizardPage[] Pages
        {
            get { return this.GetWizardPages(); }
            set { this.SetWizardPages(value); }
        }

        /// <summary>
        /// Gets the banner panel object.
        /// </summary>
        [Category("Appearance")]
        [Description("The banner panel")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel BannerPanel
        {
            get
            {
                return this.bannerPanel;
            }
        }

        /// <summary>
        /// Gets the title label object.
        /// </summary>
        [Category("Appearance")]
        [Description("The title label")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label TitleLabel
        {
            get
            {
                return this.titleLabel;
            }
        }

        /// <summary>
        /// Gets the description label object.
        /// </summary>
        [Category("Appearance")]
        [Description("The description label")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label DescriptionLabel
        {
            get
            {
                return this.descriptionLabel;
            }
        }

        /// <summary>
        /// Gets the help button object.
        /// </summary>
        [Category("Buttons")]
        [Description("The help button of the wizard.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button WizardHelpButton
        {
            get
            {
                return helpButton;
            }
        }

        /// <summary>
        /// Gets the finish button object.
        /// </summary>
        [Category("Buttons")]
        [Description("The finish button of the wizard.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WButton WizardFinishButton
        {
            get
            {
                return finishButton;
            }
        }

        /// <summary>
        /// Gets the next button object.
        /// </summary>
        [Category("Buttons")]
        [Description("The next button of the wizard.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WButton WizardNextButton
        {
            get
            {
                return nextButton;
            }
        }

        /// <summary>
        /// Gets the back button object.
        /// </summary>
        [Category("Buttons")]
        [Description("The back button of the wizard.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button WizardBackButton
        {
            get
            {
                return previousButton;
            }
        }

        /// <summary>
        /// Gets the cancel button object.
        /// </summary>
        [Category("Buttons")]
        [Description("The cancel button of the wizard.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button WizardCancelButton
        {
            get
            {
                return cancelButton;
            }
        }

        /// <summary>
        /// Attaches the pagesContainer add and remove handlers, so that pages added afterwards are
        /// named and registered through pagesContainer_ControlAdded. It does nothing while
        /// pagesContainer is null.
        /// </summary>
        public void BeginInit()
        {
            if (this.pagesContainer != null)
            {
                this.pagesContainer.ControlAdded += new ControlEventHandler(pagesContainer_ControlAdded);
                this.pagesContainer.ControlRemoved += new ControlEventHandler(pagesContainer_ControlRemoved);
            }
        }

        /// <summary>
        /// Detaches the handlers that BeginInit attached. Removal matches by target and method, so
        /// a new delegate instance here still removes the earlier one.
        /// </summary>
        public void EndInit()
        {
            if (this.pagesContainer != null)
            {
                this.pagesContainer.ControlAdded -= new ControlEventHandler(pagesContainer_ControlAdded);
                this.pagesContainer.ControlRemoved -= new ControlEventHandler(pagesContainer_ControlRemoved);
            }
        }

        /// <summary>
        /// Copies the selected page's Help, Finish, Next, Back and Cancel visibility and enabled
        /// flags onto the five buttons, and hides the banner for a FullPage page. Finish takes
        /// focus before Next. For a default WizardPage, Finish is hidden and Next is visible and
        /// enabled, so Next gets the focus.
        /// </summary>
        protected void RefreshAppearance()
        {
            WizardPage page = this.manager.GetComponentFromName(this.manager.SelectedName) as WizardPage;
            if (page == null)
                return;
            this.helpButton.Visible = page.HelpVisible;
            this.helpButton.Enabled = page.HelpEnabled;
            this.finishButton.Visible = page.FinishVisible;
            this.finishButton.Enabled = page.FinishEnabled;
            this.nextButton.Visible = page.NextVisible;
            this.nextButton.Enabled = page.NextEnabled;
            this.previousButton.Visible = page.BackVisible;
            this.previousButton.Enabled = page.BackEnabled;
            this.cancelButton.Visible = page.CancelVisible;
            this.cancelButton.Enabled = page.CancelEnabled;

            this.bannerPanel.Visible = !page.FullPage;
            this.titleLabel.Text = page.Title;
            this.descriptionLabel.Text = page.Description;
            if (this.finishButton.Visible && this.finishButton.Enabled)
                this.finishButton.Focus();
            else if (this.nextButton.Visible && this.nextButton.Enabled)
                this.nextButton.Focus();
        }

        /// <summary>
        /// Used before a click is carried out. For Next, Finish and Back, the selected page's
        /// ValidatePage can block the click; Cancel skips page validation. The matching Before
        /// event is then raised on the same CancelEventArgs. Any other button, such as Help,
        /// returns true with no checks.
        /// </summary>
        internal bool CanPerformClick(Button btn)
        {
            CancelEventArgs e = new CancelEventArgs(false);
            if (btn == nextButton || btn == finishButton || btn == previousButton || btn == cancelButton)
            {
                if (SelectedPage != null)
                {
                    if (btn == nextButton || btn == finishButton || btn == previousButton)
                        SelectedPage.RaiseValidatePage(e);
                    if (e.Cancel)
                    {
                        // Returns false at once, so no Before event is raised when the page
                        // rejects the click.
                        return !e.Cancel;
                    }
                }
                if (btn == nextButton) OnBeforeNext(e);
                else if (btn == previousButton) OnBeforeBack(e);
                else if (btn == finishButton) OnBeforeFinish(e);
                else if (btn == cancelButton) OnBeforeCancel(e);
            }
            return !e.Cancel;
        }

        private bool ValidateCurrentPage(WizardPage targetPage)
        {
            if (SelectedPage != null)
            {
                // Moving back to a page at a lower manager index skips validation while
                // AllowPreviousWithoutValidation is true. For example, going from index 2 to index
                // 1 returns true at once, while going from 1 to 2 raises ValidatePage.
                if (manager.GetIndex(targetPage) < manager.GetIndex(SelectedPage) && AllowPreviousWithoutValidation)
                    return true;
                CancelEventArgs e = new CancelEventArgs(false);
                SelectedPage.RaiseValidatePage(e);
                return !e.Cancel;
            }
            // With nothing selected yet, any target page is accepted.
            return true;
        }

        #region Events Handling

        void buttonHelp_Click(object sender, EventArgs e)
        {
            this.PerformHelp();
        }

        void buttonFinish_Click(object sender, EventArgs e)
        {
            this.PerformFinish();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            this.PerformCancel();
        }

        void buttonPrevious_Click(object sender, EventArgs e)
        {
            this.PreviousPage();
        }

        void buttonNext_Click(object sender, EventArgs e)
        {
            this.NextPage();
        }

        /// <summary>
        /// Gives an unnamed page a new name from the manager, calls the manager's Last, and copies
        /// the page's name into LayoutName. Non-WizardPage controls are ignored.
        /// </summary>
        void pagesContainer_ControlAdded(object sender, ControlEventArgs e)
        {
            WizardPage page = e.Control as WizardPage;
            if (page != null)
            {
                if (manager.GetName(page) == string.Empty)
                    manager.SetName(page, manager.GetNewName());
                manager.Last();
                page.LayoutName = manager.GetName(page);
                RefreshAppearance();
            }
        }

        void pagesContainer_ControlRemoved(object sender, ControlEventArgs e)
        {
        }

        #endregion

        #region Generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components and the renderer registration are released only on an explicit Dispose,
            // not during finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (this.wrenderer != null)
                {
                    CalneLia.Kernel.Core.Gui.Forms.RendererManager.Controls.RemoveIfPresent(this);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the banner (title and description labels), the button panel with the five
        /// WButtons wired to their click handlers, and pagesContainer. Layout and text come from
        /// the resource file. Finish is the only Primary button. ControlBox false and SizeGripStyle
        /// Hide are later replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard));
            this.bannerPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.helpButton = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.cancelButton = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.previousButton = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.nextButton = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.finishButton = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            this.pagesContainer = new System.Windows.Forms.Panel();
            this.bannerPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bannerPanel
            // 
            this.bannerPanel.Controls.Add(this.titleLabel);
            this.bannerPanel.Controls.Add(this.descriptionLabel);
            resources.ApplyResources(this.bannerPanel, "bannerPanel");
            this.bannerPanel.Name = "bannerPanel";
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Name = "titleLabel";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.helpButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.previousButton);
            this.panel1.Controls.Add(this.nextButton);
            this.panel1.Controls.Add(this.finishButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Normal;
            this.helpButton.Name = "helpButton";
            this.helpButton.Tag = resources.GetObject("helpButton.Tag");
            this.helpButton.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Normal;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Tag = resources.GetObject("cancelButton.Tag");
            this.cancelButton.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // previousButton
            // 
            resources.ApplyResources(this.previousButton, "previousButton");
            this.previousButton.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Normal;
            this.previousButton.Name = "previousButton";
            this.previousButton.Tag = resources.GetObject("previousButton.Tag");
            this.previousButton.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // nextButton
            // 
            resources.ApplyResources(this.nextButton, "nextButton");
            this.nextButton.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Normal;
            this.nextButton.Name = "nextButton";
            this.nextButton.Tag = resources.GetObject("nextButton.Tag");
            this.nextButton.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // finishButton
            // 
            resources.ApplyResources(this.finishButton, "finishButton");
            this.finishButton.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Primary;
            this.finishButton.Name = "finishButton";
            this.finishButton.Tag = resources.GetObject("finishButton.Tag");
            this.finishButton.Click += new System.EventHandler(this.buttonFinish_Click);
            // 
            // pagesContainer
            // 
            resources.ApplyResources(this.pagesContainer, "pagesContainer");
            this.pagesContainer.Name = "pagesContainer";
            // 
            // Wizard
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pagesContainer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bannerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Wizard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.bannerPanel.ResumeLayout(false);
            this.bannerPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
