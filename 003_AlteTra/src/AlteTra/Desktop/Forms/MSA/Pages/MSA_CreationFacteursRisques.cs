/*
 * Shows a modal Save/Cancel dialog that collects a start and an end date for the work-hardship
 * risk factors of one declared employee. The constructor keeps the employee and its declaration,
 * titles the form with the employee's name and clears both date pickers. OnLoad validates the
 * child controls once they are rendered. When the dialog is closed with OK, the FormClosing
 * handler rejects missing dates or an end before the start, shows an error and keeps the form
 * open. The chosen dates are exposed through DateDebut and DateFin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Velnefen;
using AlteTra.Velnefen.DeclarationMSA;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Janus.Windows.GridEX;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal class MSA_CreationFacteursRisques : PaieFicheModale

    {
        #region Attributes

        /// <summary>
        /// Filled from the employee's Declaration in the constructor, and left null when no
        /// employee is given.
        /// </summary>
        AlteTra.Model.DeclarationMSA.DeclarationDtsMsa _declaration = null;
        DeclarationDtsMsaSalarie _salarie = null;

        private System.ComponentModel.IContainer components = null;
        private PaieCollapsiblePanel _pnDates;
        private PaiePanelNew _pnSaisiesDeclaration;
        private PaieLabelNew _lbAu;
        private PaieLabelNew _lbDu;
        public PaieCBDate DpDateDebut;
        public PaieCBDate DpDateFin;

        #endregion

        #region Proprietes

        /// <summary>
        /// Both dates are known to be present and ordered only after an OK close, because the
        /// closing check enforces that.
        /// </summary>
        public DateTime DateDebut { get { return DpDateDebut.Value; } }
        public DateTime DateFin { get { return DpDateFin.Value; } }

        #endregion

        #region Inner Enums

        public enum TypeChangementSituation
        {
            /// <summary>
            /// Aucun changement de situation
            /// </summary>
            Aucun,

            /// <summary>
            /// Changement de dates d'activité du salarié
            /// </summary>
            DatesActivites,

            /// <summary>
            /// Suspension du contrat
            /// </summary>
            SuspensionContrat,

            /// <summary>
            /// Changement d'élément de contrat
            /// </summary>
            ElementContrat,
            
            /// <summary>
            /// Changement de données complémentaire
            /// </summary>
            ElementContratComplementaires
        }

        #endregion

        #region constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        private MSA_CreationFacteursRisques() : this(null, null)
        {
        }

        /// <summary>
        /// Constructeur paramétré
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="salarie"></param>
        public MSA_CreationFacteursRisques(PaieForm owner, DeclarationDtsMsaSalarie salarie) : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();
            Text = "MSA";
            _salarie = salarie;
            // The parameterless constructor passes null here, so both fields stay null on that
            // path.
            _declaration = salarie != null ? salarie.Declaration : null;

            this._pnDates.Titre = "Facteurs de risques liés à la pénibilité au travail";

            if (salarie != null)
            {
                this.Titre = salarie.Nom + " " + salarie.Prenom;
                // Clearing both pickers forces the user to enter each date. Without an employee,
                // the pickers keep the values set by InitializeComponent.
                DpDateDebut.ValueAsUbiDate = null;
                DpDateFin.ValueAsUbiDate = null;
            }
        }

        #endregion

        #region méthodes

        /// <summary>
        /// permet de masquer un groupe
        /// </summary>
        /// <param name="panel"></param>
        private void _masquePanel(PaieCollapsiblePanel panel)
        {
            // The form's height is reduced before the panel is hidden, so no empty gap is left.
            // For example, hiding _pnDates (height 128) shrinks the form by 128 pixels.
            this.Height -= panel.Height;
            panel.Visible = false;
        }

        #endregion

        #region gestion evènements

        protected override void OnLoad(System.EventArgs e)
        {
            // Dans le constructeur, les controles ne sont pas complétements rendus, c'est pour cela que le ValidateChildren() est passé dans le OnLoad()
            base.OnLoad(e);
            // Runs validation after base.OnLoad, because the controls are fully rendered only at
            // that point.
            this.ValidateChildren();
        }

        private void MSA_CreationFacteursRisques_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool erreur = false;
            var  messageErreur = string.Empty;

            // Only an OK close is validated. Cancel or any other result closes the form without
            // checks.
            if (DialogResult == DialogResult.OK)
            {
                // Pas de saisie dans les dates de pénibilités
                if (DpDateDebut == null || DpDateDebut.ValueAsUbiDate == null ||
                    DpDateFin == null || DpDateFin.ValueAsUbiDate == null)
                {
                    erreur = true;
                    messageErreur = "Saisie incorrecte.";
                }
                else if (DpDateFin.Value.Date < DpDateDebut.Value.Date)
                {
                    erreur = true;
                    messageErreur = "La date de fin doit être postérieure ou égale à la date de début.";
                }

                if (erreur)
                {
                    // Message d'erreur
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this, messageErreur);

                    // Cancelling the close keeps the dialog open with the entered values, so the
                    // user can correct them.
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is also where the FormClosing validation handler is attached. Both pickers allow
        /// dates from 1900-01-01 to 2100-12-31 and offer an "Aucune" null button.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnDates = new PaieCollapsiblePanel();
            this._pnSaisiesDeclaration = new PaiePanelNew();
            this.DpDateFin = new PaieCBDate();
            this._lbAu = new PaieLabelNew();
            this._lbDu = new PaieLabelNew();
            this.DpDateDebut = new PaieCBDate();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnDates.PnContenu.SuspendLayout();
            this._pnDates.SuspendLayout();
            this._pnSaisiesDeclaration.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnDates);
            this.PnFicheContainer.Margin = new System.Windows.Forms.Padding(4);
            this.PnFicheContainer.Padding = new System.Windows.Forms.Padding(10, 10, 20, 19);
            this.PnFicheContainer.Size = new System.Drawing.Size(512, 151);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Margin = new System.Windows.Forms.Padding(4);
            this.PnContenu.Size = new System.Drawing.Size(532, 151);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 151);
            this.PnActions.Margin = new System.Windows.Forms.Padding(5);
            this.PnActions.Size = new System.Drawing.Size(532, 50);
            // 
            // _pnDates
            // 
            this._pnDates.Collapsable = false;
            this._pnDates.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDates.Location = new System.Drawing.Point(10, 10);
            this._pnDates.Name = "_pnDates";
            // 
            // _pnDates.Contenu
            // 
            this._pnDates.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnDates.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnDates.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDates.PnContenu.Name = "Contenu";
            this._pnDates.PnContenu.Size = new System.Drawing.Size(482, 98);
            this._pnDates.Size = new System.Drawing.Size(482, 128);
            this._pnDates.TabIndex = 0;
            this._pnDates.Titre = "Dates";
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this.DpDateFin);
            this._pnSaisiesDeclaration.Controls.Add(this._lbAu);
            this._pnSaisiesDeclaration.Controls.Add(this._lbDu);
            this._pnSaisiesDeclaration.Controls.Add(this.DpDateDebut);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(482, 98);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // DpDateFin
            // 
            this.DpDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this.DpDateFin.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this.DpDateFin.Location = new System.Drawing.Point(269, 35);
            this.DpDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DpDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DpDateFin.Name = "DpDateFin";
            this.DpDateFin.NullButtonText = "Aucune";
            this.DpDateFin.Size = new System.Drawing.Size(84, 20);
            this.DpDateFin.TabIndex = 7;
            this.DpDateFin.TodayButtonText = "Aujourd'hui";
            this.DpDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbAu
            // 
            this._lbAu.AutoEllipsis = true;
            this._lbAu.AutoSize = true;
            this._lbAu.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbAu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbAu.Location = new System.Drawing.Point(237, 36);
            this._lbAu.Name = "_lbAu";
            this._lbAu.Size = new System.Drawing.Size(28, 14);
            this._lbAu.TabIndex = 4;
            this._lbAu.Text = "au :";
            // 
            // _lbDu
            // 
            this._lbDu.AutoEllipsis = true;
            this._lbDu.AutoSize = true;
            this._lbDu.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbDu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbDu.Location = new System.Drawing.Point(83, 36);
            this._lbDu.Name = "_lbDu";
            this._lbDu.Size = new System.Drawing.Size(30, 14);
            this._lbDu.TabIndex = 2;
            this._lbDu.Text = "Du :";
            // 
            // DpDateDebut
            // 
            this.DpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this.DpDateDebut.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this.DpDateDebut.Location = new System.Drawing.Point(116, 35);
            this.DpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DpDateDebut.Name = "DpDateDebut";
            this.DpDateDebut.NullButtonText = "Aucune";
            this.DpDateDebut.Size = new System.Drawing.Size(84, 20);
            this.DpDateDebut.TabIndex = 2;
            this.DpDateDebut.TodayButtonText = "Aujourd'hui";
            this.DpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // MSA_CreationFacteursRisques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 261);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "MSA_CreationFacteursRisques";
            this.Text = "MSA_CreationFacteursRisques_MSA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MSA_CreationFacteursRisques_FormClosing);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnDates.PnContenu.ResumeLayout(false);
            this._pnDates.ResumeLayout(false);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
