/*
 * Collects the dates for one change of situation of an employee in a DTS-MSA declaration. The
 * constructor picks the title and hides either the effect date or the start/end range according to
 * the change type. OnLoad prefills the pickers from the declaration period when there is one. On
 * closing with OK, the dates are checked against that period and closing is cancelled with an
 * error message if they fail. Callers read DateDebut, DateFin and DateEffet afterwards.
 */
#region Using
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.DateTime;
#endregion

namespace AlteTra.Desktop.Forms.MSA.Pages
{
	/// <summary>
	/// Description résumée de Mse_CreationChgtSitu.
	/// </summary>
	internal class MSA_CreationChgtSitu : PaieFicheModale
	{
		#region Private Fields

		/// <summary>
		/// Enumeration des états possibles de la création d'un changement de situation.
		/// </summary>
		public enum TypeChangementSituation { Aucun, DatesActivites, SuspensionContrat, ElementContrat, ElementContratComplementaires };

		/// <summary>
		/// Decides which inputs are shown and which closing check applies; with Aucun nothing is
		/// hidden and the title stays unchanged.
		/// </summary>
		private readonly TypeChangementSituation _typeChgtSitu = TypeChangementSituation.Aucun;
		/// <summary>
		/// Read from the employee; it stays null when no employee is given, and the closing checks
		/// against its period are then skipped.
		/// </summary>
		private readonly DeclarationDtsMsa _declaration = null;
		private DeclarationDtsMsaSalarie _salarie = null;

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private PaieCollapsiblePanel _pnDates;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesDeclaration;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAu;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDu;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateEffet;

		#endregion

		public AlteTra.Desktop.Forms.Tools.PaieCBDate DpDateEffet;
		public AlteTra.Desktop.Forms.Tools.PaieCBDate DpDateFin;
		public AlteTra.Desktop.Forms.Tools.PaieCBDate DpDateDebut;

		/// <summary>
		/// These read the pickers directly, so they only hold meaningful values once the user has
		/// confirmed the dialog.
		/// </summary>
		public DateTime DateDebut { get { return DpDateDebut.Value; } }
		public DateTime DateFin { get { return DpDateFin.Value; } }
		public DateTime DateEffet { get { return DpDateEffet.Value; } }

		#region Constructeurs

		private MSA_CreationChgtSitu() : this(null, TypeChangementSituation.Aucun, null) { }

		public MSA_CreationChgtSitu(PaieForm owner, TypeChangementSituation typeChgtSitu, DeclarationDtsMsaSalarie salarie)
			: base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
		{

			InitializeComponent();
			Text = "MSA";

			_typeChgtSitu = typeChgtSitu;
			_salarie = salarie;
			// Without an employee, _declaration stays null, so OnLoad leaves the pickers empty and
			// the period checks are skipped.
			if (salarie != null) _declaration = salarie.Declaration;
			if (salarie != null)
			{
				if (typeChgtSitu == TypeChangementSituation.DatesActivites)
				{
					Titre = salarie.Nom + " " + salarie.Prenom;
					_pnDates.Titre = "Changement de date d'activité";
					// Period-based changes use only the start and end range, so the effect date is
					// hidden.
					_lbDateEffet.Visible = false;
					DpDateEffet.Visible = false;
				}
				else if (typeChgtSitu == TypeChangementSituation.SuspensionContrat)
				{
					Titre = salarie.Nom + " " + salarie.Prenom;
					_pnDates.Titre = "Suspension de contrat";
					_lbDateEffet.Visible = false;
					DpDateEffet.Visible = false;
				}
				else if (typeChgtSitu == TypeChangementSituation.ElementContrat)
				{
					Titre = salarie.Nom + " " + salarie.Prenom;
					_pnDates.Titre = "Changement d'élément de contrat";
					// Contract element changes use only the effect date, so the start and end
					// range is hidden.
					_lbDu.Visible = false;
					_lbAu.Visible = false;
					DpDateDebut.Visible = false;
					DpDateFin.Visible = false;
				}
				else if (typeChgtSitu == TypeChangementSituation.ElementContratComplementaires)
				{
					Titre = salarie.Nom + " " + salarie.Prenom;
					_pnDates.Titre = "Changement d'élément complémentaire de contrat";
					_lbDu.Visible = false;
					_lbAu.Visible = false;
					DpDateDebut.Visible = false;
					DpDateFin.Visible = false;
				}
			}
		}

		private void _masquePanel(PaieCollapsiblePanel panel)
		{
			Height -= panel.Height;
			panel.Visible = false;
		}

		#endregion

		#region Events

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (_declaration != null)
			{
				// Start and effect date both take the declaration start; the end takes whatever
				// EndOfTrimester returns for that start.
				UbiDate dtRef = _declaration.Msa.DateDebut;

				DpDateDebut.ValueAsUbiDate = dtRef;
				DpDateFin.ValueAsUbiDate = dtRef.EndOfTrimester;
				DpDateEffet.ValueAsUbiDate = dtRef;
			}
			// Runs validation on the freshly filled child controls before the user edits anything.
			ValidateChildren();
		}

		private void MSA_CreationChgtSitu_FormClosing(object sender, FormClosingEventArgs e)
		{
			var err = false;
			var strErr = string.Empty;

			if (this.DialogResult == DialogResult.OK)
			{
				// Both range pickers must hold a date for OK to succeed, even for the element
				// types where they are hidden; they do hold one when a declaration prefilled them.
				if (DpDateDebut == null || DpDateDebut.ValueAsUbiDate == null || DpDateFin == null || DpDateFin.ValueAsUbiDate == null)
				{
					err = true;
					strErr = "Saisie incorrecte.";
				}
				else if (_declaration != null)
				{
					// The range only has to overlap the declaration period, and its end must not
					// precede its start. For a period running from 1 January to 31 March, 15 March
					// to 10 April is accepted, while 1 April to 30 April is rejected. The other
					// types require the effect date to lie within the period, bounds included.
					if (_typeChgtSitu == TypeChangementSituation.DatesActivites || _typeChgtSitu == TypeChangementSituation.SuspensionContrat)
					{
						if (DpDateDebut.Value > _declaration.Msa.DateFin.ToDateTime() || DpDateFin.Value < _declaration.Msa.DateDebut.ToDateTime() || DpDateFin.Value < DpDateDebut.Value)
						{
							err = true;
							strErr = "La période saisie est incorrecte.";
						}
					}
					else if (DpDateEffet.Value < _declaration.Msa.DateDebut.ToDateTime() || DpDateEffet.Value > _declaration.Msa.DateFin.ToDateTime())
					{
						err = true;
						strErr = "La date d'effet est incorrecte.";
					}
				}
			}

			if (err)
			{
				PaieMessageBoxHelper.PaieMessageBoxErreur(this, strErr);
				// Cancelling the close keeps the dialog open, so the user can correct the dates
				// instead of losing them.
				e.Cancel = true;
			}
		}

		#endregion

		#region Code fourni par le concepteur Windows Form

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this._pnDates = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.DpDateEffet = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateEffet = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbAu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.DpDateFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this.DpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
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
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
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
            // _pnDates.PnContenu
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
            this._pnSaisiesDeclaration.Controls.Add(this.DpDateEffet);
            this._pnSaisiesDeclaration.Controls.Add(this._lbDateEffet);
            this._pnSaisiesDeclaration.Controls.Add(this._lbAu);
            this._pnSaisiesDeclaration.Controls.Add(this._lbDu);
            this._pnSaisiesDeclaration.Controls.Add(this.DpDateFin);
            this._pnSaisiesDeclaration.Controls.Add(this.DpDateDebut);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(482, 98);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // DpDateEffet
            // 
            this.DpDateEffet.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.DpDateEffet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this.DpDateEffet.Location = new System.Drawing.Point(228, 35);
            this.DpDateEffet.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DpDateEffet.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DpDateEffet.Name = "DpDateEffet";
            this.DpDateEffet.NullButtonText = "Aucune";
            this.DpDateEffet.Size = new System.Drawing.Size(84, 20);
            this.DpDateEffet.TabIndex = 6;
            this.DpDateEffet.TodayButtonText = "Aujourd\'hui";
            this.DpDateEffet.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbDateEffet
            // 
            this._lbDateEffet.AutoEllipsis = true;
            this._lbDateEffet.AutoSize = true;
            this._lbDateEffet.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDateEffet.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateEffet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateEffet.Location = new System.Drawing.Point(148, 38);
            this._lbDateEffet.Name = "_lbDateEffet";
            this._lbDateEffet.Size = new System.Drawing.Size(74, 14);
            this._lbDateEffet.TabIndex = 5;
            this._lbDateEffet.Text = "Date d\'effet";
            // 
            // _lbAu
            // 
            this._lbAu.AutoEllipsis = true;
            this._lbAu.AutoSize = true;
            this._lbAu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbAu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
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
            this._lbDu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDu.Location = new System.Drawing.Point(83, 36);
            this._lbDu.Name = "_lbDu";
            this._lbDu.Size = new System.Drawing.Size(30, 14);
            this._lbDu.TabIndex = 2;
            this._lbDu.Text = "Du :";
            // 
            // DpDateFin
            // 
            this.DpDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.DpDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this.DpDateFin.Location = new System.Drawing.Point(271, 35);
            this.DpDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DpDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DpDateFin.Name = "DpDateFin";
            this.DpDateFin.NullButtonText = "Aucune";
            this.DpDateFin.Size = new System.Drawing.Size(84, 20);
            this.DpDateFin.TabIndex = 3;
            this.DpDateFin.TodayButtonText = "Aujourd\'hui";
            this.DpDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // DpDateDebut
            // 
            this.DpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.DpDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this.DpDateDebut.Location = new System.Drawing.Point(116, 35);
            this.DpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DpDateDebut.Name = "DpDateDebut";
            this.DpDateDebut.NullButtonText = "Aucune";
            this.DpDateDebut.Size = new System.Drawing.Size(84, 20);
            this.DpDateDebut.TabIndex = 2;
            this.DpDateDebut.TodayButtonText = "Aujourd\'hui";
            this.DpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // MSA_CreationChgtSitu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 261);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "MSA_CreationChgtSitu";
            this.Text = "MSA_CreationChgtSitu_MSA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MSA_CreationChgtSitu_FormClosing);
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

		#endregion
	}
}
