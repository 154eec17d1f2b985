/*
 * Shows a fixed-size dialog that invites the user to turn on the authentication service, and
 * exposes it through a view interface so a presenter can fill in its text and logo and react to
 * its buttons. The two buttons record a Result and raise ActivateRequested or CancelRequested.
 * Activation first checks that the connected collaborator is an administrator, then opens the
 * settings editor. Closing the form may show a pending message, then raises Closed. Two flags set
 * by ConfigureForCollaborateur and ActivateAndOpenEditor decide whether that message appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ServiceProcess;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Core.Services.Auth;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Gui.Dialog;
using System.Data;
using CalneLia.Core.Model.Contact;
using static CalneLia.Kernel.Model.Site.SiteCoala;

namespace CalneLia.Kernel.Gui.Forms.Administration
{
    public class AuthenticationServiceActivationForm : WWindow, IAuthenticationServiceActivationView
    {
        private WPanel bannerPanel;
        private WPanel footerPanel;
        private WPanel contentPanel;
        private WPanel leftPanel;
        private WPanel rightPanel;
        private WPanel verticalSeparator;
        private WPanel innerContentPanel;
        private WButton btnActivate;
        private WButton btnCancel;
        private PictureBox picLogo;
        private WText txtMessage;
        private CheckBox chkDoNotRemind;
        private string collaborateurNom;
        /// <summary>
        /// True once ConfigureForCollaborateur gets a non-empty name; it then stops the pending
        /// close message from being shown.
        /// </summary>
        private bool openedWithCollaborateur;
        /// <summary>
        /// Set by ActivateAndOpenEditor just before the editor opens, so closing this form
        /// afterwards shows no pending message. It is reset only if opening the editor throws.
        /// </summary>
        private bool suppressPendingCloseMessage;

        private static readonly Color WizardBackground = SystemColors.Control;
        private static readonly Color ContentBackground = SystemColors.ControlLightLight;

        public string PendingCloseMessage { get; set; }
        /// <summary>
        /// Hides the form's own Load event; BuildUi forwards the base Load to it with this form as
        /// sender.
        /// </summary>
        public event EventHandler Load;
        public event EventHandler ActivateRequested;
        public event EventHandler CancelRequested;
        private EventHandler _closedHandlers;
        /// <summary>
        /// Hides the form's own Closed event and is raised from OnFormClosing instead, so
        /// subscribers run while the form is still closing, not after it has closed.
        /// </summary>
        public event EventHandler Closed
        {
            add { _closedHandlers += value; }
            remove { _closedHandlers -= value; }
        }

        public AuthenticationServiceActivationForm()
        {
            Text = "Activation du Service d'Authentification Sage";
            StartPosition = FormStartPosition.CenterParent;
            // Setting the same size as minimum and maximum, with a fixed dialog border, keeps the
            // window at 600 by 300.
            var size = new Size(600, 300);
            Size = size;
            MinimumSize = size;
            MaximumSize = size;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Font = SystemFonts.MessageBoxFont;
            BackColor = WizardBackground;
            Icon = editeurGOOClass._IconeProduit();
            BuildUi();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // If the base handler or a FormClosing subscriber cancelled the close, nothing below
            // runs: no message and no Closed event.
            if (e.Cancel)
            {
                return; // l'utilisateur continue l'activation
            }

            if (!suppressPendingCloseMessage && !openedWithCollaborateur && !string.IsNullOrEmpty(PendingCloseMessage))
            {
                // The message is copied and cleared before it is shown, so any later close finds
                // it empty and does not show it again. Hide takes the form off screen while the
                // message box is open.
                var msg = PendingCloseMessage;
                PendingCloseMessage = null;
                Hide();
                CoalaCommonDialog.MessageInfo_(msg, "Information");
            }

            _closedHandlers?.Invoke(this, EventArgs.Empty);
        }

        private void BuildUi()
        {
            bannerPanel = new WPanel { Dock = DockStyle.Top, Height = 56, BackColor = Color.White };

            // --------- Footer ---------
            footerPanel = new WPanel
            {
                Dock = DockStyle.Bottom,
                Height = 64,
                BackColor = Color.WhiteSmoke,
                Padding = new Padding(0, 12, 16, 12)
            };
            var footerTopBorder = new WPanel { Dock = DockStyle.Top, Height = 1};
            footerPanel.Controls.Add(footerTopBorder);
            var flow = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.RightToLeft, WrapContents = false, AutoSize = true };
            btnCancel = new WButton { Text = "Annuler", AutoSize = true, Enabled = true };
            btnCancel.ButtonType = ButtonType.Negative;
            // Result is set before the event is raised, so handlers already see the choice.
            // Because this is the CancelButton, pressing Escape takes the same path.
            btnCancel.Click += (s, e) => { Result = AuthenticationServiceActivationResult.Cancelled; CancelRequested?.Invoke(this, EventArgs.Empty); };
            btnActivate = new WButton { Text = "Activer le Service d'Authentification Sage", AutoSize = true, Enabled = true };
            btnActivate.ButtonType = ButtonType.Positive;
            btnActivate.Click += (s, e) => { Result = AuthenticationServiceActivationResult.Activated; ActivateRequested?.Invoke(this, EventArgs.Empty); };
            flow.Controls.Add(btnCancel);
            flow.Controls.Add(btnActivate);
            footerPanel.Controls.Add(flow);
            // Moves the one-pixel border to child index 0. Docking follows the child order, so
            // this changes where it sits against the right-docked button flow.
            footerPanel.Controls.SetChildIndex(footerTopBorder, 0); // ligne tout en haut du footer

            // --------- Contenu principal ---------
            contentPanel = new WPanel { Dock = DockStyle.Fill, BackColor = ContentBackground };

            // Panel gauche fixe pour le logo (bord à bord vertical)
            leftPanel = new WPanel { Dock = DockStyle.Left, Width = 100, Padding = new Padding(20,20,20,10), BackColor = ContentBackground, AutoScroll = false };
            // Séparateur vertical
            verticalSeparator = new WPanel { Dock = DockStyle.Left, Width = 1, BackColor = Color.Gainsboro };
            // Docking is applied from the last-added control to the first. rightPanel is added
            // first, so leftPanel and the separator take their left strips before rightPanel fills
            // what remains.
            rightPanel = new WPanel { Dock = DockStyle.Fill, Padding = new Padding(24,28,28,10), BackColor = ContentBackground };
            picLogo = new PictureBox { Dock = DockStyle.Top, Height = 48, Margin = new Padding(0,0,0,20), SizeMode = PictureBoxSizeMode.Zoom, BackColor = ContentBackground };
            leftPanel.Controls.Add(picLogo);

            // Conteneur interne pour case à cocher + texte principal volumineux
            innerContentPanel = new WPanel { Dock = DockStyle.Fill, AutoScroll = false };
            txtMessage = new WText { ReadOnly = true, Multiline = true, BorderStyle = BorderStyle.None, BackColor = ContentBackground, Dock = DockStyle.Fill, Font = new Font(Font.FontFamily, 10.5f), ScrollBars = ScrollBars.None, Height = 400, WordWrap = true };

            // Case à cocher en bas à gauche du panel interne
            chkDoNotRemind = new CheckBox
            {
                Text = "Ne plus me rappeler",
                AutoSize = true,
                Dock = DockStyle.Bottom,
                Font = new Font(Font.FontFamily, 10.5f),
                Visible = false,
                Padding = new Padding(2, 4, 2, 4)
            };
            innerContentPanel.Controls.Add(chkDoNotRemind);
            innerContentPanel.Controls.SetChildIndex(chkDoNotRemind, 0); // checkbox d'abord => ancré bas-gauche
            innerContentPanel.Controls.Add(txtMessage); // texte dans Fill

            rightPanel.Controls.Add(innerContentPanel);

            contentPanel.Controls.Add(rightPanel);
            contentPanel.Controls.Add(verticalSeparator);
            contentPanel.Controls.Add(leftPanel);

            // Ordre d'ajout : d'abord contenu puis footer (Dock Bottom reste correct)
            Controls.Add(contentPanel);
            Controls.Add(footerPanel);

            // Boutons par défaut
            AcceptButton = btnActivate;
            CancelButton = btnCancel;

            // Runs after the separator is created with its Gainsboro colour, and overrides that
            // colour.
            ApplyBlueVerticalSeparator();

            base.Load += (s, e) => Load?.Invoke(this, EventArgs.Empty);
        }

        private void ApplyBlueVerticalSeparator()
        {
            // Gives the separator the content background, so the one-pixel strip blends in and no
            // visible line remains.
            verticalSeparator.BackColor = ContentBackground; // même couleur que le fond
        }

        public void SetMainMessage(string text)
        {
            if (txtMessage == null) return; // déjà fusionné / inutilisé
            // A null text becomes empty. Moving the caret to 0 and scrolling to it shows the top
            // of the message rather than its end.
            txtMessage.Text = text ?? string.Empty;
            txtMessage.SelectionStart = 0;
            txtMessage.ScrollToCaret();
        }

        /// <summary>
        /// Stays None until a button is clicked. The presenter also writes Activated through the
        /// internal setter.
        /// </summary>
        public AuthenticationServiceActivationResult Result { get; internal set; } = AuthenticationServiceActivationResult.None;

        // --- Droits cabinet / collaborateur : helpers dédiés ---
        // Retourne true si le collaborateur connecté est administrateur cabinet ou variantes
        public bool CheckAdministratorRights()
        {
            // Any exception while reading the collaborator or roles is caught here, shows a
            // generic message and returns false, so callers cannot tell an error from missing
            // rights.
            try
            {
                Collaborateur currentCollab = siteCoalaClass._CollaborateurConnecte();
                List<ICollaboratorRole> cabinetRoles = siteCoalaClass._LeSite().ContactsService.GetAllEntitiesCollaborators();
                string adminListDisplay;
                bool isAdmin = EvaluateAdministratorRights(currentCollab, cabinetRoles, out adminListDisplay);
                if (isAdmin)
                {
                    return true;
                }
                // The admin list, when there is one, follows the warning after a blank line.
                string additional = string.IsNullOrEmpty(adminListDisplay) ? "" : "\r\n\r\n" + adminListDisplay;
                CoalaCommonDialog.MessageExclam_("Seul un Administrateur cabinet peut utiliser cette fonction. Veuillez vous rapprocher de l'un des Administrateurs de votre cabinet :" + additional);
                return false;
            }
            catch
            {
                CoalaCommonDialog.MessageInfo_("Erreur lors de la vérification des droits administrateur.");
                return false;
            }
        }

        // Logique pure (testable) - analyse collab + rôles cabinet
        public static bool EvaluateAdministratorRights(Collaborateur currentCollab, IEnumerable<ICollaboratorRole> allRoles, out string adminListDisplay)
        {
            // Static and free of UI, so it can be called with any collaborator and role list. The
            // out value is always assigned, and is empty on every path that returns true.
            adminListDisplay = string.Empty;
            if (currentCollab == null || allRoles == null)
            {
                return false; // Impossible de déterminer correctement
            }
            // Filtrer sur l'attribut IsCabinetAdministrator uniquement
            var cabinetAdmins = allRoles.Where(r => r != null && r.IsCabinetAdministrator && r.CollaboratorPerson != null).ToList();

            // Collab local déjà admin
            if (currentCollab.IsAdministrator)
            {
                // A collaborator flagged as administrator passes whatever the roles contain. The
                // list built above is then unused and adminListDisplay stays empty.
                return true;
            }
            if (cabinetAdmins.Count > 0)
            {
                var adminLines = cabinetAdmins.Select(a =>
                {
                    var first = a.CollaboratorPerson?.FirstName;
                    var last = a.CollaboratorPerson?.LastName;
                    var email = a.CollaboratorPerson?.Email;
                    // Joins the non-blank first and last names, for example first "A", last "B",
                    // email "e@x" gives "A - B - (e@x)". If both are blank, the name falls back to
                    // the first non-null of FullName, LastName and FirstName, then
                    // "Administrateur".
                    var name = string.Join(" - ", new[] { first, last }.Where(s => !string.IsNullOrWhiteSpace(s)));
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        name = a.CollaboratorPerson?.FullName ?? a.CollaboratorPerson?.LastName ?? a.CollaboratorPerson?.FirstName ?? "Administrateur";
                    }
                    if (string.IsNullOrWhiteSpace(email))
                    {
                        return name;
                    }
                    return name + " - (" + email + ")";
                }).Distinct().ToList();
                if (adminLines.Count > 0)
                {
                    adminListDisplay = string.Join("\r\n", adminLines);
                }
            }
            // Reaching this point always means not an administrator; the out value only feeds the
            // warning text.
            return false; // Toujours non-admin si on arrive ici pour display
        }

        // Exposer l'action à appeler lorsque le collaborateur a les droits
        public bool ActivateAndOpenEditor()
        {
            try
            {
                // CheckAdministratorRights already shows its own message when it returns false.
                if (!CheckAdministratorRights())
                {
                    return false;
                }
                suppressPendingCloseMessage = true; // évite le message envoyé dans le cas général
                var editor = new AuthenticationServiceSettingsForm();
                editor.Show();
                // The editor is opened modeless and forced on top, so it stays visible after this
                // dialog closes. Disabling Activate blocks a second editor while this form is
                // still open.
                editor.TopMost = true;
                editor.BringToFront();
                editor.Activate();
                SetActivateButtonEnabled(false);
                return true;
            }
            catch (Exception)
            {
                // Réinitialiser le flag pour permettre un message lors de la fermeture si l'utilisateur annule
                suppressPendingCloseMessage = false;
                ShowError("Erreur lors de l'ouverture du formulaire d'activation.");
                return false;
            }
        }

        public void SetLogo(Image image)
        {
            picLogo.Image = image;
        }

        public void SetActivateButtonEnabled(bool enabled)
        {
            btnActivate.Enabled = enabled;
        }

        public void ShowError(string message)
        {
            // The message box is owned by this form's Owner, not by the form itself.
            CoalaCommonDialog.MessageStop_(message, owner: this.Owner);
        }
        public void ShowInfo(string message)
        {
            CoalaCommonDialog.MessageInfo_(message, owner: this.Owner);
        }
        public void CloseView()
        {
            Close();
        }
        public Form AsForm()
        {
            return this;
        }
        public void ConfigureForCollaborateur(string nomCollaborateur)
        {
            collaborateurNom = nomCollaborateur;
            openedWithCollaborateur = !string.IsNullOrEmpty(nomCollaborateur);
            // The cancel button text comes from the resource class and the reminder checkbox
            // becomes visible. SetMainMessage replaces the whole text, so the name prefix below
            // survives only if this runs after the main message is set.
            btnCancel.Text = AuthenticationServiceActivationFormResource.AuthenticationServiceActivationPresenterAccessAccounting;
            chkDoNotRemind.Visible = true;

            // Préfixer éventuellement un rappel du collaborateur dans le message (optionnel)
            if (!string.IsNullOrEmpty(nomCollaborateur) && txtMessage != null)
            {
                txtMessage.Text = "Collaborateur : " + nomCollaborateur + "\r\n\r\n" + txtMessage.Text;
            }
        }

        /// <summary>
        /// Reads false if the checkbox is missing. The checkbox is only visible after
        /// ConfigureForCollaborateur.
        /// </summary>
        public bool DoNotRemindChecked => chkDoNotRemind?.Checked ?? false;

        /// <summary>
        /// None means the dialog was closed without either button being clicked.
        /// </summary>
        public enum AuthenticationServiceActivationResult
        {
            None,
            Activated,
            Cancelled
        }
    }
}
