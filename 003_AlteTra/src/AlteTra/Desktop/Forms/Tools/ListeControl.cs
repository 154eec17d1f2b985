/*
 * Shows a titled list in a grid fed by ListeBindingSource, with add, edit and delete actions
 * reachable from toolbar buttons, the context menu and row double-click. Add opens the screen type
 * held in Ecran in insert mode. Edit, detail and double-click open it in Modify mode on the
 * current row's DataRow. Delete removes that DataRow from the binding source.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Winforms.Binding;
using AlteTra.Winforms.Controls;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
	internal partial class ListeControl : PaieUserControl
	{
		#region Variable privée
		/// <summary>
		/// Screen type handed unchanged to UbiForm by every add, edit and detail action, so it must
		/// be set before the user acts.
		/// </summary>
		protected Type _ecran;
		#endregion

		#region Constructeur / Destructeur
		public ListeControl()
		{
			// InitializeComponent creates Liste and the panels, so the colour assignments below
			// must follow it.
			InitializeComponent();

			this.BackColor                  = CstColors.ListeBackColor;
			this.Liste.BackColor            = this.BackColor;
			// Rows get the same colour as the control, so unformatted rows match the background.
			this.Liste.RowFormatStyle.BackColor = this.BackColor;
			this.panelTitreActionsConteneur.BackColor	= CstColors.ListeActionsBorderColor;
			this.panelTitreActions.BackColor            = CstColors.ListeActionsBackColor;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is created in InitializeComponent and owns the binding source and
				// context menu; the null check covers disposal before initialization.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Propriétés
		/// <summary>
		/// Récupère ou positionne le titre de la liste
		/// </summary>
		protected string Titre
		{
			get { return this.labelTitre.Text;	}
			set	{ this.labelTitre.Text = value;	}
		}

		/// <summary>
		/// Récupère ou positionne le type de l'écran de l'objet sélectionné
		/// </summary>
		[Category("Paie Configuration")]
		[Browsable(true)]
		[Description("Ecran à lancer")]
		protected internal Type Ecran
		{
			get { return _ecran; }
			set { _ecran = value; }
		}
		#endregion
        #region Méthodes
        private void ajouterToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Insert mode needs no selected row, so adding works even on an empty list; ParentForm
            // is passed as the owner.
            UbiForm.OpenFormInInsertMode(Ecran, false, ParentForm, true);
        }
        private void modifierToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // CurrentRow is null when no row has focus, for example on an empty list; the action
            // then does nothing.
            GridEXRow currentRow = this.Liste.CurrentRow;
            if (currentRow != null)
            {
                UbiForm.OpenFormWithDatasource(Ecran, UbiDataBindingManager.EditMode.Modify, false, currentRow.DataRow, ParentForm, true);
            }
        }
        private void supprimerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GridEXRow currentRow = this.Liste.CurrentRow;
            if (currentRow != null)
            {
                 
                // Deletion goes through the binding source that feeds Liste, not through the grid
                // itself.
                this.ListeBindingSource.Remove( currentRow.DataRow );
            }
        }
        private void détailToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GridEXRow currentRow = this.Liste.CurrentRow;
            if (currentRow != null)
            {
                // Detail makes the same call as edit, in Modify mode with the row as data source.
                UbiForm.OpenFormWithDatasource(Ecran, UbiDataBindingManager.EditMode.Modify, false, currentRow.DataRow, ParentForm, true);
            }
        }
        private void Liste_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            GridEXRow currentRow = this.Liste.CurrentRow;
            if (currentRow != null)
            {
                // Double-click follows the same edit path as the Modifier button and menu item.
                UbiForm.OpenFormWithDatasource(Ecran, UbiDataBindingManager.EditMode.Modify, false, currentRow.DataRow, ParentForm, true);
            }
        }
        private void butAjouter_Click(object sender, EventArgs e)
        {
            // Same call as the Ajouter menu item.
            UbiForm.OpenFormInInsertMode(Ecran, false, ParentForm, true);
        }

        private void butModifier_Click(object sender, EventArgs e)
        {
            GridEXRow currentRow = this.Liste.CurrentRow;
            if (currentRow != null)
            {
                UbiForm.OpenFormWithDatasource(Ecran, UbiDataBindingManager.EditMode.Modify, false, currentRow.DataRow, ParentForm, true);
            }
        }

        private void butSupprimer_Click(object sender, EventArgs e)
        {
            GridEXRow currentRow = this.Liste.CurrentRow;
            if (currentRow != null)
            {
                
                // Same removal through the binding source as the Supprimer menu item.
                this.ListeBindingSource.Remove( currentRow.DataRow );
            }
        }
        #endregion
        private void Liste_RowCountChanged(object sender, EventArgs e)
        {

        }
    }
}
