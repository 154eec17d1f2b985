/*
 * Modeless dialog that lists validation errors, with a label for the global message at the top, an
 * error list filling the middle and an OK button at the bottom. The caller sets ErrorMessage,
 * ErrorTitle, Errors, ErrorContainer and optionally GetObjectLabel. ShowErrors then fills the list
 * through the static LoadErrors and shows the form. LoadErrors accepts any
 * IUbiValidationSummaryForm: it binds the validator list and adds one formatted line per container
 * error. Closing the form calls UbiValidationSummary.RemoveForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using System.Security.Permissions;

namespace Valdera.Winforms.Controls.Validators
{
    /// <summary>
    /// Classe de Base pour les affichages des résumés de Validation.
    /// </summary>
    public class UbiValidationSummaryForm : Form, IUbiValidationSummaryForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.Label LbErrorMessage;
        private System.Windows.Forms.ListBox _listErrors;
        /// <summary>
        /// Panels are protected so derived summary forms can restyle or extend each area.
        /// </summary>
        protected System.Windows.Forms.Panel PanelMiddle;
        protected System.Windows.Forms.Panel PanelTop;
        protected System.Windows.Forms.Panel PanelBottom;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the top and bottom panels dock to the edges and the middle panel fills
        /// the rest of the 293x283 client area. The OK button is the AcceptButton and carries
        /// DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelTop = new System.Windows.Forms.Panel();
            this.LbErrorMessage = new System.Windows.Forms.Label();
            this.PanelBottom = new System.Windows.Forms.Panel();
            this._buttonOK = new System.Windows.Forms.Button();
            this.PanelMiddle = new System.Windows.Forms.Panel();
            this._listErrors = new System.Windows.Forms.ListBox();
            this.PanelTop.SuspendLayout();
            this.PanelBottom.SuspendLayout();
            this.PanelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.LbErrorMessage);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(293, 44);
            this.PanelTop.TabIndex = 1;
            // 
            // LbErrorMessage
            // 
            this.LbErrorMessage.AutoSize = true;
            this.LbErrorMessage.Location = new System.Drawing.Point(13, 13);
            this.LbErrorMessage.Name = "LbErrorMessage";
            this.LbErrorMessage.Size = new System.Drawing.Size(75, 13);
            this.LbErrorMessage.TabIndex = 0;
            this.LbErrorMessage.Text = "Error Message";
            // 
            // PanelBottom
            // 
            this.PanelBottom.Controls.Add(this._buttonOK);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottom.Location = new System.Drawing.Point(0, 233);
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Size = new System.Drawing.Size(293, 50);
            this.PanelBottom.TabIndex = 2;
            // 
            // _buttonOK
            // 
            this._buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonOK.Location = new System.Drawing.Point(101, 15);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(76, 23);
            this._buttonOK.TabIndex = 0;
            this._buttonOK.Text = "OK";
            this._buttonOK.UseVisualStyleBackColor = true;
            // 
            // PanelMiddle
            // 
            this.PanelMiddle.Controls.Add(this._listErrors);
            this.PanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddle.Location = new System.Drawing.Point(0, 44);
            this.PanelMiddle.Name = "PanelMiddle";
            this.PanelMiddle.Size = new System.Drawing.Size(293, 189);
            this.PanelMiddle.TabIndex = 3;
            // 
            // _listErrors
            // 
            this._listErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listErrors.FormattingEnabled = true;
            this._listErrors.Location = new System.Drawing.Point(0, 0);
            this._listErrors.Name = "_listErrors";
            this._listErrors.Size = new System.Drawing.Size(293, 186);
            this._listErrors.TabIndex = 1;
            // 
            // UbiValidationSummaryForm
            // 
            this.AcceptButton = this._buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 283);
            this.Controls.Add(this.PanelMiddle);
            this.Controls.Add(this.PanelBottom);
            this.Controls.Add(this.PanelTop);
            this.Name = "UbiValidationSummaryForm";
            this.ShowInTaskbar = false;
            this.Text = "UbiSummaryValidator";
            this.PanelTop.ResumeLayout(false);
            this.PanelTop.PerformLayout();
            this.PanelBottom.ResumeLayout(false);
            this.PanelMiddle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Optional callback that turns an error's object into a display label; when it is null,
        /// LoadErrors prints the raw object.
        /// </summary>
        private UbiValidationSummary.GetObjectLabelDelegate _getObjectLabel;
        /// <summary>
        /// Retourne le delegate de GetObjectLabel de l'objet de validation.
        /// </summary>
        public UbiValidationSummary.GetObjectLabelDelegate GetObjectLabel
        {
            get { return _getObjectLabel; }
            set { _getObjectLabel = value; }
        }

        /// <summary>
        /// Retourne ou définit le message d'erreur de Validation Global. Il est positionné par FormValidator.BeginValidation().
        /// </summary>
        public string ErrorMessage
        {
            // Backed directly by the header label's text, so no separate field is kept.
            get { return LbErrorMessage.Text; }
            set { LbErrorMessage.Text = value; }
        }
        
        /// <summary>
        /// Retourne ou définit le Titre du résumé de validation.
        /// </summary>
        public string ErrorTitle
        {
            // Maps to the window caption.
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Une référence sur le conteneur d'erreur de Validation. Il est positionné par FormValidator.BeginValidation().
        /// </summary>
        public UbiErrorContainer ErrorContainer
        {
            get { return _errorContainer; }
            set { _errorContainer = value; }
        }

        /// <summary>
        /// Liste de validateurs a afficher.
        /// </summary>
        public List<UbiBaseValidator> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        private UbiErrorContainer _errorContainer;
        private List<UbiBaseValidator> _errors;

        /// <summary>
        /// Construit l'objet.
        /// </summary>
        public UbiValidationSummaryForm()
        {
            InitializeComponent();
        }

        #region Evénements

        /// <summary>
        /// Traitement du Closing du Form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Runs after the base close handling, so Closed subscribers are notified before the
            // form is removed from UbiValidationSummary.
            base.OnClosed(e);
            CloseErrors();
        }

        /// <summary>
        /// Affiche le form.
        /// </summary>
        public void ShowErrors()
        {
            // Fills the list before showing, so the form appears already populated. Show is
            // modeless, so this returns at once.
            LoadErrors(this, _listErrors);
            Show();
        }

        /// <summary>
        /// Ferme le Form d'affichage.
        /// </summary>
        public static void CloseErrors()
        {
            UbiValidationSummary.RemoveForm();
        }
        #endregion

        /// <summary>
        /// Charge les erreurs dans la listBox
        /// </summary>
        public static void LoadErrors(IUbiValidationSummaryForm form, ListBox listErrors)
        {
            listErrors.DoubleClick += _listErrors_DoubleClick;
            // Clearing DataSource first is required, because Items cannot be changed while a data
            // source is set.
            listErrors.DataSource = null; // force graphical update
            listErrors.Items.Clear();
            if (form.Errors != null)
            {
                // Binding the validator list shows each validator's ErrorMessage, and the
                // double-click handler uses the same list to reach the validated control.
                listErrors.DisplayMember = "ErrorMessage";
                listErrors.DataSource = form.Errors;
            }
            if (form.ErrorContainer != null)
            {
                foreach(UbiError err in form.ErrorContainer.Errors)
                {
                    // A detailed message takes precedence and is shown as is.
                    if (!String.IsNullOrEmpty(err.DetailedMessage))
                    {
                        listErrors.Items.Add(err.DetailedMessage);
                        continue;
                    }
                    try
                    {
                        // Without a label callback, the line is formatted from the raw object,
                        // property and message. With a callback, the object is replaced by its
                        // label when both object and property are set; otherwise only the message
                        // is shown.
                        if (form.GetObjectLabel == null)
                        {
                            listErrors.Items.Add(String.Format(UbiValidatorsStrings.UbiErrorMessage, err.Object, err.Property, err.Message));
                        }
                        else
                        {
                            if (err.Object != null && err.Property != null)
                            {
                                listErrors.Items.Add(String.Format(UbiValidatorsStrings.UbiErrorMessageWithLabel, form.GetObjectLabel(err.Object), err.Property, err.Message));
                            }
                            else
                            {
                                listErrors.Items.Add(err.Message);
                            }
                        }
                    }
                    catch
                    {
                        // Any failure while formatting or calling GetObjectLabel falls back to the
                        // message, formatted with a null object and property.
                        listErrors.Items.Add(String.Format(UbiValidatorsStrings.UbiErrorMessage, null, null, err.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Donne le focus au contrôle validé de l'erreur sélectionnée.
        /// </summary>
        private static void _listErrors_DoubleClick(object sender, EventArgs e)
        {
            ListBox box = (ListBox)sender;

            // Only a list bound to validators is handled; container errors are plain strings with
            // no control to focus.
            if (box.DataSource is List<UbiBaseValidator>)
            {
                ((UbiBaseValidator)(box.SelectedItem)).ControlToValidate.Focus();
            }
        }
    }
}
