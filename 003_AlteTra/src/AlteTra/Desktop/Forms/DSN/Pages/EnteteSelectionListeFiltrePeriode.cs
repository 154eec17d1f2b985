using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using Valdera.Kernel.DateTime;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	/// <summary>
	/// Classe EnteteSelectionListe, permettant de sélectionner des critères de période pour filtrer les listes
	/// </summary>
	internal class EnteteSelectionListeFiltrePeriode : PaieUserControl
	{
		#region Cont et Enums..

		/// <summary>
		/// The owner supplies this callback to reload its lists for the chosen start and end dates.
		/// </summary>
		public delegate void DelegateUpdateListe(UbiDate dateDebut, UbiDate dateFin);

		#endregion

		#region Atts..

		/// <summary>
		/// Méthode qui sera susceptible d'être appelée pour mettre à jour les listes
		/// </summary>
		private DelegateUpdateListe updateListe;
		
		/// <summary>
		/// Permet de ne pas passer plusieurs fois dans le code tant que l'on est pas arrivé en bout de course
		/// </summary>
		private bool initialisationInfosPeriodeEnCours;

		#endregion

		/// <summary>
		/// Constructeur par défaut du bandeau de sélection de période
		/// </summary>
		public EnteteSelectionListeFiltrePeriode()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Met à jour les informations au premier affichage: dates début fin...
		/// </summary>
		public void InitChampsSelection(UbiDate dateDebut, UbiDate dateFin, DelegateUpdateListe updateListe)
		{
			// Both dates are set before the delegate is stored. Any ValueChanged they raise finds
			// no delegate, so initialising never reloads the lists.
			dpPeriodeDe.Value = dateDebut.ToDateTime();
			dpPeriodeA.Value = dateFin.ToDateTime();
			this.updateListe = updateListe;
		}

		/// <summary>
		/// Méthode permettant de récupérer les infos choix par l'utilisateur..
		/// </summary>
		/// <param name="dateDebut"></param>
		/// <param name="dateFin"></param>
		public void GetInfosSelection(ref UbiDate dateDebut, ref UbiDate dateFin)
		{
			// The incoming values are ignored and replaced by new UbiDate objects read from the
			// pickers.
			dateDebut = new UbiDate(dpPeriodeDe.Value);
			dateFin = new UbiDate(dpPeriodeA.Value);
		}

		/// <summary>
		/// Calcule les dates du mois en cours
		/// </summary>
		private void CalculeDates()
		{
			// Covers the whole current month, from day 1 to its last day, e.g. day 1 to day 30 for
			// a 30-day month. Setting the start date raises ValueChanged before the end date is
			// set.
			dpPeriodeDe.ValueAsUbiDate = (new UbiDate(System.DateTime.Today)).BegOfMonth;
			dpPeriodeA.ValueAsUbiDate = (new UbiDate(System.DateTime.Today)).EndOfMonth;
		}

		/// <summary>
		/// Méthode permettant de positionner les infos période 
		/// </summary>
		private void InitialiseInfosPeriode(object sender)
		{
			// Si on est déjà passé par la méthode ne rien faire
			if (initialisationInfosPeriodeEnCours)
				return;
			// The flag is raised before any date is set, so the ValueChanged events fired by
			// CalculeDates or by the refresh return early. Without it, one change could reload the
			// lists several times or recurse.
			initialisationInfosPeriodeEnCours = true;

			// Si aucune source calculer les dates, sinon mettre à jour les infos
			if (sender == null)	
				CalculeDates();
			else
				Actualise();

			initialisationInfosPeriodeEnCours = false;
		}

		/// <summary>
		/// ValueChanged
		/// </summary>
		private void dpPeriodeDe_ValueChanged(object sender, EventArgs e)
		{
			InitialiseInfosPeriode(sender);
		}

		/// <summary>
		/// ValueChanged
		/// </summary>
		private void dpPeriodeA_ValueChanged(object sender, EventArgs e)
		{
			InitialiseInfosPeriode(sender);
		}

		/// <summary>
		/// Méthode permettant de mettre à jour les infos..
		/// </summary>
		public void Actualise()
		{
			// Mettre à jour..
			if (updateListe != null)
			{
				// The previous cursor is kept so it can be put back once the owner's lists have
				// been reloaded.
				Cursor ancien = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				updateListe(new UbiDate(dpPeriodeDe.Value), new UbiDate(dpPeriodeA.Value));
				Cursor.Current = ancien;
			}
		}


		#region Composants

		/// <summary>
		/// Clean up des resources
		/// </summary>
		/// <param name="disposing">true si les resources doivent être clean</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

			#region InitializeComponent

		private IContainer components;
		private PaiePanelNew pnSelectionPeriode;
		private PaieCBDate dpPeriodeA;
		private PaieLabelNew lbPeriodeA;
		private PaieCBDate dpPeriodeDe;
		private PaieLabelNew lbPeriodeDe;
		private PaiePanelNew pnSelectionListe;

		/// <summary>
		/// Méthode de positionnement et d'initialisation des composants..
		/// </summary>
		private void InitializeComponent()
		{
			this.pnSelectionPeriode = new PaiePanelNew();
			this.dpPeriodeA = new PaieCBDate();
			this.lbPeriodeA = new PaieLabelNew();
			this.dpPeriodeDe = new PaieCBDate();
			this.lbPeriodeDe = new PaieLabelNew();
			this.pnSelectionListe = new PaiePanelNew();
			this.pnSelectionPeriode.SuspendLayout();
			this.pnSelectionListe.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnSelectionPeriode
			// 
			this.pnSelectionPeriode.Controls.Add(this.dpPeriodeA);
			this.pnSelectionPeriode.Controls.Add(this.lbPeriodeA);
			this.pnSelectionPeriode.Controls.Add(this.dpPeriodeDe);
			this.pnSelectionPeriode.Controls.Add(this.lbPeriodeDe);
			this.pnSelectionPeriode.Dock = DockStyle.Top;
			this.pnSelectionPeriode.Location = new Point(0, 0);
			this.pnSelectionPeriode.Name = "pnSelectionPeriode";
			this.pnSelectionPeriode.Size = new Size(604, 26);
			this.pnSelectionPeriode.TabIndex = 6;
			// 
			// dpPeriodeA
			// 
			this.dpPeriodeA.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.dpPeriodeA.ForeColor = Color.FromArgb(77, 77, 77);
			this.dpPeriodeA.Location = new Point(155, 3);
			this.dpPeriodeA.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.dpPeriodeA.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dpPeriodeA.Name = "dpPeriodeA";
			this.dpPeriodeA.NullButtonText = "Aucune";
			this.dpPeriodeA.Office2007ColorScheme = Office2007ColorScheme.Custom;
			this.dpPeriodeA.Office2007CustomColor = Color.FromArgb(213, 213, 213);
			this.dpPeriodeA.Size = new Size(84, 20);
			this.dpPeriodeA.TabIndex = 7;
			this.dpPeriodeA.TodayButtonText = "Aujourd'hui";
			this.dpPeriodeA.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.dpPeriodeA.ValueChanged += new EventHandler(this.dpPeriodeA_ValueChanged);
			// 
			// lbPeriodeA
			// 
			this.lbPeriodeA.AutoEllipsis = true;
			this.lbPeriodeA.AutoSize = true;
			this.lbPeriodeA.CustomStyle = PaieLabelNew.PaieStyle.None;
			this.lbPeriodeA.Font = new Font("Tahoma", 9F);
			this.lbPeriodeA.ForeColor = Color.FromArgb(77, 77, 77);
			this.lbPeriodeA.Location = new Point(128, 6);
			this.lbPeriodeA.Name = "lbPeriodeA";
			this.lbPeriodeA.Size = new Size(28, 14);
			this.lbPeriodeA.TabIndex = 6;
			this.lbPeriodeA.Text = "au :";
			// 
			// dpPeriodeDe
			// 
			this.dpPeriodeDe.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.dpPeriodeDe.ForeColor = Color.FromArgb(77, 77, 77);
			this.dpPeriodeDe.Location = new Point(38, 3);
			this.dpPeriodeDe.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.dpPeriodeDe.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dpPeriodeDe.Name = "dpPeriodeDe";
			this.dpPeriodeDe.NullButtonText = "Aucune";
			this.dpPeriodeDe.Office2007ColorScheme = Office2007ColorScheme.Custom;
			this.dpPeriodeDe.Office2007CustomColor = Color.FromArgb(213, 213, 213);
			this.dpPeriodeDe.Size = new Size(84, 20);
			this.dpPeriodeDe.TabIndex = 5;
			this.dpPeriodeDe.TodayButtonText = "Aujourd'hui";
			this.dpPeriodeDe.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.dpPeriodeDe.ValueChanged += new EventHandler(this.dpPeriodeDe_ValueChanged);
			// 
			// lbPeriodeDe
			// 
			this.lbPeriodeDe.AutoEllipsis = true;
			this.lbPeriodeDe.AutoSize = true;
			this.lbPeriodeDe.CustomStyle = PaieLabelNew.PaieStyle.None;
			this.lbPeriodeDe.Font = new Font("Tahoma", 9F);
			this.lbPeriodeDe.ForeColor = Color.FromArgb(77, 77, 77);
			this.lbPeriodeDe.Location = new Point(3, 6);
			this.lbPeriodeDe.Name = "lbPeriodeDe";
			this.lbPeriodeDe.Size = new Size(30, 14);
			this.lbPeriodeDe.TabIndex = 4;
			this.lbPeriodeDe.Text = "Du :";
			// 
			// pnSelectionListe
			// 
			this.pnSelectionListe.Controls.Add(this.pnSelectionPeriode);
			this.pnSelectionListe.Dock = DockStyle.Top;
			this.pnSelectionListe.Location = new Point(0, 0);
			this.pnSelectionListe.Name = "pnSelectionListe";
			this.pnSelectionListe.Size = new Size(604, 27);
			this.pnSelectionListe.TabIndex = 7;
			// 
			// EnteteSelectionListeFiltrePeriode
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.pnSelectionListe);
			this.Name = "EnteteSelectionListeFiltrePeriode";
			this.Size = new Size(604, 30);
			this.pnSelectionPeriode.ResumeLayout(false);
			this.pnSelectionPeriode.PerformLayout();
			this.pnSelectionListe.ResumeLayout(false);
			this.ResumeLayout(false);

		}

			#endregion

		#endregion

	}
}
