/*
 * Builds the SFA parameters form in code: two expandable groups, each holding a labelled combo,
 * one for the default user profile and one for the default folder group. The presenter fills the
 * combos with SetProfilesList and SetFolderGroupsList, then calls SetModel, which binds each
 * combo's SelectedItem to the model. Validation is driven from outside. Each combo's Validating
 * event is forwarded through ValidateForm, and the presenter answers by setting Cancel and calling
 * SetValidationResult to show error icons.
 */
using FluentValidation.Results;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Events;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo;
using CalneLia.Resources;
using CalneLia.SfaConnector.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    public partial class SfaParametersDialog : BaseDialog, ISfaParametersView
    {
        private ResourceManager rm;
        private WGroupContainer container;
        private WGroupXP userCreationGroup;
        private WLabelControl<WCombo> defaultProfileControl;
        private WGroupXP folderCreationGroup;
        private WLabelControl<WCombo> defaultFolderGroupControl;

        public SfaParametersDialog()
        {
            rm = new ResourceManager(typeof(SfaParametersDialog));

            // InitializeComponent runs first so that errorProviderEx1 exists and the form's size
            // is set before the groups are created and docked.
            InitializeComponent();
            InitializeComponents2();

            this.NotificationButton.Visible = false;

            Button1.Text = rm.GetString("Cancel");
            Button1.DialogResult = DialogResult.Cancel;
            Button2.Text = rm.GetString("OK");
            Button2.DialogResult = DialogResult.OK;

            CancelButton = Button1;
            AcceptButton = Button2;

            Icon = SageIcons.GeApp;
            SetTitle(rm.GetString("Title"));

            // ValidateChildren raises Validating on the combos, which reaches the presenter. If
            // any handler sets Cancel, the result is None and the dialog stays open instead of
            // closing with OK.
            Button2.Click += (s, e) => DialogResult = ValidateChildren() ? DialogResult.OK : DialogResult.None;
        }

        public SfaParametersPresenter Presenter { get; set; }

        private SfaParameters Model { get; set; }

        public SfaParameters GetModel()
        {
            return Model;
        }

        public void SetModel(SfaParameters model)
        {
            Model = model;
            InitializeBindings();
        }

        private void InitializeComponents2()
        {
            var labelColumnWidth = 200;

            container = new WGroupContainer
            {
                Dock = DockStyle.Fill
            };

            Controls.Add(container);
            // Index 0 puts the container at the front of the z-order, so it is docked last and
            // fills only the space the other docked controls leave.
            Controls.SetChildIndex(container, 0);

            userCreationGroup = new WGroupXP()
            {
                ExpandStates = ExpandStates.ExpandAll,
                Expanded = true,
                Text = rm.GetString("UserCreationGroupTitle")
            };

            // Layout is suspended while a group expands or collapses and resumed afterwards, so
            // the group is laid out once rather than at every step of the change.
            userCreationGroup.ExpandStateChanging += (s, e) => userCreationGroup.SuspendLayout();
            userCreationGroup.ExpandStateChanged += (s, e) => userCreationGroup.ResumeLayout();

            container.Controls.Add(userCreationGroup);

            defaultProfileControl = new WLabelControl<WCombo>
            {
                EnableSplitter = false,
            };

            defaultProfileControl.Label.Text = rm.GetString("DefaultProfileLabel");
            defaultProfileControl.Label.Width = labelColumnWidth;
            defaultProfileControl.Widget.Validating += (s, e) => OnValidateForm(e);

            userCreationGroup.Controls.Add(defaultProfileControl);

            folderCreationGroup = new WGroupXP()
            {
                ExpandStates = ExpandStates.ExpandAll,
                Expanded = true,
                Text = rm.GetString("FolderCreationGroupTitle")
            };

            folderCreationGroup.ExpandStateChanging += (s, e) => folderCreationGroup.SuspendLayout();
            folderCreationGroup.ExpandStateChanged += (s, e) => folderCreationGroup.ResumeLayout();

            container.Controls.Add(folderCreationGroup);

            defaultFolderGroupControl = new WLabelControl<WCombo>
            {
                EnableSplitter = false,
            };

            defaultFolderGroupControl.Label.Text = rm.GetString("DefaultFolderGroupLabel");
            defaultFolderGroupControl.Label.Width = labelColumnWidth;
            defaultFolderGroupControl.Widget.Validating += (s, e) => OnValidateForm(e);

            folderCreationGroup.Controls.Add(defaultFolderGroupControl);
        }

        private void InitializeBindings()
        {
            defaultProfileControl.Widget.DataBindings.Clear();
            // Binds SelectedItem to the model property of the same name. Clearing first stops a
            // second SetModel call from adding a duplicate binding on SelectedItem, which would
            // throw.
            defaultProfileControl.Widget.DataBindings.Add("SelectedItem", Model.UserCreation, nameof(UserCreationInfo.DefaultProfile));

            defaultFolderGroupControl.Widget.DataBindings.Clear();
            defaultFolderGroupControl.Widget.DataBindings.Add("SelectedItem", Model.FolderCreation, nameof(FolderCreationInfo.DefaultFolderGroup));
        }

        public void SetProfilesList(List<string> profiles)
        {
            // Clears the combo's bindings before replacing its data source, so this must run
            // before SetModel or the combo loses its link to the model. With exactly one entry,
            // that entry is selected automatically.
            defaultProfileControl.Widget.DataBindings.Clear();

            defaultProfileControl.Widget.DataSource = profiles;

            if (profiles != null && profiles.Count == 1)
            {
                defaultProfileControl.Widget.SelectedItem = profiles[0];
            }
        }

        public void SetFolderGroupsList(List<string> folderGroups)
        {
            defaultFolderGroupControl.Widget.DataBindings.Clear();

            defaultFolderGroupControl.Widget.DataSource = folderGroups;

            if (folderGroups != null && folderGroups.Count == 1)
            {
                defaultFolderGroupControl.Widget.SelectedItem = folderGroups[0];
            }
        }

        public void SetValidationResult(ValidationResult validationResult)
        {
            ClearErrors();

            if (!validationResult.IsValid)
            {
                // Errors are grouped by property name and their messages joined with newlines, so
                // a property that fails two rules gets one icon showing two lines.
                foreach (var result in validationResult.Errors.GroupBy(e => e.PropertyName))
                {
                    var control = GetControlForProperty(result.Key);

                    if (control != null)
                    {
                        var allErrors = string.Join(Environment.NewLine, 
                            result.ToList().Select(e => e.ErrorMessage));

                        // The negative padding draws the icon inside the control's right edge
                        // instead of beside it.
                        this.errorProviderEx1.SetIconPadding(control, -20);
                        this.errorProviderEx1.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
                        errorProviderEx1.SetError(control, allErrors);
                    }
                }
            }
        }

        private void ClearErrors()
        {
            // Resets the error text on the profile control, then Clear removes every remaining
            // error from the provider.
            Array.ForEach(GetPracticePageInputControls(), c => this.errorProviderEx1.SetError(c, string.Empty));

            Control[] GetPracticePageInputControls()
            {
                return new Control[] {
                    defaultProfileControl
                };
            }

            errorProviderEx1.Clear();
        }

        private Control GetControlForProperty(string propertyName)
        {
            // Only "UserCreation.DefaultProfile" maps to a control. Errors for any other property
            // return null and are not displayed.
            switch (propertyName)
            {
                case "UserCreation.DefaultProfile":
                    return defaultProfileControl.Widget;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Raised from each combo's Validating handler with the same event args, so a subscriber
        /// that sets Cancel blocks the focus change and makes ValidateChildren return false.
        /// </summary>
        public event CancelEventHandler<CancelEventArgs> ValidateForm;

        private void OnValidateForm(CancelEventArgs e)
        {
            ValidateForm?.Invoke(this, e);
        }
    }
}
