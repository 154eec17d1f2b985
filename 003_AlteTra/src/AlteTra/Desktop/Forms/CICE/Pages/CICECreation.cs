/*
 * Shows a modal dialog where the user enters a report name, picks a fiscal year and a reference
 * month for the projection. The constructor builds the designer controls first, then applies the
 * runtime year limits and the default month. On OK, AfficheModale passes the three entered values
 * to CICERapport.AfficheModale and returns its Guid?. Any other result returns null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.CICE.Pages;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
	
	internal class CICECreation : PaieFicheModale
	{
		#region Initialisation
		private readonly int _premierExercice = 2011;

		/// <summary>
		/// Passes -1 as the year, so the reference month falls back to January of the current year.
		/// </summary>
		private CICECreation()
			: this(-1, null)
		{
		}

		private int _exercice;

		private CICECreation(int exercice, PaieForm owner)
			: base(PaieFiche.TypeFiche.OKAnnuler, owner)
		{
			//Cet appel est requis par le concepteur.
			InitializeComponent();
			Text = "CICE";
			Titre = "Création";
			_filltbExercice();
			_exercice = exercice;
			// Example: for year 2015, the default is 1 January 2015. For -1, which is below
			// MinDate.Year (1900), the default is January of the current year.
			_dpMoisReferenceProjection.Value = new DateTime(exercice >= _dpMoisReferenceProjection.MinDate.Year ? exercice : DateTime.Now.Year, 1, 1);
		}

		private int _getExerciceSelectionne()
		{
			return _tbExercice.Value;		
		}

		private void _filltbExercice()
		{
			_tbExercice.VisualStyle = CstDesign.StylePaieTextBox;
			// Only the RGB channels are compared, and a colour the designer already customised is
			// left unchanged.
			if (_tbExercice.ForeColor.R == Control.DefaultForeColor.R && _tbExercice.ForeColor.G == Control.DefaultForeColor.G && _tbExercice.ForeColor.B == Control.DefaultForeColor.B)
				_tbExercice.ForeColor = CstColors.ForeColor_Input;
			_tbExercice.Font = PaieFontHelper.NewPaieFont_Input();
			// This runs after InitializeComponent, so it replaces the designer's maximum of 2999
			// and default value of 2011.
			_tbExercice.Minimum = _premierExercice;
			_tbExercice.Maximum = 2099;
			_tbExercice.Value = DateTime.Now.Year;
			
		}

		#endregion

		#region Point d'ouverture

		public static Guid? AfficheModale(int exercice, PaieForm owner)
		{
			using (var fiche = new CICECreation(exercice, owner))
			{
                if (fiche != null && !fiche.IsDisposed)
                    if (fiche.ShowDialog() == DialogResult.OK)
                    {
                        // The report opens inside the using block with this dialog as its owner,
                        // before the dialog is disposed.
                        return CICERapport.AfficheModale(fiche._getExerciceSelectionne(), null, fiche._tbNomRapport.Text, fiche._dpMoisReferenceProjection.ValueAsUbiDate, fiche);
                    }
				return null;
			}
		}

		#endregion

		#region Code généré par le concepteur

		private IContainer components;
		private PaieTextBox _tbNomRapport;
		private PaieLabelNew _lbNomRapport;
		private IntegerUpDown _tbExercice;
		private PaieLabelNew _lbExercice;
		private PaieLabel _lbMoisReference;
		private PaieCBDate _dpMoisReferenceProjection;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			_lbNomRapport = new PaieLabelNew();
			_tbNomRapport = new PaieTextBox();
			_tbExercice = new IntegerUpDown();
			_lbExercice = new PaieLabelNew();
			_lbMoisReference = new PaieLabel();
			_dpMoisReferenceProjection = new PaieCBDate();
			PnFicheContainer.SuspendLayout();
			((ISupportInitialize)BindingSource).BeginInit();
			PnContenu.SuspendLayout();
			PnActions.SuspendLayout();
			SuspendLayout();
			// 
			// PnFicheContainer
			// 
			PnFicheContainer.Controls.Add(_dpMoisReferenceProjection);
			PnFicheContainer.Controls.Add(_lbMoisReference);
			PnFicheContainer.Controls.Add(_tbExercice);
			PnFicheContainer.Controls.Add(_lbExercice);
			PnFicheContainer.Controls.Add(_tbNomRapport);
			PnFicheContainer.Controls.Add(_lbNomRapport);
			PnFicheContainer.Size = new Size(555, 152);
			// 
			// BtOK
			// 
			BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			PnContenu.Size = new Size(575, 152);
			// 
			// PnActions
			// 
			PnActions.Location = new Point(0, 152);
			PnActions.Size = new Size(575, 50);
			// 
			// _lbNomRapport
			// 
			_lbNomRapport.AutoEllipsis = true;
			_lbNomRapport.AutoSize = true;
			_lbNomRapport.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbNomRapport.Font = new Font("Tahoma", 9F);
			_lbNomRapport.ForeColor = Color.FromArgb(77, 77, 77);
			_lbNomRapport.Location = new Point(167, 31);
			_lbNomRapport.Name = "_lbNomRapport";
			_lbNomRapport.Size = new Size(94, 14);
			_lbNomRapport.TabIndex = 0;
			_lbNomRapport.Text = "Nom du rapport";
			// 
			// _tbNomRapport
			// 
			_tbNomRapport.Font = new Font("Tahoma", 9F);
			_tbNomRapport.ForeColor = Color.FromArgb(77, 77, 77);
			_tbNomRapport.Location = new Point(267, 26);
			_tbNomRapport.Name = "_tbNomRapport";
			_tbNomRapport.Size = new Size(230, 22);
			_tbNomRapport.TabIndex = 1;
			_tbNomRapport.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _tbExercice
			// 
			_tbExercice.Location = new Point(267, 63);
			_tbExercice.Maximum = 2999;
			_tbExercice.Minimum = 2011;
			_tbExercice.Name = "_tbExercice";
			_tbExercice.Size = new Size(52, 20);
			_tbExercice.TabIndex = 10;
			_tbExercice.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			_tbExercice.Value = 2011;
			// 
			// _lbExercice
			// 
			_lbExercice.AutoEllipsis = true;
			_lbExercice.AutoSize = true;
			_lbExercice.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbExercice.Font = new Font("Tahoma", 9F);
			_lbExercice.ForeColor = Color.FromArgb(77, 77, 77);
			_lbExercice.Location = new Point(131, 65);
			_lbExercice.Name = "_lbExercice";
			_lbExercice.Size = new Size(130, 14);
			_lbExercice.TabIndex = 9;
			_lbExercice.Text = "Sélectionnez l'exercice";
			// 
			// _lbMoisReference
			// 
			_lbMoisReference.AutoSize = true;
			_lbMoisReference.Font = new Font("Tahoma", 9F);
			_lbMoisReference.ForeColor = Color.FromArgb(77, 77, 77);
			_lbMoisReference.Location = new Point(56, 99);
			_lbMoisReference.Name = "_lbMoisReference";
			_lbMoisReference.Size = new Size(205, 14);
			_lbMoisReference.TabIndex = 11;
			_lbMoisReference.Text = "Mois de référence pour la projection";
			// 
			// _dpMoisReferenceProjection
			// 
			_dpMoisReferenceProjection.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
			_dpMoisReferenceProjection.ForeColor = Color.FromArgb(77, 77, 77);
			_dpMoisReferenceProjection.Location = new Point(267, 96);
			_dpMoisReferenceProjection.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
			_dpMoisReferenceProjection.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			_dpMoisReferenceProjection.Name = "_dpMoisReferenceProjection";
			_dpMoisReferenceProjection.NullButtonText = "Aucune";
			_dpMoisReferenceProjection.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
			_dpMoisReferenceProjection.Size = new Size(84, 20);
			_dpMoisReferenceProjection.TabIndex = 12;
			_dpMoisReferenceProjection.TodayButtonText = "Aujourd'hui";
			_dpMoisReferenceProjection.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
			// 
			// CICECreation
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(575, 262);
			Name = "CICECreation";
			Text = "CICECreation";
			PnFicheContainer.ResumeLayout(false);
			PnFicheContainer.PerformLayout();
			((ISupportInitialize)BindingSource).EndInit();
			PnContenu.ResumeLayout(false);
			PnActions.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
