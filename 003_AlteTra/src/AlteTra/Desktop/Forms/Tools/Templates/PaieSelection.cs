/*
 * Shows a grid of items in an OK/Cancel dialog and hands back the items the user picked. The
 * constructor sets the grid's columns and selection mode from a TypeDonnee value. OnLoad then
 * fills the grid through the caller's OnGetDataSource callback. After the dialog closes,
 * GetSelectedItems reads either the checked rows or the highlighted rows, depending on that mode.
 * A caller-supplied delegate can refuse an OK close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
	/// <summary>
	/// Objet généré pour la fiche de type "Template/Fiche/OKAnnuler" : Fiche avec une grille en version read-only avec le bouton "OK" & "Annuler".
	/// </summary>
	internal class PaieSelection : PaieFiche
	{
		private readonly IsSelectionOKDelegate _isSelectionOKMethod;
		/// <summary>
		/// Set only in _initialiseGrille; for TypeDonnee.Aucun it keeps its default,
		/// Selection_Checkbox.
		/// </summary>
		private TypeSelection _typeSelection;

		public delegate object GetDataSource();

		public delegate bool IsSelectionOKDelegate(PaieSelection form);

		public GetDataSource OnGetDataSource;

		private IContainer components;
		private PaieGrille _liste;

		private PaieSelection()
			: this(TypeDonnee.Aucun, null, null)
		{
		}

		/// <summary>
		/// Constructeur avec passage du BindingObject dont le type sera affiché dans le grille
		/// </summary>
		/// <param name="donnee"></param>
		/// <param name="owner"></param>
		/// <param name="isSelectionOKMethod"></param>
		public PaieSelection(TypeDonnee donnee, PaieForm owner, IsSelectionOKDelegate isSelectionOKMethod)
			: base(TypeFiche.OKAnnuler, owner)
		{
			InitializeComponent();
			// Cacher le bandeau Paie.NET
			ShowHeader = false;
			// le titre par défaut pour Paie.NET
			Text = "Sélection ...";
			// Stored before the grid is set up; SpecificAllowClose consults it later when the user
			// closes.
			_isSelectionOKMethod = isSelectionOKMethod;
			_initialiseGrille(donnee);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Runs after base.OnLoad, so the callback's data replaces any DataSource set by
			// _initialiseGrille; with no callback, the grid keeps that earlier value.
			if (OnGetDataSource != null)
				_liste.DataSource = OnGetDataSource();
		}

		public List<Object> GetSelectedItems()
		{
			List<Object> selectedItems = new List<Object>();
			// Checkbox mode reads checked rows, line mode reads highlighted rows; both keep only
			// Record rows and return their DataRow objects, possibly an empty list.
			if (_typeSelection == TypeSelection.Selection_Checkbox)
			{
				foreach (GridEXRow gridRow in _liste.GetCheckedRows())
					if (gridRow.RowType == RowType.Record)
						selectedItems.Add(gridRow.DataRow);
			}
			else if (_typeSelection == TypeSelection.Selection_Ligne)
			{
				foreach (GridEXSelectedItem item in _liste.SelectedItems)
				{
					GridEXRow gridRow = item.GetRow();
					if (gridRow != null && gridRow.RowType == RowType.Record)
						selectedItems.Add(gridRow.DataRow);
				}
			}
			return selectedItems;
		}

		protected override bool SpecificAllowClose()
		{
			// The delegate is consulted only for an OK close, so Cancel always falls through to
			// the base rule.
			if (_isSelectionOKMethod != null && DialogResult == DialogResult.OK)
				return _isSelectionOKMethod(this);
			return base.SpecificAllowClose();
		}

		private enum TypeSelection
		{
			Selection_Checkbox,
			Selection_Ligne
		}

		public enum TypeDonnee
		{
			Aucun,
			DADSU_RubriqueGroupe,
			DADSUContratExterneBindingObject
		}

		private void _initialiseGrille(TypeDonnee donnee)
		{
			switch (donnee)
			{
				case TypeDonnee.DADSU_RubriqueGroupe:
					_liste.DataSource = typeof(RubriqueGroupe);
					_liste.ColumnAdd("ClesEtLibelles", "Groupe");
					// The selector column supplies the checkboxes that GetSelectedItems reads in
					// Selection_Checkbox mode.
					_liste.AddSelectorColumn();
					_liste.CustomStyle = PaieGrille.PaieStyle.ReadOnlyList;
					_typeSelection = TypeSelection.Selection_Checkbox;
					break;
				case TypeDonnee.DADSUContratExterneBindingObject:
					_liste.ColumnAdd("CodeDestinataireCalcule", "Code organisme");
					_liste.ColumnAdd("NumeroRattachementCalcule", "Référence du contrat");
					_typeSelection = TypeSelection.Selection_Ligne;
					break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PaieSelection));
			GridEXLayout listeLayout = new GridEXLayout();
			_liste = new PaieGrille();
			PnFicheContainer.SuspendLayout();
			((ISupportInitialize)BindingSource).BeginInit();
			PnContenu.SuspendLayout();
			PnActions.SuspendLayout();
			((ISupportInitialize)_liste).BeginInit();
			SuspendLayout();
			// 
			// PnFicheContainer
			// 
			PnFicheContainer.Controls.Add(_liste);
			PnFicheContainer.Size = new Size(448, 259);
			// 
			// BtOK
			// 
			BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			PnContenu.Size = new Size(468, 259);
			// 
			// PnActions
			// 
			PnActions.Location = new Point(0, 259);
			PnActions.Size = new Size(468, 50);
			// 
			// _liste
			// 
			_liste.Actions = PaieGrille.PaieAction.Aucune;
			_liste.AutoFit = true;
			_liste.BuiltInTextsData = resources.GetString("_liste.BuiltInTextsData");
			_liste.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
			_liste.ColumnAutoResize = true;
			listeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			_liste.DesignTimeLayout = listeLayout;
			_liste.Dock = DockStyle.Fill;
			_liste.Location = new Point(1, 1);
			_liste.Name = "_liste";
			_liste.Size = new Size(445, 256);
			_liste.TabIndex = 0;
			// 
			// PaieSelection
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(468, 369);
			Name = "PaieSelection";
			Text = "PaieSelection";
			PnFicheContainer.ResumeLayout(false);
			((ISupportInitialize)BindingSource).EndInit();
			PnContenu.ResumeLayout(false);
			PnActions.ResumeLayout(false);
			((ISupportInitialize)_liste).EndInit();
			ResumeLayout(false);
		}
	}
}
