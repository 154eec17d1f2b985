/*
 * Shows a 16 by 16 grid of the characters with codes 0 to 255, and lets the user select or
 * deselect each one by clicking it. The constructor lets the designer code build the three panels
 * and a 2 by 2 table, then resizes that table and fills it with header labels and character
 * labels. Each character label goes into _cells in code order, so its index equals its character
 * code. _selectedCells holds the matching selection flags.
 */
using AlteTra.Desktop.Forms.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    /// <summary>
    /// Description résumée de DADSU_Caracteres.
    /// </summary>
    internal partial class DADSU_Caracteres : AlteTra.Winforms.Controls.BaseForm
    {
        #region Champs privés
        /// <summary>
        /// Conteneurs de composants requis par le Concepteur Windows Forms
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PaiePanel _panelTop;
        private PaiePanel _panelBottom;
        private PaiePanel _panelMain;
        private TableLayoutPanel _tableauCaracteres;
        /// <summary>
        /// Selection flag for each cell, at the same index as in _cells; it starts empty and is
        /// padded with false on the first click.
        /// </summary>
        private List<bool> _selectedCells = new List<bool>();
        private readonly List<PaieLabel> _cells = new List<PaieLabel>();
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public DADSU_Caracteres()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();

            // Must run after InitializeComponent, which creates _tableauCaracteres.
            _initialiseTableau();
        }

        /// <summary>
        /// Initialisation du tableau
        /// </summary>
        private void _initialiseTableau()
        {
            //Construction du tableau
            _tableauCaracteres.ColumnCount = 18;
            // Two extra rows and columns: column headers go in row 0 and row headers in column 1,
            // so row 1 and column 0 stay empty.
            _tableauCaracteres.RowCount = 18;

            for (int i = 0; i < 16; i++)
            {
                PaieLabel labelColumn = new PaieLabel();
                labelColumn.Text = i.ToString();
                _tableauCaracteres.Controls.Add(labelColumn, i + 2, 0);
            }

            for (int i = 0; i < 16; i++)
            {
                PaieLabel LabelRow = new PaieLabel();
                LabelRow.Text = i.ToString();
                _tableauCaracteres.Controls.Add(LabelRow, 1, i + 2);

                for (int j = 0; j < 16; j++)
                {
                    PaieLabel caractere = new PaieLabel();
                    // The code is row times 16 plus column; for example, row 4, column 1 gives 65.
                    caractere.Text = Convert.ToChar((i * 16) + j).ToString();
                    caractere.Click += new EventHandler(_cellClick);
                    _cells.Add(caractere);
                    _tableauCaracteres.Controls.Add(caractere, j + 2, i + 2);
                }
            }
        }

        /// <summary>
        /// Un clic sélectionne ou désélectionne le caractère ; sa case est surlignée tant qu'il est sélectionné.
        /// </summary>
        private void _cellClick(object sender, EventArgs e)
        {
            // Each label was added to _cells once, so this index is the character code.
            int index = _cells.IndexOf((PaieLabel)sender);
            while (_selectedCells.Count < _cells.Count) _selectedCells.Add(false);
            _selectedCells[index] = !_selectedCells[index];
            ((PaieLabel)sender).BackColor = _selectedCells[index] ? SystemColors.Highlight : Color.Transparent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Forms
        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            _panelTop = new PaiePanel();
            _panelBottom = new PaiePanel();
            _panelMain = new PaiePanel();
            _tableauCaracteres = new TableLayoutPanel();
            _panelMain.SuspendLayout();
            SuspendLayout();
            // 
            // _panelTop
            // 
            _panelTop.BackColor = Color.Transparent;
            _panelTop.Dock = DockStyle.Top;
            _panelTop.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            _panelTop.Image = null;
            _panelTop.Location = new Point(0, 0);
            _panelTop.Name = "_panelTop";
            _panelTop.PanelAOuvrirFermer = null;
            _panelTop.Selected = false;
            _panelTop.Size = new Size(292, 48);
            _panelTop.TabIndex = 1;
            _panelTop.Titre = null;
            // 
            // _panelBottom
            // 
            _panelBottom.BackColor = Color.Transparent;
            _panelBottom.Dock = DockStyle.Bottom;
            _panelBottom.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            _panelBottom.Image = null;
            _panelBottom.Location = new Point(0, 219);
            _panelBottom.Name = "_panelBottom";
            _panelBottom.PanelAOuvrirFermer = null;
            _panelBottom.Selected = false;
            _panelBottom.Size = new Size(292, 47);
            _panelBottom.TabIndex = 2;
            _panelBottom.Titre = null;
            // 
            // _panelMain
            // 
            _panelMain.BackColor = Color.Transparent;
            _panelMain.Controls.Add(_tableauCaracteres);
            _panelMain.Dock = DockStyle.Fill;
            _panelMain.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            _panelMain.Image = null;
            _panelMain.Location = new Point(0, 48);
            _panelMain.Name = "_panelMain";
            _panelMain.PanelAOuvrirFermer = null;
            _panelMain.Selected = false;
            _panelMain.Size = new Size(292, 171);
            _panelMain.TabIndex = 3;
            _panelMain.Titre = null;
            // 
            // _tableauCaracteres
            // 
            _tableauCaracteres.ColumnCount = 2;
            _tableauCaracteres.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _tableauCaracteres.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _tableauCaracteres.Dock = DockStyle.Fill;
            _tableauCaracteres.Location = new Point(0, 0);
            _tableauCaracteres.Name = "_tableauCaracteres";
            _tableauCaracteres.RowCount = 2;
            _tableauCaracteres.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _tableauCaracteres.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _tableauCaracteres.Size = new Size(292, 171);
            _tableauCaracteres.TabIndex = 0;
            // 
            // DADSU_Caracteres
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(292, 266);
            Controls.Add(_panelMain);
            Controls.Add(_panelBottom);
            Controls.Add(_panelTop);
            Name = "DADSU_Caracteres";
            Text = "DADSU_Caracteres";
            _panelMain.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
