/*
 * Registration wizard view with three pages: the practice and its owner, the default profile and
 * folder group, and a summary of the registering user. A presenter fills it through
 * ISfaRegistrationView. Practice text boxes are data-bound to the selected PracticeInfo, and the
 * two lists write straight into the SfaParameters given to SetConfigurationModel, so the Get
 * methods return those same objects as edited. Before each Next, the page is validated through the
 * ValidatePage event, and the presenter's results come back as error icons beside the fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Core.Model.Contact;
using CalneLia.Kernel.Core.Gui.Events;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;
using CalneLia.SfaConnector.Models;
using FluentValidation.Results;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>
    /// Wizard registering the practice with Sage for Accountants: the practice and its owner, the defaults used
    /// for users and folders created from the cloud, and the user who registers.
    /// </summary>
    public class SfaRegistrationWizard : Wizard, ISfaRegistrationView
    {
        /// <summary>
        /// Reasons the registering user is refused; GetResourceError turns each into its message.
        /// </summary>
        public enum OwnerMatchingError
        {
            CollaboratorDoesntExists,
            ConnectedBridgeError,
            OwnerDoesntMatch
        }

        private readonly WizardPage businessPage = new WizardPage { Title = "Cabinet", Description = "Le cabinet et son responsable" };
        private readonly WizardPage configurationPage = new WizardPage { Title = "Paramètres", Description = "Profil des collaborateurs et groupe des dossiers créés depuis Sage for Accountants" };
        private readonly WizardPage informationPage = new WizardPage { Title = "Inscription", Description = "Vérifiez vos informations", FinishVisible = true, FinishEnabled = true };
        /// <summary>
        /// Error icons stay still instead of blinking.
        /// </summary>
        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly ComboBox practices = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(PracticeInfo.Name) };
        /// <summary>
        /// Text boxes keyed by the property path they edit, such as "Address.City". Validation
        /// errors find their field by the same key.
        /// </summary>
        private readonly Dictionary<string, TextBox> practiceFields = new Dictionary<string, TextBox>();
        private readonly ComboBox profiles = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox folderGroups = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Label userSummary = new Label { Location = new Point(10, 10), Size = new Size(560, 200) };
        /// <summary>
        /// Null while SetConfigurationModel fills the lists, so the selection handlers do not write
        /// into a model.
        /// </summary>
        private SfaParameters configuration;

        public SfaRegistrationWizard()
        {
            Text = "Inscription à Sage for Accountants";
            var y = 10;
            AddField(businessPage, "Cabinet", practices, ref y);
            // A one-part path is a property of the practice. A two-part path is a property of its
            // Address or Owner.
            foreach (var (property, label) in new[]
                     {
                         ("Name", "Nom"), ("RegistrationNumber", "Siret"), ("Address.HouseNumber", "Numéro"), ("Address.TypeOfRoad", "Voie"),
                         ("Address.Address2", "Complément"), ("Address.PostCode", "Code postal"), ("Address.City", "Ville"),
                         ("Owner.FirstName", "Prénom du responsable"), ("Owner.LastName", "Nom du responsable"), ("Owner.Email", "E-mail du responsable")
                     })
            {
                var text = new TextBox();
                practiceFields[property] = text;
                AddField(businessPage, label, text, ref y);
            }

            // Choosing another practice moves every text box over to that practice's properties.
            practices.SelectedIndexChanged += (s, e) => BindPractice(practices.SelectedItem as PracticeInfo);
            y = 10;
            AddField(configurationPage, "Profil par défaut", profiles, ref y);
            AddField(configurationPage, "Groupe de dossiers par défaut", folderGroups, ref y);
            // Each selection is written into the configuration model at once, so nothing is copied
            // back when the wizard ends.
            profiles.SelectedIndexChanged += (s, e) => { if (configuration != null) configuration.UserCreation.DefaultProfile = profiles.SelectedItem as string; };
            folderGroups.SelectedIndexChanged += (s, e) => { if (configuration != null) configuration.FolderCreation.DefaultFolderGroup = folderGroups.SelectedItem as string; };
            informationPage.Controls.Add(userSummary);

            AddPage(businessPage);
            AddPage(configurationPage);
            AddPage(informationPage);

            AfterPageSelect += (s, e) => LoadPage?.Invoke(GetCurrentWizardPage());
            // Wraps the current page in the validation arguments and raises ValidatePage. The
            // handler's Cancel is copied back, so a failed validation keeps the wizard on that
            // page.
            BeforeNext += (s, e) =>
            {
                var args = new SfaValidatePageCancelEventArgs<SfaRegistrationWizardPage>(GetCurrentWizardPage());
                ValidatePage?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
        }

        public event Action<SfaRegistrationWizardPage> LoadPage;

        public event CancelEventHandler<SfaValidatePageCancelEventArgs<SfaRegistrationWizardPage>> ValidatePage;

        /// <summary>
        /// Puts a label and its control on one row and moves y down 26 px. The eleven business rows
        /// end at y 10 + 10 × 26 = 270.
        /// </summary>
        private static void AddField(WizardPage page, string label, Control control, ref int y)
        {
            page.Controls.Add(new Label { Text = label, Location = new Point(10, y + 3), Size = new Size(190, 20) });
            control.Location = new Point(200, y);
            control.Width = 340;
            page.Controls.Add(control);
            y += 26;
        }

        public SfaRegistrationWizardPage GetCurrentWizardPage()
        {
            // Any page other than the two later ones is reported as the business page.
            return SelectedPage == informationPage ? SfaRegistrationWizardPage.InformationPage
                 : SelectedPage == configurationPage ? SfaRegistrationWizardPage.ConfigurationPage
                 : SfaRegistrationWizardPage.BusinessPage;
        }

        public void SetPracticesModel(List<PracticeInfo> practiceInfos)
        {
            practices.DataSource = practiceInfos;
            // With one practice, or none, the list is locked, since there is nothing to choose.
            practices.Enabled = practiceInfos.Count > 1;
            // Binds the fields to the item the list now shows; with an empty list this only clears
            // them.
            BindPractice(practices.SelectedItem as PracticeInfo);
        }

        /// <summary>Each text box edits the property of the practice that its key names ("Owner.Email"...).</summary>
        private void BindPractice(PracticeInfo practice)
        {
            foreach (var field in practiceFields)
            {
                // Old bindings are removed first so a text box never edits the previous practice.
                // A null practice leaves every field unbound.
                field.Value.DataBindings.Clear();
                if (practice == null)
                {
                    continue;
                }

                var path = field.Key.Split('.');
                // Any first part other than "Address" is taken as the owner. For "Owner.Email",
                // the text box binds to practice.Owner and its Email property.
                object source = path.Length == 1 ? practice : path[0] == "Address" ? practice.Address : practice.Owner;
                // OnPropertyChanged writes each keystroke into the model, so GetPracticeModel
                // already holds the edits.
                field.Value.DataBindings.Add("Text", source, path.Last(), false, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        public PracticeInfo GetPracticeModel()
        {
            return practices.SelectedItem as PracticeInfo;
        }

        public void SetPracticeModelValidationResult(ValidationResult validationResult, bool showErrors)
        {
            foreach (var field in practiceFields.Values)
            {
                // Old errors are cleared even when showErrors is false, so a hidden result never
                // leaves stale icons.
                errorProvider.SetError(field, string.Empty);
            }

            if (!showErrors)
            {
                return;
            }

            // Messages are grouped by property and joined one per line; errors on a property with
            // no text box are not shown.
            foreach (var errors in validationResult.Errors.GroupBy(e => e.PropertyName))
            {
                // "Address.Address1" is the number and the street together.
                var key = errors.Key == "Address.Address1" ? "Address.TypeOfRoad" : errors.Key;
                if (practiceFields.TryGetValue(key, out var field))
                {
                    errorProvider.SetError(field, string.Join(Environment.NewLine, errors.Select(e => e.ErrorMessage)));
                }
            }
        }

        public void SetProfilesList(List<string> profileList)
        {
            profiles.DataSource = profileList;
        }

        public void SetFolderGroupsList(List<string> folderGroupList)
        {
            folderGroups.DataSource = folderGroupList;
        }

        public void SetConfigurationModel(SfaParameters model)
        {
            // The old model is detached first, so the selection changes made here write to no
            // model. The new model keeps its own values, and a value missing from a list is not
            // overwritten.
            configuration = null;
            profiles.SelectedItem = model.UserCreation.DefaultProfile;
            folderGroups.SelectedItem = model.FolderCreation.DefaultFolderGroup;
            configuration = model;
        }

        public SfaParameters GetConfigurationModel()
        {
            return configuration;
        }

        public void SetConfigurationModelValidationResult(ValidationResult validationResult, bool showErrors)
        {
            // Only errors on the default profile are shown, beside the profile list; other
            // configuration errors show no icon.
            errorProvider.SetError(profiles, showErrors
                ? string.Join(Environment.NewLine, validationResult.Errors.Where(e => e.PropertyName == "UserCreation.DefaultProfile").Select(e => e.ErrorMessage))
                : string.Empty);
        }

        public void SetUserModel(ICollaboratorRole collaborator)
        {
            // A collaborator without a person still gets a summary, with the name and e-mail left
            // blank.
            var person = collaborator.CollaboratorPerson;
            userSummary.Text = $"Vous vous inscrivez en tant que {person?.FirstName} {person?.LastName} ({person?.Email}).\n\n"
                               + "À la fin de l'inscription, le programme se ferme et la suite se fait dans votre navigateur.";
        }

        public string GetResourceError(OwnerMatchingError error)
        {
            switch (error)
            {
                case OwnerMatchingError.CollaboratorDoesntExists:
                    return "Le collaborateur connecté est introuvable parmi les contacts du cabinet.";
                case OwnerMatchingError.ConnectedBridgeError:
                    return "Le propriétaire du compte Sage n'a pas pu être lu.";
                default:
                    // Placeholders 0, 1 and 2 are filled by the caller.
                    return "Seul le propriétaire du compte Sage ({0}, {1} {2}) peut inscrire le cabinet.";
            }
        }
    }
}
