/*
 * Builds a Windows Forms wizard in which the user either attaches an existing private application
 * by its identifier or registers a new one with contact details, then reviews an application page
 * with its conditions. The constructor creates seven pages, sets which buttons each shows, fills
 * the mode, creation, registration, application and error pages with controls, and installs the
 * pages in a fixed order. Each filled page's ValidatePage event asks the presenter to validate it,
 * using the enum value from GetWizardPage, and stays on the page when the presenter refuses.
 * OnBeforePageSelect sends navigation from the mode page to the registration or creation page,
 * depending on the checked radio button, and raises LoadPage for the target. Public properties and
 * methods give the presenter built in the constructor the entered values, page selection, error
 * markers and the current application and contact.
 */
using log4net;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.ErrorProviderExt;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;
using CalneLia.Kernel.Gui.Controls.CloudConnector;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Site;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public class CloudConnectorApplicationActivationWizard : Wizard, ICloudConnectorApplicationActivationView, IView
    {
        /// <summary>
        /// The seven pages are created in the constructor and installed in Pages in declaration
        /// order. GetWizardPage and SetCurrentWizardPage map between these instances and the page
        /// enum.
        /// </summary>
        private WizardWelcomePage welcomePage;
        private WizardPage modeChoicePage;
        private WizardPage creationPage;
        private WizardPage registrationPage;
        private WizardPage applicationPage;
        private WizardPage errorPage;
        private WizardThanksPage thanksPage;
        /// <summary>
        /// Supplies page titles, texts and error messages. ShowError uses the error enum's name as
        /// the resource key.
        /// </summary>
        private ResourceManager rm;
        /// <summary>
        /// Marks the control tied to each reported error. Markers build up until ClearErrors.
        /// </summary>
        private ErrorProviderEx errorProvider1;
        /// <summary>
        /// radioButton1 selects attaching an existing application and radioButton2 selects
        /// registering a new one. Both sit in one panel, so checking one unchecks the other.
        /// </summary>
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private WGroupContainer creationPageContainer;
        private WGroupXP newApplicationGroup;
        private WLabelControl<WText> newApplicationNameControl;
        private WLabelControl<WRichText> newApplicationDescriptionControl;
        private WLabelControl<WText> newApplicationUrlControl;
        private WLabelControl<WText> newApplicationLogoControl;
        private WLabelControl<WCombo> newApplicationTypeControl;
        private WGroupXP contactGroup;
        private WLabelControl<WLabel> contactInfoControl;
        private WLabelControl<WText> contactNameControl;
        private WLabelControl<WText> contactFirstNameControl;
        private WLabelControl<WText> contactEmailControl;
        private WLabelControl<WText> contactEmailConfirmControl;
        private WLabelControl<WText> contactPhoneNumberControl;
        private WGroupContainer registrationPageContainer;
        private WLabelControl<WText> applicationIdControl;
        private CloudConnectorApplicationControl applicationControl;
        private IContainer components;
        /// <summary>
        /// labelWidth is the label width for every field on the creation and registration pages.
        /// labelHeight is used only as the height of the multi-line description field.
        /// </summary>
        private int labelWidth = 200;
        private int labelHeight = 75;

        /// <summary>
        /// The order of steps matters. The presenter, IsEntity, the resource manager and the error
        /// provider must all exist before the Initialize* helpers run, because those helpers read
        /// them.
        /// </summary>
        public CloudConnectorApplicationActivationWizard(EnumActivationApplication isEntity)
        {
            Presenter = new CloudConnectorApplicationActivationPresenter(this, SiteCoala.siteCoalaClass._LeSite().CloudConnectorService);
            // This must be set before InitializeApplicationPage, which passes it to the
            // application control.
            IsEntity = isEntity;
            InitializeComponent();
            // This is created after InitializeComponent but before the first GetString call, so
            // every title lookup below has a source.
            rm = new ResourceManager(typeof(CloudConnectorApplicationActivationWizard));
            errorProvider1 = new ErrorProviderEx();

            SetTitle(rm.GetString("Title"));

            welcomePage = new WizardWelcomePage();
            modeChoicePage = new WizardPage();
            creationPage = new WizardPage();
            registrationPage = new WizardPage();
            applicationPage = new WizardPage();
            errorPage = new WizardPage();
            thanksPage = new WizardThanksPage();

            welcomePage.Title = rm.GetString("WelcomePageTitle");
            welcomePage.Description = rm.GetString("WelcomePageDescription");
            welcomePage.Message = rm.GetString("WelcomePageMessage");
            welcomePage.LinkTextMessage = rm.GetString("WelcomePageLinkTextMessage");
            welcomePage.LinkUrlMessage = rm.GetString("WelcomePageLinkUrlMessage");
            // The link is shown only when its resource text is non-empty. A missing resource gives
            // null, which hides the link.
            welcomePage.LinkTextMessageVisible = !string.IsNullOrEmpty(welcomePage.LinkTextMessage);
            // The welcome page is first in Pages, so it has nothing to go back to.
            welcomePage.BackEnabled = false;

            modeChoicePage.Title = rm.GetString("ModeChoicePageTitle");
            // Back is also disabled on the mode page. Once the user reaches the mode choice,
            // returning to the welcome page is not offered.
            modeChoicePage.BackEnabled = false;

            creationPage.Title = rm.GetString("CreationPageTitle");
            // The creation and registration pages are alternative branches reached from the mode
            // page, so both link back to it as their previous page.
            creationPage.PreviousPage = modeChoicePage;
            // The creation page is a terminal step: Finish replaces Next. Entering the new
            // application's details is the last page of that branch.
            creationPage.FinishVisible = true;
            creationPage.FinishEnabled = true;
            creationPage.NextEnabled = false;
            creationPage.NextVisible = false;
            creationPage.HelpVisible = false;

            registrationPage.Title = rm.GetString("RegistrationPageTitle");
            registrationPage.Description = rm.GetString("RegistrationPageDescription");
            // The registration page keeps its default buttons. In the Pages order it is followed
            // by applicationPage, which is the end of the attach branch.
            registrationPage.PreviousPage = modeChoicePage;

            applicationPage.Title = rm.GetString("ApplicationPageTitle");
            applicationPage.Description = rm.GetString("ApplicationPageDescription");
            // The application page ends the attach branch with Finish and no Next or Help.
            applicationPage.FinishVisible = true;
            applicationPage.FinishEnabled = true;
            applicationPage.NextEnabled = false;
            applicationPage.NextVisible = false;
            applicationPage.HelpVisible = false;

            applicationPage.FinishVisible = true;
            applicationPage.FinishEnabled = true;
            applicationPage.NextEnabled = false;
            applicationPage.NextVisible = false;
            applicationPage.HelpVisible = false;

            errorPage.Title = rm.GetString("ErrorPageTitle");
            errorPage.Description = rm.GetString("ErrorDescriptionTitle");
            // The error page leaves the user only Finish. Back, Next, Cancel and Help are all
            // hidden, so the wizard can only be closed from here.
            errorPage.BackVisible = false;
            errorPage.BackEnabled = false;
            errorPage.NextVisible = false;
            errorPage.NextEnabled = false;
            errorPage.FinishVisible = true;
            errorPage.FinishEnabled = true;
            errorPage.CancelVisible = false;
            errorPage.HelpVisible = false;

            thanksPage.Title = rm.GetString("ThanksPageTitle");
            thanksPage.Description = rm.GetString("ThanksPageDescription");
            thanksPage.ContinueText = rm.GetString("ThanksPageContinue");
            // The thanks page is configured like the error page: Finish is its only exit.
            thanksPage.BackVisible = false;
            thanksPage.BackEnabled = false;
            thanksPage.NextVisible = false;
            thanksPage.NextEnabled = false;
            thanksPage.FinishVisible = true;
            thanksPage.FinishEnabled = true;
            thanksPage.CancelVisible = false;
            thanksPage.HelpVisible = false;

            // The welcome and thanks pages get no extra controls. Only these five pages are filled
            // and given presenter validation.
            InitializeModeChoicePage();
            InitializeCreationPage();
            InitializeRegistrationPage();
            InitializeApplicationPage();
            InitializeErrorPage();

            // Pages is replaced between BeginInit and EndInit, the same bracketing
            // InitializeComponent uses when it sets an empty page array.
            BeginInit();
            Pages = new WizardPage[] { welcomePage, modeChoicePage, creationPage, registrationPage, applicationPage, errorPage, thanksPage };
            EndInit();
        }

        public CloudConnectorApplicationActivationPresenter Presenter { get; }

        /// <summary>
        /// The raw text of the identifier field, with no trimming. The presenter's validation
        /// decides whether it is acceptable.
        /// </summary>
        public string ApplicationId => applicationIdControl.Widget.Text;

        public bool AllowUserConditions => applicationControl.AllowUserConditions;

        /// <summary>
        /// True only when "new application" is checked. It is false both in attach mode and before
        /// any choice is made.
        /// </summary>
        public bool CreationMode => radioButton2.Checked;

        private IApplication Application { get; set; }
        private IContact Contact { get; set; }
        public EnumActivationApplication IsEntity { get; set; }
        /// <summary>
        /// False until the user checks one of the two radio buttons, since neither starts checked.
        /// </summary>
        public bool ChoiceOk => radioButton1.Checked || radioButton2.Checked;
        public string NewApplicationName => newApplicationNameControl.Widget.Text;

        public string NewApplicationDescription => newApplicationDescriptionControl.Widget.Text;

        /// <summary>
        /// An empty field reads as null, so an unfilled optional URL is reported as absent. Text
        /// made only of spaces is passed through unchanged.
        /// </summary>
        public string NewApplicationUrl => newApplicationUrlControl.Widget.Text != string.Empty
                                           ? newApplicationUrlControl.Widget.Text
                                           : null;

        /// <summary>
        /// The logo field follows the same rule as the URL: empty text becomes null.
        /// </summary>
        public string NewApplicationLogo => newApplicationLogoControl.Widget.Text != string.Empty
                                            ? newApplicationLogoControl.Widget.Text
                                            : null;

        /// <summary>
        /// Returns the chosen item string, for example "Crm", or null when nothing is selected.
        /// </summary>
        public string NewApplicationType => newApplicationTypeControl.Widget.SelectedItem as string;

        public string ContactLastName => contactNameControl.Widget.Text;

        public string ContactFirstName => contactFirstNameControl.Widget.Text;

        public string ContactEmail => contactEmailControl.Widget.Text;

        public string ContactEmailConfirmation => contactEmailConfirmControl.Widget.Text;

        public string ContactPhoneNumber => contactPhoneNumberControl.Widget.Text;

        public string TextCgu => applicationControl.TextCgu;
        public string VersionCgu => applicationControl.VersionCgu;
        /// <summary>
        /// These expose the application control's checkbox widgets themselves, not their checked
        /// state.
        /// </summary>
        public WCheck CguCheck => applicationControl.WcheckCGU;
        public WCheck UserConditionsCheck => applicationControl.WCheckUserConditions;

        /// <summary>
        /// Raised from OnBeforePageSelect with the enum value of the page about to be shown, after
        /// any mode-based redirection.
        /// </summary>
        public event Action<CloudConnectorApplicationActivationWizardPage> LoadPage;

        /// <summary>
        /// Builds the two mutually exclusive mode choices in one filling panel. Layout is suspended
        /// while the controls are added and resumed afterwards.
        /// </summary>
        private void InitializeModeChoicePage()
        {
            Panel panel2 = new Panel();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            modeChoicePage.SuspendLayout();
            panel2.SuspendLayout();

            //panel2
            panel2.Controls.Add(radioButton2);
            panel2.Controls.Add(radioButton1);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(200, 100);
            panel2.TabIndex = 2;

            // radioButton1
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(74, 32);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(85, 17);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = "Rattachement d'une application privée déjà existante";
            radioButton1.Font = new Font("FontFamily", 10);
            radioButton1.UseVisualStyleBackColor = true;

            // radioButton2
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(74, 56);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(85, 17);
            radioButton2.TabIndex = 1;
            radioButton2.TabStop = true;
            radioButton2.Text = "Enregistrement d'une nouvelle application privée";
            radioButton2.Font = new Font("FontFamily", 10);
            radioButton2.UseVisualStyleBackColor = true;

            // modeChoicePage
            modeChoicePage.Controls.Add(panel2);

            modeChoicePage.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();

            // The presenter decides whether the user may leave this page. ChoiceOk is available
            // for that check.
            AddValidationToPage(modeChoicePage);
        }

        /// <summary>
        /// Lays out two non-collapsible groups: the new application's fields, then the referring
        /// contact's fields. Their values are read back through the NewApplication* and Contact*
        /// properties.
        /// </summary>
        private void InitializeCreationPage()
        {
            creationPageContainer = new WGroupContainer() { Dock = DockStyle.Fill };

            // newApplicationGroup
            newApplicationGroup = new WGroupXP() { Text = "Application" };
            newApplicationGroup.CanCollapse = false;

            // newApplicationNameControl
            newApplicationNameControl = new WLabelControl<WText>() { EnableSplitter = false };
            newApplicationNameControl.Label.Text = "Nom de l'application";
            newApplicationNameControl.Label.Width = labelWidth;
            newApplicationNameControl.TabIndex = 0;
            // Tab moves focus out of the field instead of being typed into it. Each single-line
            // field on this page sets this.
            newApplicationNameControl.Widget.TabKeyIsInput = false;

            newApplicationGroup.Controls.Add(newApplicationNameControl);

            // newApplicationDescriptionControl
            newApplicationDescriptionControl = new WLabelControl<WRichText>() { EnableSplitter = false };
            newApplicationDescriptionControl.Label.Text = "Description de l'application";
            newApplicationDescriptionControl.Label.Width = labelWidth;
            // Only the multi-line description field is given extra height.
            newApplicationDescriptionControl.Height = labelHeight;
            newApplicationDescriptionControl.TabIndex = 1;

            newApplicationGroup.Controls.Add(newApplicationDescriptionControl);

            // newApplicationUrlControl
            newApplicationUrlControl = new WLabelControl<WText>() { EnableSplitter = false };
            newApplicationUrlControl.Label.Text = "Url de l'application";
            newApplicationUrlControl.Label.Width = labelWidth;
            newApplicationUrlControl.TabIndex = 2;
            newApplicationUrlControl.Widget.TabKeyIsInput = false;

            newApplicationGroup.Controls.Add(newApplicationUrlControl);

            // newApplicationLogoControl
            newApplicationLogoControl = new WLabelControl<WText>() { EnableSplitter = false };
            newApplicationLogoControl.Label.Text = "Logo de l'application";
            newApplicationLogoControl.Label.Width = labelWidth;
            newApplicationLogoControl.TabIndex = 3;
            newApplicationLogoControl.Widget.TabKeyIsInput = false;

            newApplicationGroup.Controls.Add(newApplicationLogoControl);

            // newApplicationTypeControl
            newApplicationTypeControl = new WLabelControl<WCombo>() { EnableSplitter = false };
            newApplicationTypeControl.Label.Text = "Type de l'application";
            newApplicationTypeControl.Label.Width = labelWidth;
            // These strings are what NewApplicationType returns, so the presenter sees exactly
            // this text.
            newApplicationTypeControl.Widget.Items.Add("Import");
            newApplicationTypeControl.Widget.Items.Add("Export");
            newApplicationTypeControl.Widget.Items.Add("ImportExport");
            newApplicationTypeControl.Widget.Items.Add("Crm");
            newApplicationTypeControl.Widget.Items.Add("Facturation");
            newApplicationTypeControl.TabIndex = 2;
            newApplicationTypeControl.Widget.TabKeyIsInput = false;

            newApplicationGroup.Controls.Add(newApplicationTypeControl);

            // contactGroup
            contactGroup = new WGroupXP() { Text = "Contact" };
            contactGroup.CanCollapse = false;

            // contactInfoControl
            contactInfoControl = new WLabelControl<WLabel>() { EnableSplitter = false };
            contactInfoControl.Label.Text = "Renseignez les coordonnées de la personne référente";
            // The instruction label uses the form's current width rather than labelWidth, so it
            // spans the whole row.
            contactInfoControl.Label.Width = Width;
            // The label is disabled so it only displays the instruction and cannot be focused or
            // edited.
            contactInfoControl.Enabled = false;
            contactInfoControl.BorderStyle = BorderStyle.None;

            contactGroup.Controls.Add(contactInfoControl);

            // contactNameControl
            contactNameControl = new WLabelControl<WText>() { EnableSplitter = false };
            contactNameControl.Label.Text = "Nom";
            contactNameControl.Label.Width = labelWidth;
            contactNameControl.TabIndex = 6;
            contactNameControl.Widget.TabKeyIsInput = false;

            contactGroup.Controls.Add(contactNameControl);

            // contactFirstNameControl
            contactFirstNameControl = new WLabelControl<WText>() { EnableSplitter = false };
            contactFirstNameControl.Label.Text = "Prénom";
            contactFirstNameControl.Label.Width = labelWidth;
            contactFirstNameControl.TabIndex = 7;
            contactFirstNameControl.Widget.TabKeyIsInput = false;

            contactGroup.Controls.Add(contactFirstNameControl);

            // contactEmailControl
            contactEmailControl = new WLabelControl<WText>() { EnableSplitter = false };
            contactEmailControl.Label.Text = "Email";
            contactEmailControl.Label.Width = labelWidth;
            contactEmailControl.TabIndex = 8;
            contactEmailControl.Widget.TabKeyIsInput = false;

            contactGroup.Controls.Add(contactEmailControl);

            // contactEmailConfirmControl
            contactEmailConfirmControl = new WLabelControl<WText>() { EnableSplitter = false };
            contactEmailConfirmControl.Label.Text = "Confirmation de l'email";
            contactEmailConfirmControl.Label.Width = labelWidth;
            contactEmailConfirmControl.TabIndex = 9;
            contactEmailConfirmControl.Widget.TabKeyIsInput = false;

            contactGroup.Controls.Add(contactEmailConfirmControl);

            // contactPhoneNumberControl
            contactPhoneNumberControl = new WLabelControl<WText>() { EnableSplitter = false };
            contactPhoneNumberControl.Label.Text = "Numéro de téléphone portable";
            contactPhoneNumberControl.Label.Width = labelWidth;
            contactPhoneNumberControl.TabIndex = 10;
            contactPhoneNumberControl.Widget.TabKeyIsInput = false;

            contactGroup.Controls.Add(contactPhoneNumberControl);

            // creationPageContainer
            creationPageContainer.Controls.Add(newApplicationGroup);
            creationPageContainer.Controls.Add(contactGroup);

            creationPage.Controls.Add(creationPageContainer);

            AddValidationToPage(creationPage);
        }

        /// <summary>
        /// The attach branch needs only the identifier of an existing application, read back
        /// through ApplicationId.
        /// </summary>
        private void InitializeRegistrationPage()
        {
            registrationPageContainer = new WGroupContainer() { Dock = DockStyle.Fill };

            // applicationIdControl
            applicationIdControl = new WLabelControl<WText>() { EnableSplitter = false };
            applicationIdControl.Label.Text = "Identifiant de l'application";
            applicationIdControl.Label.Width = labelWidth;

            registrationPageContainer.Controls.Add(applicationIdControl);

            registrationPage.Controls.Add(registrationPageContainer);

            AddValidationToPage(registrationPage);
        }

        /// <summary>
        /// Hosts the control that shows the selected application and its conditions.
        /// AllowUserConditions, TextCgu, VersionCgu and the two checks are read from it.
        /// </summary>
        private void InitializeApplicationPage()
        {
            // applicationControl
            applicationControl = new CloudConnectorApplicationControl(IsEntity) { Dock = DockStyle.Fill };
            // IsEntity is passed to the constructor and also assigned, and SetCgu runs only after
            // this assignment.
            applicationControl.IsEntity = IsEntity;
            applicationControl.SetCgu();

            applicationPage.Controls.Add(applicationControl);

            AddValidationToPage(applicationPage);
        }

        /// <summary>
        /// Shows the failure text from the ErrorPageText resource. NotifyEnableApplicationFailed
        /// shows the same text in a dialog.
        /// </summary>
        private void InitializeErrorPage()
        {
            Panel panelError = new Panel();
            Label labelError = new Label();
            errorPage.SuspendLayout();
            panelError.SuspendLayout();
            
            // panelError
            panelError.Dock = DockStyle.Fill;
            panelError.Location = new Point(0, 0);
            panelError.Name = "panelError";
            panelError.Size = new Size(800, 400);

            // labelError
            labelError.AutoSize = true;
            labelError.Location = new Point(50, 32);
            labelError.Font = new Font("FontFamily", 10);
            labelError.Name = "labelError";
            labelError.Size = new Size(200, 200);
            labelError.Text = rm.GetString("ErrorPageText");

            errorPage.Controls.Add(labelError);

            errorPage.ResumeLayout(false);
            errorPage.PerformLayout();
            panelError.ResumeLayout(false);
            panelError.PerformLayout();

            AddValidationToPage(errorPage);
        }

        /// <summary>
        /// The lambda captures p, so each page's handler reports that page's own enum value. For
        /// example, the mode page's handler validates ModePage. A false result from the presenter
        /// sets Cancel, which keeps the user on the page.
        /// </summary>
        private void AddValidationToPage(WizardPage p)
        {
            p.ValidatePage += (s, ea) => ea.Cancel = !Presenter.ValidatePage(GetWizardPage(p));
        }

        /// <summary>
        /// SelectedPage is still the page being left at this point, which lets the mode page's
        /// choice redirect e.Page before it is shown.
        /// </summary>
        protected override void OnBeforePageSelect(WizardPageSelectEventArgs e)
        {
            base.OnBeforePageSelect(e);

            // Dans le cas où on vient de la page modeChoicePage, et suivant le choix effectué, on navigue sur la
            // page de création d'application ou sur la page de connexion de l'application
            if (SelectedPage == modeChoicePage)
            {
                // Only one of the two buttons can be checked. When neither is checked, e.Page
                // keeps the target the base wizard chose.
                if (radioButton1.Checked)
                {
                    e.Page = registrationPage;
                }

                if (radioButton2.Checked)
                {
                    e.Page = creationPage;
                }
            }

            // LoadPage receives the final target, so after the mode page it reports
            // RegistrationPage or CreationPage.
            LoadPage?.Invoke(GetWizardPage(e.Page));
        }

        /// <summary>
        /// Compares by reference against the seven page fields. The welcome page, and any page that
        /// matches none of them (including null), maps to WelcomePage.
        /// </summary>
        private CloudConnectorApplicationActivationWizardPage GetWizardPage(WizardPage p)
        {
            CloudConnectorApplicationActivationWizardPage page = CloudConnectorApplicationActivationWizardPage.WelcomePage;

            if (p == modeChoicePage)
            {
                page = CloudConnectorApplicationActivationWizardPage.ModePage;
            }
            else if (p == creationPage)
            {
                page = CloudConnectorApplicationActivationWizardPage.CreationPage;
            }
            else if (p == registrationPage)
            {
                page = CloudConnectorApplicationActivationWizardPage.RegistrationPage;
            }
            else if (p == applicationPage)
            {
                page = CloudConnectorApplicationActivationWizardPage.ApplicationPage;
            }
            else if (p == errorPage)
            {
                page = CloudConnectorApplicationActivationWizardPage.ErrorPage;
            }
            else if (p == thanksPage)
            {
                page = CloudConnectorApplicationActivationWizardPage.ThanksPage;
            }

            return page;
        }

        /// <summary>
        /// Reports the page currently shown, using the same mapping as validation and LoadPage.
        /// </summary>
        public CloudConnectorApplicationActivationWizardPage GetCurrentWizardPage()
        {
            return GetWizardPage(SelectedPage);
        }

        /// <summary>
        /// Selects the page instance matching the enum value. A value with no case here leaves the
        /// selection unchanged.
        /// </summary>
        public void SetCurrentWizardPage(CloudConnectorApplicationActivationWizardPage page)
        {
            switch (page)
            {
                case CloudConnectorApplicationActivationWizardPage.WelcomePage:
                    SelectedPage = welcomePage;
                    break;

                case CloudConnectorApplicationActivationWizardPage.ModePage:
                    SelectedPage = modeChoicePage;
                    break;

                case CloudConnectorApplicationActivationWizardPage.CreationPage:
                    SelectedPage = creationPage;
                    break;

                case CloudConnectorApplicationActivationWizardPage.RegistrationPage:
                    SelectedPage = registrationPage;
                    break;

                case CloudConnectorApplicationActivationWizardPage.ApplicationPage:
                    SelectedPage = applicationPage;
                    break;

                case CloudConnectorApplicationActivationWizardPage.ErrorPage:
                    SelectedPage = errorPage;
                    break;

                case CloudConnectorApplicationActivationWizardPage.ThanksPage:
                    SelectedPage = thanksPage;
                    break;
            }
        }

        /// <summary>
        /// Marks the control that matches the error kind, with text looked up under the error's
        /// name. For example, InvalidApplicationId reads the "InvalidApplicationId" resource and
        /// marks the identifier field. Error kinds with no case here mark nothing.
        /// </summary>
        public void ShowError(CloudConnectorApplicationActivationWizardError error, string errorMessage)
        {
            switch (error)
            {
                case CloudConnectorApplicationActivationWizardError.InvalidApplicationId:
                    errorProvider1.SetError(applicationIdControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.UnknownApplicationId:
                    errorProvider1.SetError(applicationIdControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.ApplicationConditionsNotValidated:
                    // Both condition errors point at parts of the application control rather than
                    // at fields of this form.
                    errorProvider1.SetError(applicationControl.UserConditionsControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.ApplicationCguNotValidated:
                    errorProvider1.SetError(applicationControl.LinkCGU, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidApplicationName:
                    errorProvider1.SetError(newApplicationNameControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidApplicationDescription:
                    errorProvider1.SetError(newApplicationDescriptionControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidApplicationUrl:
                    errorProvider1.SetError(newApplicationUrlControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidApplicationLogo:
                    errorProvider1.SetError(newApplicationLogoControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidApplicationType:
                    errorProvider1.SetError(newApplicationTypeControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidContactLastName:
                    errorProvider1.SetError(contactNameControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidContactFirstName:
                    errorProvider1.SetError(contactFirstNameControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidContactEmail:
                    errorProvider1.SetError(contactEmailControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidContactEmailConfirmation:
                    errorProvider1.SetError(contactEmailConfirmControl, rm.GetString(error.ToString()));
                    break;

                case CloudConnectorApplicationActivationWizardError.InvalidContactPhoneNumber:
                    errorProvider1.SetError(contactPhoneNumberControl, rm.GetString(error.ToString()));
                    break;
            }
        }


        /// <summary>
        /// Removes every marker set by ShowError at once.
        /// </summary>
        public void ClearErrors()
        {
            errorProvider1.Clear();
        }

        /// <summary>
        /// The application is always stored. It is pushed to the application control only in attach
        /// mode, meaning when "new application" is unchecked, including when no choice has been
        /// made.
        /// </summary>
        public void SetApplication(IApplication application)
        {
            Application = application;

            if (!CreationMode)
            {
                applicationControl.SetApplication(application);
            }
        }

        /// <summary>
        /// Returns the last value passed to SetApplication, or null if it was never called.
        /// </summary>
        public IApplication GetApplication()
        {
            return Application;
        }

        public void SetContact(IContact contact)
        {
            Contact = contact;
        }

        /// <summary>
        /// Returns the last value passed to SetContact, or null if it was never called.
        /// </summary>
        public IContact GetContact()
        {
            return Contact;
        }

        /// <summary>
        /// Returns the user's yes/no answer to the resource's quit question.
        /// </summary>
        public bool AskUserToConfirmBeforeQuit()
        {
            return CoalaCommonDialog
                .ChoiceYesNo_(rm.GetString("QuitConfirmation"), "Confirmation", true);
        }

        public void NotifyEnableApplicationFailed()
        {
            // Shows the same text as the error page, in a blocking stop dialog.
            CoalaCommonDialog.MessageStop_(rm.GetString("ErrorPageText"), null, null);
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. base.Dispose runs in both the
            // disposing and finalizing paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // CloudConnectorApplicationActivationWizard
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 601);
            Name = "CloudConnectorApplicationActivationWizard";
            Pages = new WizardPage[0];
            Text = "CloudConnectorApplicationActivationWizard";
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Forwards the presenter's subscription to the base wizard's event, so a handler can stop
        /// finishing by setting Cancel.
        /// </summary>
        event CancelEventHandler ICloudConnectorApplicationActivationView.BeforeFinish
        {
            add => base.BeforeFinish += value;
            remove => base.BeforeFinish -= value;
        }

        /// <summary>
        /// Forwards the presenter's subscription to the base wizard's cancel event, so a handler
        /// can veto cancelling, for example after AskUserToConfirmBeforeQuit.
        /// </summary>
        event CancelEventHandler ICloudConnectorApplicationActivationView.BeforeCancel
        {
            add => base.BeforeCancel += value;
            remove => base.BeforeCancel -= value;
        }

        /// <summary>
        /// The IView events map directly to the form's own Load, KeyDown and KeyUp events.
        /// </summary>
        event EventHandler IView.Load
        {
            add => Load += value;
            remove => Load -= value;
        }

        event KeyEventHandler IView.KeyDown
        {
            add => KeyDown += value;
            remove => KeyDown -= value;
        }

        event KeyEventHandler IView.KeyUp
        {
            add => KeyUp += value;
            remove => KeyUp -= value;
        }
        /// <summary>
        /// Satisfies IView by calling the form's own BringToFront.
        /// </summary>
        void IView.BringToFront() => BringToFront();
    }
}
