/*
 * A modal dialog that deletes employee records from the current dossier in one of two ways: one
 * chosen employee, or every employee whose exit date falls on or before a chosen end date. Both
 * button handlers follow the same path. They build a list of employee instance ids, warn and stop
 * if the list is empty, ask for OK/Cancel confirmation, and then pass the list to
 * SupprimerSalaries with the form's CurrentPaieMainManager. Callers open the form through
 * AfficheModale because the constructor is private.
 */
namespace AlteTra.Desktop.Forms.Commun.Tools
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Desktop.Forms.Tools.Controls;
    using AlteTra.Desktop.Forms.Tools.Helpers;
    using AlteTra.Desktop.Forms.Tools.Templates;
    using AlteTra.Desktop.Main;
    using AlteTra.Model.Main;
    using AlteTra.Model.Salaries;
    using AlteTra.Report.BindingObjects;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    internal class SuppressionSalaries : PaieFiche
    {
        private IContainer components;
        private PaieCollapsiblePanel _pnSuppressionParSalarie;
        private PaiePanelNew _pnSelectionSalarie;
        private PaieTextBox _tbNomSalarie;
        private PaieCBListe _cbSalarie;
        private PaieButton _btSupprimerUnSalarie;
        private PaieLabelNew _lbSelectionSalarie;
        private PaieCollapsiblePanel _pnAttention;
        private PaieCollapsiblePanel _pnSuppressionGlobale;
        private PaieButton _btSupprimerTout;
        private PaiePanelNew _pnExplication;
        private PaieTextBox _tbAttention1;
        private PaieTextBox _tbAttention2;
        private PaieCBDate _dpDateFin;

        private SuppressionSalaries(PaieForm owner) : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            this.InitializeComponent();
            this.Titre = "Suppression des salariés";
            this.Title = "Déclarations sociales";
            // Clears the date that InitializeComponent set to 1900-01-01, so a bulk deletion needs
            // a date the user picked. This line must run after InitializeComponent.
            this._dpDateFin.ValueAsUbiDate = null;
        }

        /// <summary>
        /// The using declaration disposes the form when this method returns, after the dialog
        /// closes.
        /// </summary>
        public static void AfficheModale(PaieForm owner)
        {
            using SuppressionSalaries fiche = new SuppressionSalaries(owner);

            if (fiche == null || fiche.IsDisposed)
            {
                return;
            }

            fiche.ShowDialog();
        }

        private void _cbSalarie_ValueChanged(object sender, System.EventArgs e)
        {
            // Refreshes the text boxes tied to the combo, such as _tbNomSalarie, which is linked
            // through CbAssocie and shows the item's Label.
            this._cbSalarie.MajTextBoxAssociees();
        }

        private void _btSupprimerUnSalarie_Click(object sender, EventArgs e)
        {
            // Holds at most one id, so this handler can use the same SupprimerSalaries call as the
            // bulk one.
            List<Guid> listInstanceIdSalaries = new List<Guid>();
            // The as cast gives null when nothing is selected or the item is not a
            // SalarieBindingObject, which leads to the warning below.
            SalarieBindingObject salarieSelec = this._cbSalarie.SelectedItem as SalarieBindingObject;

            if (salarieSelec != null)
            {
                ISalarie salarie = salarieSelec.SalarieInstance;

                if (salarie != null && salarie != null)
                {
                    listInstanceIdSalaries.Add(salarie.InstanceId);
                }
            }

            if (listInstanceIdSalaries.Count == 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Saisissez un salarié.");
                return;
            }

            if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Le salarié sera supprimé s'il n'est pas référencé dans une déclaration.\r\n\r\nConfirmez-vous la suppression ?") == DialogResult.OK)
            {
                // Runs only when the user answers OK; Cancel leaves the data unchanged.
                PaieAppelsMainManagerHelper.Dossier.SupprimerSalaries(this, this.CurrentPaieMainManager, listInstanceIdSalaries);
            }
        }

        private void _btSupprimerTout_Click(object sender, EventArgs e)
        {
            if (this._dpDateFin.ValueAsUbiDate == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez saisir une date de fin.");
                return;
            }

            List<Guid> listInstanceIdSalaries = new List<Guid>();
            // Loads every employee without a filter, then selects them by exit date below.
            foreach (ISalarie salarie in this.CurrentPaieMainManager.SalariesManager.GetListeSalaries(TraitementsEnum.TousLesSalaries, null, null))
            {
                // Employees with no exit date are never selected. The comparison is inclusive:
                // with an end date of 31/03, exits on 31/03 are kept in the list and exits on
                // 01/04 are not.
                if (salarie.SalariePoste.DateSortie != null && salarie.SalariePoste.DateSortie <= this._dpDateFin.ValueAsUbiDate)
                {
                    listInstanceIdSalaries.Add(salarie.InstanceId);
                }
            }

            // Also reached when employees exist but none has left by the chosen date.
            if (listInstanceIdSalaries.Count == 0)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Aucun salarié n'est sorti jusqu'à la date saisie.");
                return;
            }

            if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Tous les salariés non référencés dans une déclaration seront supprimés.\r\n\r\nConfirmez-vous la suppression ?") == DialogResult.OK)
            {
                PaieAppelsMainManagerHelper.Dossier.SupprimerSalaries(this, this.CurrentPaieMainManager, listInstanceIdSalaries);
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base class releases the rest of
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the Attention panel is docked at the top, the two deletion panels are
        /// docked at the bottom, and the two Click handlers plus the ValueChanged handler are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuppressionSalaries));
            this._pnSuppressionGlobale = new PaieCollapsiblePanel();
            this._dpDateFin = new PaieCBDate();
            this._btSupprimerTout = new PaieButton();
            this._pnAttention = new PaieCollapsiblePanel();
            this._pnExplication = new PaiePanelNew();
            this._tbAttention2 = new PaieTextBox();
            this._tbAttention1 = new PaieTextBox();
            this._pnSuppressionParSalarie = new PaieCollapsiblePanel();
            this._pnSelectionSalarie = new PaiePanelNew();
            this._tbNomSalarie = new PaieTextBox();
            this._cbSalarie = new PaieCBListe();
            this._btSupprimerUnSalarie = new PaieButton();
            this._lbSelectionSalarie = new PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnSuppressionGlobale.PnContenu.SuspendLayout();
            this._pnSuppressionGlobale.SuspendLayout();
            this._pnAttention.PnContenu.SuspendLayout();
            this._pnAttention.SuspendLayout();
            this._pnExplication.SuspendLayout();
            this._pnSuppressionParSalarie.PnContenu.SuspendLayout();
            this._pnSuppressionParSalarie.SuspendLayout();
            this._pnSelectionSalarie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnSuppressionParSalarie);
            this.PnFicheContainer.Controls.Add(this._pnAttention);
            this.PnFicheContainer.Controls.Add(this._pnSuppressionGlobale);
            this.PnFicheContainer.Size = new System.Drawing.Size(654, 337);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.Black;
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(674, 337);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 337);
            // 
            // _pnSuppressionGlobale
            // 
            this._pnSuppressionGlobale.Collapsable = false;
            this._pnSuppressionGlobale.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnSuppressionGlobale.Location = new System.Drawing.Point(1, 235);
            this._pnSuppressionGlobale.Name = "_pnSuppressionGlobale";
            // 
            // _pnSuppressionGlobale.PnContenu
            // 
            this._pnSuppressionGlobale.PnContenu.Controls.Add(this._dpDateFin);
            this._pnSuppressionGlobale.PnContenu.Controls.Add(this._btSupprimerTout);
            this._pnSuppressionGlobale.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSuppressionGlobale.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnSuppressionGlobale.PnContenu.Name = "Contenu";
            this._pnSuppressionGlobale.PnContenu.Size = new System.Drawing.Size(651, 70);
            this._pnSuppressionGlobale.Size = new System.Drawing.Size(651, 100);
            this._pnSuppressionGlobale.TabIndex = 4;
            this._pnSuppressionGlobale.Titre = "Suppression globale";
            // 
            // _dpDateFin
            // 
            this._dpDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateFin.Location = new System.Drawing.Point(283, 25);
            this._dpDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFin.Name = "_dpDateFin";
            this._dpDateFin.NullButtonText = "Aucune";
            this._dpDateFin.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpDateFin.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._dpDateFin.Size = new System.Drawing.Size(84, 20);
            this._dpDateFin.TabIndex = 4;
            this._dpDateFin.TodayButtonText = "Aujourd\'hui";
            this._dpDateFin.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _btSupprimerTout
            // 
            this._btSupprimerTout.ActionBindingSource = this.BindingSource;
            this._btSupprimerTout.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._btSupprimerTout.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
            this._btSupprimerTout.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
            this._btSupprimerTout.Location = new System.Drawing.Point(36, 24);
            this._btSupprimerTout.Name = "_btSupprimerTout";
            this._btSupprimerTout.Size = new System.Drawing.Size(236, 23);
            this._btSupprimerTout.TabIndex = 3;
            this._btSupprimerTout.Text = "Supprimer tous les salariés sortis jusqu\'au";
            this._btSupprimerTout.UseThemes = false;
            this._btSupprimerTout.Click += new System.EventHandler(this._btSupprimerTout_Click);
            // 
            // _pnAttention
            // 
            this._pnAttention.Collapsable = false;
            this._pnAttention.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnAttention.Location = new System.Drawing.Point(1, 1);
            this._pnAttention.Name = "_pnAttention";
            // 
            // _pnAttention.PnContenu
            // 
            this._pnAttention.PnContenu.Controls.Add(this._pnExplication);
            this._pnAttention.PnContenu.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnAttention.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnAttention.PnContenu.Name = "Contenu";
            this._pnAttention.PnContenu.Size = new System.Drawing.Size(651, 70);
            this._pnAttention.Size = new System.Drawing.Size(651, 129);
            this._pnAttention.TabIndex = 5;
            this._pnAttention.Titre = "Attention";
            // 
            // _pnExplication
            // 
            this._pnExplication.Controls.Add(this._tbAttention2);
            this._pnExplication.Controls.Add(this._tbAttention1);
            this._pnExplication.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnExplication.Location = new System.Drawing.Point(0, 0);
            this._pnExplication.Name = "_pnExplication";
            this._pnExplication.Size = new System.Drawing.Size(651, 63);
            this._pnExplication.TabIndex = 1;
            // 
            // _tbAttention2
            // 
            this._tbAttention2.CustomStyle = PaieTextBox.PaieStyle.MultilineLabel;
            this._tbAttention2.DecimalKeepZero = false;
            this._tbAttention2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._tbAttention2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbAttention2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbAttention2.Location = new System.Drawing.Point(0, 41);
            this._tbAttention2.Margin = new System.Windows.Forms.Padding(10);
            this._tbAttention2.Name = "_tbAttention2";
            this._tbAttention2.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbAttention2.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbAttention2.Size = new System.Drawing.Size(651, 22);
            this._tbAttention2.TabIndex = 2;
            this._tbAttention2.TbAssocie = null;
            this._tbAttention2.Text = "Notez qu\'un salarié est supprimable seulement s\'il n\'est pas présent dans une dé" +
    "claration.";
            this._tbAttention2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbAttention1
            // 
            this._tbAttention1.CustomStyle = PaieTextBox.PaieStyle.MultilineLabel;
            this._tbAttention1.DecimalKeepZero = false;
            this._tbAttention1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbAttention1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbAttention1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbAttention1.Location = new System.Drawing.Point(0, 0);
            this._tbAttention1.Margin = new System.Windows.Forms.Padding(10);
            this._tbAttention1.Name = "_tbAttention1";
            this._tbAttention1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbAttention1.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbAttention1.Size = new System.Drawing.Size(651, 22);
            this._tbAttention1.TabIndex = 1;
            this._tbAttention1.TbAssocie = null;
            this._tbAttention1.Text = "La suppression des données est irréversible. Nous vous recommandons de sauvegarde" +
    "r votre dossier avant de lancer le traitement.";
            this._tbAttention1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnSuppressionParSalarie
            // 
            this._pnSuppressionParSalarie.Collapsable = false;
            this._pnSuppressionParSalarie.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnSuppressionParSalarie.Location = new System.Drawing.Point(1, 120);
            this._pnSuppressionParSalarie.Name = "_pnSuppressionParSalarie";
            // 
            // _pnSuppressionParSalarie.PnContenu
            // 
            this._pnSuppressionParSalarie.PnContenu.Controls.Add(this._pnSelectionSalarie);
            this._pnSuppressionParSalarie.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSuppressionParSalarie.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnSuppressionParSalarie.PnContenu.Name = "Contenu";
            this._pnSuppressionParSalarie.PnContenu.Size = new System.Drawing.Size(651, 85);
            this._pnSuppressionParSalarie.Size = new System.Drawing.Size(651, 115);
            this._pnSuppressionParSalarie.TabIndex = 6;
            this._pnSuppressionParSalarie.Titre = "Suppression salarié par salarié";
            // 
            // _pnSelectionSalarie
            // 
            this._pnSelectionSalarie.Controls.Add(this._tbNomSalarie);
            this._pnSelectionSalarie.Controls.Add(this._btSupprimerUnSalarie);
            this._pnSelectionSalarie.Controls.Add(this._cbSalarie);
            this._pnSelectionSalarie.Controls.Add(this._lbSelectionSalarie);
            this._pnSelectionSalarie.Location = new System.Drawing.Point(0, -10);
            this._pnSelectionSalarie.Name = "_pnSelectionSalarie";
            this._pnSelectionSalarie.Size = new System.Drawing.Size(651, 90);
            this._pnSelectionSalarie.TabIndex = 2;
            // 
            // _tbNomSalarie
            // 
            this._tbNomSalarie.CbAssocie = this._cbSalarie;
            this._tbNomSalarie.DecimalKeepZero = false;
            this._tbNomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNomSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNomSalarie.Location = new System.Drawing.Point(120, 33);
            this._tbNomSalarie.Name = "_tbNomSalarie";
            this._tbNomSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNomSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbNomSalarie.ProprieteAssociee = "Label";
            this._tbNomSalarie.Size = new System.Drawing.Size(272, 22);
            this._tbNomSalarie.TabIndex = 3;
            this._tbNomSalarie.TbAssocie = null;
            this._tbNomSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalarie
            // 
            this._cbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
            this._cbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalarie.DataSourceExterne = null;
            _cbSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
            this._cbSalarie.DesignTimeLayout = _cbSalarie_DesignTimeLayout;
            this._cbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalarie.Location = new System.Drawing.Point(35, 33);
            this._cbSalarie.Name = "_cbSalarie";
            this._cbSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbSalarie.SelectedIndex = -1;
            this._cbSalarie.SelectedItem = null;
            this._cbSalarie.Size = new System.Drawing.Size(84, 22);
            this._cbSalarie.TabIndex = 1;
            this._cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbSalarie.ValueChanged += new System.EventHandler(this._cbSalarie_ValueChanged);
            // 
            // _btSupprimerUnSalarie
            // 
            this._btSupprimerUnSalarie.ActionBindingSource = this.BindingSource;
            this._btSupprimerUnSalarie.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._btSupprimerUnSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
            this._btSupprimerUnSalarie.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
            this._btSupprimerUnSalarie.Location = new System.Drawing.Point(35, 57);
            this._btSupprimerUnSalarie.Name = "_btSupprimerUnSalarie";
            this._btSupprimerUnSalarie.Size = new System.Drawing.Size(357, 23);
            this._btSupprimerUnSalarie.TabIndex = 2;
            this._btSupprimerUnSalarie.Text = "Supprimer le salarié";
            this._btSupprimerUnSalarie.UseThemes = false;
            this._btSupprimerUnSalarie.Click += new System.EventHandler(this._btSupprimerUnSalarie_Click);
            // 
            // _lbSelectionSalarie
            // 
            this._lbSelectionSalarie.AutoEllipsis = true;
            this._lbSelectionSalarie.AutoSize = true;
            this._lbSelectionSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSelectionSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSelectionSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSelectionSalarie.Location = new System.Drawing.Point(17, 13);
            this._lbSelectionSalarie.Name = "_lbSelectionSalarie";
            this._lbSelectionSalarie.Size = new System.Drawing.Size(113, 14);
            this._lbSelectionSalarie.TabIndex = 0;
            this._lbSelectionSalarie.Text = "Choisissez un salarié";
            // 
            // SuppressionSalaries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 447);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuppressionSalaries";
            this.Text = "Form1";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnSuppressionGlobale.PnContenu.ResumeLayout(false);
            this._pnSuppressionGlobale.PnContenu.PerformLayout();
            this._pnSuppressionGlobale.ResumeLayout(false);
            this._pnAttention.PnContenu.ResumeLayout(false);
            this._pnAttention.ResumeLayout(false);
            this._pnExplication.ResumeLayout(false);
            this._pnExplication.PerformLayout();
            this._pnSuppressionParSalarie.PnContenu.ResumeLayout(false);
            this._pnSuppressionParSalarie.ResumeLayout(false);
            this._pnSelectionSalarie.ResumeLayout(false);
            this._pnSelectionSalarie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
