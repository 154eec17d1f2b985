using Janus.Windows.GridEX;
using AlteTra.Winforms.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.Tools.Controls
{
    partial class PaieTableau : TableLayoutPanel
    {
        /// <summary>
        /// Cette structure permet d'identifier le bindingsource propre à un élément de données et d'un enfant de données
        /// </summary>
        private struct Source : IEquatable<Source>
        {
            public readonly UbiBindingSource DataSource;
            public readonly string DataMember;
            public readonly int Indice;

            public Source(UbiBindingSource dataSource, string dataMember, int indice)
            {
                DataSource = dataSource;
                DataMember = dataMember;
                Indice = indice;
            }

            /// <summary>
            /// Explicit interface implementation: the Dictionary keyed on Source uses
            /// EqualityComparer&lt;Source&gt;.Default, which calls this method. GetHashCode is not
            /// overridden, so hashing falls back to the struct's default.
            /// </summary>
            bool IEquatable<Source>.Equals(Source other)
            {
                if (DataSource == null && other.DataSource != null)
                    return false;
                if (DataSource != null && other.DataSource == null)
                    return false;
                if (DataSource != other.DataSource)
                    return false;
                // A null DataMember and an empty one do not compare equal here: the IsNullOrEmpty
                // tests pass, then the != test separates them.
                if (string.IsNullOrEmpty(DataMember) && !string.IsNullOrEmpty(other.DataMember))
                    return false;
                if (!string.IsNullOrEmpty(DataMember) && string.IsNullOrEmpty(other.DataMember))
                    return false;
                if (DataMember != other.DataMember)
                    return false;
                if (Indice != other.Indice)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// -1 means no limit: the data panel shows all DataRowCount rows.
        /// </summary>
        public int VisibleRowCount { get; set; } = -1;

        //Variables utilisées pour la génération des panneaux
        private PaiePanelNew _tablePanel;
        private PaiePanelNew _dataPanel;
        private PaiePanelNew _headerPanel;
        private float _firstColWidth;
        private float _lastColWidth;
        private float _rowWidth;

        /// <summary>
        /// Cette collection regroupe les controles de type liste afin de pouvoir gérer leurs DataSource
        /// </summary>
        private readonly Dictionary<int, List<PaieCBListe>> _listeCB = new Dictionary<int, List<PaieCBListe>>();
        /// <summary>
        /// Cette collection regroupe les controles de type liste à coche afin de pouvoir gérer leurs DataSource
        /// </summary>
        private readonly Dictionary<int, List<PaieCheckedComboBox>> _listeCkb = new Dictionary<int, List<PaieCheckedComboBox>>();
        /// <summary>
        /// Cette collection regroupe les différents bindingsource de la grille, un par élément de données
        /// </summary>
        private readonly Dictionary<Source, UbiBindingSource> CellbindingSource = new Dictionary<Source, UbiBindingSource>();


        public RowStyle DataRowStyle { get; set; } = new RowStyle(SizeType.Absolute, 16);

        /// <summary>
        /// Largeur de la colonne des actions (Ajout, Modification, suppression)
        /// </summary>
        private readonly float _actionsColWidth = 50.0f;

        /// <summary>
        /// Constructeur du tableau
        /// </summary>
        public PaieTableau()
        {
            DoubleBuffered = true;
           this.BackColor = CstColors.TableauBorderColor;
            ColumnsDesc = new List<ColumnDescriptor>();
        }

        protected override Padding DefaultPadding => new Padding(1,1,2,2);

        public int HeaderRowCount { get; set; }
        public int DataRowCount { get; set; }

        /// <summary>
        /// Indique si la première colonne est une colonne d'actions
        /// </summary>
        public bool RowActions { get; set; }

        /// <summary>
        /// Liens d'actions d'une ligne (Ajouter, Modifier, Supprimer) : chacun lève son événement pour le propriétaire, le lien cliqué en sender.
        /// </summary>
        public event EventHandler AjoutLigne, ModificationLigne, SuppressionLigne;
        private void _ajout_Click(object sender, EventArgs e) => AjoutLigne?.Invoke(sender, e);
        private void _modification_Click(object sender, EventArgs e) => ModificationLigne?.Invoke(sender, e);
        private void _suppression_Click(object sender, EventArgs e) => SuppressionLigne?.Invoke(sender, e);

        /// <summary>
        /// Indique si les données dans le tableau ont bien été chargées
        /// </summary>
        public bool DataLoaded { get; private set; }


        /// <summary>
        /// Collection des descripteurs des colonnes
        /// </summary>
        [Category("Paie Configuration")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ColumnDescriptor> ColumnsDesc { get; set; }


        /// <summary>
        /// Cette méthode permet de récupérer le controle lié à la ligne et à la colonne et de récupérer sa propriété de liaison
        /// </summary>
        /// <param name="boundField">Dans se paramètre est retourner la propriété de liaison</param>
        private Control _getCellControl(int col, int row, out string boundField)
        {
            var colDesc = ColumnsDesc[col];

            switch (colDesc.ControlType)
            {
                //Champ de saisie
                case ColumnDescriptor.ControlTypeEnum.TextBox:
                case ColumnDescriptor.ControlTypeEnum.ReadOnlyTextBox:
                    var textBox = new PaieTextBox();
                    if (colDesc.ControlType == ColumnDescriptor.ControlTypeEnum.ReadOnlyTextBox)
                        textBox.CustomStyle = PaieTextBox.PaieStyle.ReadOnlyCell;
                    else
                        textBox.CustomStyle = PaieTextBox.PaieStyle.Cell;
                    boundField = textBox.BoundField;
                    return textBox;
                // Combobox avec sélection unique
                case ColumnDescriptor.ControlTypeEnum.CBListe:
                    var paieCBListe = new PaieCBListe();                    
                    paieCBListe.CustomStyle = PaieCBListe.PaieStyle.Cell;
                    boundField = paieCBListe.BoundField;
                    List<PaieCBListe> liste = null;
                    // The control is recorded by column index so that RowsDataBind can load its
                    // item list through that column's LoadDataSource.
                    _listeCB.TryGetValue(col, out liste);
                    if (liste == null)
                    {
                        liste = new List<PaieCBListe>();
                        _listeCB[col] = liste;
                    }
                    liste.Add(paieCBListe);
                    return paieCBListe;
                // Combobox avec sélection multiple
                case ColumnDescriptor.ControlTypeEnum.CkListe:
                    var PaieCheckList = new PaieCheckedComboBox();
                    PaieCheckList.CustomStyle = PaieCheckedComboBox.PaieStyle.Cell;
                    boundField = PaieCheckList.BoundField;
                    List<PaieCheckedComboBox> lis = null;
                    _listeCkb.TryGetValue(col, out lis);
                    if (lis == null)
                    {
                        lis = new List<PaieCheckedComboBox>();
                        _listeCkb[col] = lis;
                    }
                    lis.Add(PaieCheckList);
                    return PaieCheckList;
                // Controle Date
                case ColumnDescriptor.ControlTypeEnum.DatePicker:
                    var paieCBDate = new PaieCBDate();
                    paieCBDate.CustomStyle = PaieCBDate.PaieStyle.Cell;
                    boundField = paieCBDate.BoundField;
                    return paieCBDate;
                // Aucun controle
                case ColumnDescriptor.ControlTypeEnum.None:
                default:
                    boundField = null;
                    return null;
            }
        }

        /// <summary>
        /// Création des controles qui vont constituer le tableau
        /// </summary>
        /// <param name="withDatas">Indique si la création doit être suivie d'un contrôle des données</param>
        public void CellsGeneration_Panel(bool withDatas)
        {            
            // DataLoaded goes back to true only at the end of RowsDataBind.
            DataLoaded = false;

            // The table stays hidden for good: its cells are moved into _tablePanel, which is what
            // is actually displayed.
            Visible = false;
            SuspendLayout();            

            //Création seule du panneau annexe
            if (_tablePanel == null)
            {
                //définition de la largeur des colonnes
                RowCount = HeaderRowCount + 1;
                //On ajoute la scrollBar à la dernière colonne (pour ne pas surpasser la largeur de la première colonne par rapport aux lignes de données)
                _lastColWidth = ColumnStyles[ColumnCount - 1].Width;                
                // The last column is widened by the scrollbar width plus 3 pixels so that the
                // header lines up with the data rows when a vertical scrollbar shows.
                // _lastColWidth keeps the width from before this change for the data cells.
                ColumnStyles[ColumnCount - 1].Width = _lastColWidth + SystemInformation.VerticalScrollBarWidth +3;                
                //On ajoute la colonne des actions à la première colonne si besoin
                _firstColWidth = ColumnStyles[0].Width;
                if (RowActions)
                {
                    // With row actions the action links sit inside column 0, so the header cell
                    // grows by _actionsColWidth. _firstColWidth keeps the plain width for the data
                    // cells, which are placed after a separate action panel.
                    ColumnStyles[0].Width = _firstColWidth + _actionsColWidth;
                }
                _rowWidth = 0;
                for (int col = 0; col < ColumnCount; col++)
                    _rowWidth += ColumnStyles[col].Width;

                

                //Récupération des propriétés du tableau pour les affecter au panneau principal
                _tablePanel = new PaiePanelNew();
                _tablePanel.SuspendLayout();
                // Needs a Parent. The new panel takes over this control's Dock, position and
                // width, and the control itself is hidden.
                Parent.Controls.Add(_tablePanel);
                _tablePanel.AutoSize = true;
                _tablePanel.BackColor = CstColors.TableauBorderColor;
                _tablePanel.Dock = Dock;
                _tablePanel.Left = Left;
                _tablePanel.Margin = new Padding(0);
                _tablePanel.Padding = new Padding(1, 1, 2, 2);
                _tablePanel.Top = Top;
                _tablePanel.Width = (int)_rowWidth;
                _tablePanel.Height = 10;


                //Panel contenant les données de paie (cumul et saisie)
                _dataPanel = new PaiePanelNew();
                _dataPanel.SuspendLayout();
                _tablePanel.Controls.Add(_dataPanel);              


                //Panel regroupant les libellés des colonnes
                _headerPanel = new PaiePanelNew();
                _headerPanel.SuspendLayout();
                _tablePanel.Controls.Add(_headerPanel);

                _headerPanel.Dock = DockStyle.Top;
                _headerPanel.Margin = new Padding(0);
                _headerPanel.Padding = new Padding(0);
                _headerPanel.AutoSize = true;

                //Construction du tableau des libellés
                    int top = 1;
                for (int row = 0; row < HeaderRowCount + 1; row++)
                {
                    int left = 1;
                    PaiePanelNew rowPanel = null;
                    for (int col = 0; col < ColumnCount; col++)
                    {
                        Control control = GetControlFromPosition(col, row);
                        if (control != null)
                        {
                            var cellPanel = new PaiePanelNew();                              
                            _headerPanel.Controls.Add(cellPanel);
                            cellPanel.Dock = DockStyle.None;
                            cellPanel.Left = left;
                            cellPanel.Top = top;
                            cellPanel.Height = control.Height;
                            cellPanel.Width = control.Width;
                            cellPanel.Margin = new Padding(0);
                            cellPanel.Padding = new Padding(0);
                            // Moving the control into cellPanel takes it out of this
                            // TableLayoutPanel, because a control has only one parent. Calling
                            // GetControlFromPosition again for a cell already moved returns null.
                            cellPanel.Controls.Add(control);
                            control.Margin = new Padding(0);
                            control.Padding = new Padding(0);

                            rowPanel = cellPanel;
                        }

                        left += (int)ColumnStyles[col].Width;
                    }
                    //En fonction de la largeur de la scrollbar
                    if (rowPanel != null)
                        rowPanel.Width += SystemInformation.VerticalScrollBarWidth;

                    top += (int)RowStyles[row].Height;
                }

                //Construction du panel de données
                _dataPanel.AutoSize = false;
                _dataPanel.Dock = DockStyle.Top;
                // Example: VisibleRowCount 5 and a row height of 16 give 80 pixels. With -1 (no
                // limit) the panel takes the height of all DataRowCount rows.
                _dataPanel.Height = VisibleRowCount != -1 ? VisibleRowCount * (int)DataRowStyle.Height : DataRowCount * (int)DataRowStyle.Height;
                _dataPanel.Margin = new Padding(0);
                _dataPanel.Padding = new Padding(0);

            }
            else
            {
                //Mise en attente du placement automatique des controles du panel _dataPanel
                _dataPanel.SuspendLayout();
            }

            //Génération des panels de données avec leurs contrôles associés
            if (withDatas)
                _dataRowsGeneration();

        

            //Reprise du placement des controles pour ce panel
             _dataPanel.ResumeLayout();
            _headerPanel.ResumeLayout();
            _tablePanel.ResumeLayout();
              ResumeLayout();

        }

        /// <summary>
        /// Création des cellules de données pour le tableau, sans les données
        /// </summary>
        private void _dataRowsGeneration()
        {
            _dataPanel.SuspendLayout();
            for (int i = _dataPanel.Controls.Count - 1; i >= 0; i--)
                _dataPanel.Controls[i].Dispose();
            _dataPanel.Controls.Clear();


            //On régle les paramètres du scroll pour le panel principal            
            _dataPanel.AutoScroll = DataRowCount > VisibleRowCount;

            CellbindingSource.Clear();
            _listeCB.Clear();
            _listeCkb.Clear();

            int top = 0;
            //boucle sur le nombre de lignes 
            for (int row = 0; row < DataRowCount; row++)
            {
                var left = 0;
                // si il y a des lignes d'action on la place pour ce row
                if (RowActions)
                {
                    //on crée un panel regroupant la cellule de la ligne et les liens associés
                    var previousRowPanel = new PaiePanelNew();
                    _dataPanel.Controls.Add(previousRowPanel);

                    //Contenu de la cellule
                    var PreviousAction = new PaiePanelNew();
                    previousRowPanel.Controls.Add(PreviousAction);
                    PreviousAction.BackColor = CstColors.TableauActionsBackColor;
                    PreviousAction.Dock = DockStyle.Fill;
                    //Ajout du bouton Add
                    var addLnk = new PaieButton();
                    addLnk.CustomStyle = PaieButton.PaieStyle.Link;
                    addLnk.Text = "Ajouter";
                    addLnk.Click += _ajout_Click;
                    PreviousAction.Controls.Add(addLnk);

                    //Ajout du bouton Modifier                    
                    var modifyLnk = new PaieButton();
                    modifyLnk.CustomStyle = PaieButton.PaieStyle.Link;
                    modifyLnk.Text = "Modifier";
                    modifyLnk.Click += _modification_Click;
                    PreviousAction.Controls.Add(modifyLnk);

                    //Ajout du bouton Supprimer
                    var deleteLnk = new PaieButton();
                    deleteLnk.CustomStyle = PaieButton.PaieStyle.Link;
                    deleteLnk.Text = "Supprimer";
                    deleteLnk.Click += _suppression_Click;
                    PreviousAction.Controls.Add(deleteLnk);

                    //Définition de la taille du panel des actions
                    previousRowPanel.Top = top;
                    previousRowPanel.Left = left;
                    previousRowPanel.Height = (int) DataRowStyle.Height;
                    previousRowPanel.Width = (int) _actionsColWidth;
                    previousRowPanel.Margin = new Padding(0);
                    previousRowPanel.Padding = new Padding(1, 1, 0, 0);

                    //Préparation du positionnement de la cellule suivante
                    left = left + (int) _actionsColWidth;
                }                
                //Boucle sur les colonnes 
                for (int col = 0; col < ColumnsDesc.Count; col++)
                {

                    var descriptor = ColumnsDesc[col];
                    var sourceContainer = (UbiBindingSource)descriptor.DataSource;
                    UbiBindingSource source = null;
                    // One binding source per column source, member and row; columns that share the
                    // same DataSource and DataMember reuse it, so a whole row follows the same
                    // item.
                    CellbindingSource.TryGetValue(new Source(sourceContainer, descriptor.DataMember, row), out source);
                    if (source == null)
                    {
                        // A new source is given the container's ParentContainer and its mode, and
                        // starts out typed on ObjectType only; it is attached to real data later,
                        // by SetDataMember in RowsDataBind.
                        source = new UbiBindingSource(new Container(), sourceContainer.ParentContainer);
                        source.DataSource = descriptor.ObjectType;
                        source.DataSourceType = descriptor.ObjectType;
                        source.EditMode = sourceContainer.EditMode;
                        CellbindingSource.Add(new Source(sourceContainer, descriptor.DataMember, row), source);
                    }

                    //Création d'un panel pour la cellule dans le but de faire en sorte d'encadrer la cellule 
                    var previousPanel = new PaiePanelNew();
                    _dataPanel.Controls.Add(previousPanel);
                    //Contrôle de la cellule
                    string boundField = null;
                    Control control = _getCellControl(col, row, out boundField);
                    // For a None column _getCellControl returns null; the Dock and DataBindings
                    // calls below are then skipped.
                    previousPanel.Controls.Add(control);

                    //Définition de la taille de la cellule
                    previousPanel.Top = top;
                    previousPanel.Left = left;
                    previousPanel.Height = (int) DataRowStyle.Height;
                    // Column 0 uses the width without the action column, because the action panel
                    // has already moved left by _actionsColWidth. Example: 100 + 50 in the header
                    // gives an action panel of 50 and a cell of 100.
                    if (col == 0)
                        previousPanel.Width = (int) _firstColWidth;
                    else if (col == ColumnCount - 1 && DataRowCount > VisibleRowCount)
                        previousPanel.Width = (int) _lastColWidth;
                    else if (col == ColumnCount - 1 && DataRowCount <= VisibleRowCount)
                        previousPanel.Width = (int) ColumnStyles[col].Width - 3;
                    else
                        previousPanel.Width = (int) ColumnStyles[col].Width;
                    previousPanel.Margin = new Padding(0);
                    previousPanel.Padding = new Padding(1, 1, 0, 0);

                    if (control != null)
                    {
                    //Ajustement du contrôle pour qu'il couvre l'ensemble du panneau
                    control.Dock = DockStyle.Fill;
                    control.Margin = new Padding(0);
                    control.Padding = new Padding(0);

                    //Liaison des données
                    control.DataBindings.Add(new System.Windows.Forms.Binding(boundField, source, descriptor.PropertyName,
                        true));                    

                    UbiControlHelper.InitControls(control);
                    }
                    left += previousPanel.Width;
                }
                
                //Préparation du positionnement de la ligne suivante
                top = top + (int) DataRowStyle.Height;
            }

        

            //si le nombre d'éléments de données est inférieur au nombre de lignes affichées : remplissage du reste du tableau
            if (DataRowCount < VisibleRowCount)
            {               
                var rowPanel = new PaiePanelNew();
                _dataPanel.Controls.Add(rowPanel);
                rowPanel.BackColor = CstColors.TableauDataBackColor;
                rowPanel.Top = top + 1;
                rowPanel.Left = 1;
                rowPanel.Height = (int)DataRowStyle.Height * (VisibleRowCount - DataRowCount) - 1;
                rowPanel.Width = (int)_rowWidth-4;
                rowPanel.Margin = new Padding(0);
                rowPanel.Padding = new Padding(1, 1, 0, 0);
            }


            _dataPanel.ResumeLayout();

        }


        /// <summary>
        /// Insère les données dans le tableau
        /// </summary>
        public void RowsDataBind(bool reloadDataRow)
        {
            //Mise à jour concernant les dataSources dont le nombre d'occurrences à diminué
            _dataPanel.SuspendLayout();
            _dataPanel.Visible = false;

            //Regénération des panels et des controles dans le cas d'une modification du nombre d'occurrence
            if (reloadDataRow)
            {
                // Bindings are suspended before the controls are rebuilt; the sources that survive
                // are resumed in the rebinding loop below, the others are removed.
                foreach (var q in CellbindingSource.Keys)
                    CellbindingSource[q].SuspendBinding();
                // Rebuilding clears CellbindingSource, _listeCB and _listeCkb, so the loops below
                // only see the sources and lists of the new rows.
                _dataRowsGeneration();
            }

            //Mise à jour des collections d'objets
            foreach (var key in _listeCB.Keys)
            {
                // The keys are column indexes taken from ColumnsDesc, so that list must not be
                // reordered between generation and binding.
                var columnDesc = ColumnsDesc[key];
                foreach (var control in _listeCB[key])
                {
                    columnDesc.LoadDataSource?.Invoke(control);
                }
            }

            foreach (var key in _listeCkb.Keys)
            {
                var columnDesc = ColumnsDesc[key];
                foreach (var control in _listeCkb[key])
                {
                    columnDesc.LoadDataSource?.Invoke(control);
                }
            }


            //Mise à jours des bindings
            var deleted = new List<Source>();            
            foreach (Source s in CellbindingSource.Keys)
            {
                UbiBindingSource source = CellbindingSource[s];
                source.ResetBindings(false);
                // ResetBindings is called before the null test, so that test never protects it; an
                // entry whose Indice is at or past DataRowCount is dropped here rather than
                // rebound.
                if (source != null && s.Indice < DataRowCount)
                {
                    // Each cell source is pointed at one item of the column's container: for
                    // example Indice 2 with DataMember "Lignes" binds to the third element of that
                    // member.
                    source.SetDataMember(s.DataSource, s.DataMember, s.Indice);
                    source.ResumeBinding();
                }
                else
                {
                    deleted.Add(s);
                }
            }

            //Les controles ignorés pendant cette mise à jour sont mis de coté
            foreach (var key in deleted)
                CellbindingSource.Remove(key);            
            _dataPanel.Visible = true;
            _dataPanel.ResumeLayout();
            _dataPanel.ReloadControls();
            DataLoaded = true;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Every cell added at design time gets a 1 pixel margin on the top and left; the
            // table's background, which is the border colour, shows through it as grid lines.
            e.Control.Margin = new Padding(1, 1, 0, 0);
            e.Control.Padding = new Padding(0);
            e.Control.Dock = DockStyle.Fill;
            var lbl = e.Control as PaieLabelNew;
            if (lbl != null)
            {
                lbl.AutoSize = false;
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            }

            base.OnControlAdded(e);
        }
    }
}
