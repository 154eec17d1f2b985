/*
 * Lets the user split the salaries of an MSA declaration between a "not declared" grid and a
 * "declared" grid, by buttons or by dragging rows from one grid to the other. Both grids are
 * rebuilt from the declaration's MSASalaries each time, and each salary's Declare value decides
 * which grid it lands in. Every move first calls OuvreTransaction, then writes Declare on the
 * chosen salaries and reloads both grids, so the grids always reflect the model rather than the
 * rows that were moved. Committing is refused while no salary is declared, and a successful commit
 * sets SelectionModifiee.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal partial class FicheMSA_SelectionSalaries : PaieFicheFromListe
    {
        /// <summary>
        /// Source of the salaries shown in both grids; it stays null when the form is built without
        /// a declaration.
        /// </summary>
        private readonly DeclarationDtsMsa _declaration;
        private readonly IMSA _msa;
        /// <summary>
        /// Becomes true only when SpecificCommitTransaction accepts the selection; nothing in this
        /// class sets it back to false.
        /// </summary>
        internal bool SelectionModifiee
        {
            get;
            private set;
        }

        private FicheMSA_SelectionSalaries()
            : this(null, null)
        {
        }

        /// <summary>
        /// With a null declaration, only the designer layout is built: no binding object is set and
        /// neither grid is filled. The grid columns are set up before _loadSalaries assigns their
        /// data sources.
        /// </summary>
        public FicheMSA_SelectionSalaries(DeclarationDtsMsa declaration, PaieForm owner) : base(owner)
        {
            InitializeComponent();
            if (declaration == null)
            {
                return;
            }

            _declaration = declaration;
            _msa = declaration.Msa;
            BindingSource.DataSourceType = typeof(MSABindingObject);
            MSABindingObject msaBindingObject = new MSABindingObject();
            msaBindingObject.SetBusinessObject(_msa);
            BindingSource.DataSource = msaBindingObject;
            _initialiseListeSalariesExclus();
            _initialiseListeSalariesInclus();
            _loadSalaries();
        }

        private void _initialiseListeSalariesExclus()
        {
            _lkSalariesExclus.DataSourceType = typeof(MSASalarieBindingObject);
            _listeSalariesExclus.Actions = PaieGrille.PaieAction.Filtre;
            _listeSalariesExclus.CustomStyle = PaieGrille.PaieStyle.None;
            _listeSalariesExclus.AddSelectorColumn();
            _listeSalariesExclus.ColumnAdd("CodeEtablissement", "Etab.");
            _listeSalariesExclus.ColumnAdd("Code", "Code");
            _listeSalariesExclus.ColumnAdd("Nom", "Nom");
            _listeSalariesExclus.ColumnAdd("Prénom", "Prenom");
        }
        private void _initialiseListeSalariesInclus()
        {
            _lkSalariesInclus.DataSourceType = typeof(MSASalarieBindingObject);
            _listeSalariesInclus.Actions = PaieGrille.PaieAction.Filtre;
            _listeSalariesInclus.CustomStyle = PaieGrille.PaieStyle.None;
            _listeSalariesInclus.AddSelectorColumn();
            _listeSalariesInclus.ColumnAdd("CodeEtablissement", "Etab.");
            _listeSalariesInclus.ColumnAdd("Code", "Code");
            _listeSalariesInclus.ColumnAdd("Nom", "Nom");
            _listeSalariesInclus.ColumnAdd("Prénom", "Prenom");
        }
        /// <summary>
        /// Oui and Mixte both count as declared, every other value as not declared. Because
        /// _inclureSalarie writes Oui and _exclureSalarie writes Non, a Mixte salary moved out and
        /// back comes back as Oui, not Mixte.
        /// </summary>
        private bool _msaSalarieEstInclus(IMSASalarie msaSalarie)
        {
            if (msaSalarie.Declare == DeclareEnum.Oui || msaSalarie.Declare == DeclareEnum.Mixte)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Wraps each salary in a new binding object and keeps it only on the requested side, so
        /// each salary appears in exactly one of the two lists. Example: salaries with Declare Oui,
        /// Mixte and Non give two items for true and one for false.
        /// </summary>
        private UbiDataBindingLinkProperty<MSASalarieBindingObject> _getSalaries(bool buildSalariesInclus)
        {
            UbiDataBindingLinkProperty<MSASalarieBindingObject> ubiDataBindingLinkProperty = new UbiDataBindingLinkProperty<MSASalarieBindingObject>();
            foreach (IMSASalarie msaSalarie in _declaration.Msa.MSASalaries)
            {
                MSASalarieBindingObject msaSalarieBo = new MSASalarieBindingObject();
                msaSalarieBo.SetBusinessObject(msaSalarie);
                bool estSalarieInclus = _msaSalarieEstInclus(msaSalarie);
                if (buildSalariesInclus && estSalarieInclus != false)
                {
                    ubiDataBindingLinkProperty.Add(msaSalarieBo);
                }
                else if (!buildSalariesInclus && !estSalarieInclus)
                {
                    ubiDataBindingLinkProperty.Add(msaSalarieBo);
                }
            }
            return ubiDataBindingLinkProperty;
        }
        /// <summary>
        /// Replaces both data sources with freshly built binding objects, which drops any row
        /// selection or checks the grids held.
        /// </summary>
        private void _loadSalaries()
        {
            _lkSalariesInclus.DataSource = _getSalaries(true);
            _lkSalariesExclus.DataSource = _getSalaries(false);
        }
        bool _isValid = true;
        /// <summary>
        /// Recounts the declared salaries from their current Declare values, not from the grid
        /// contents. With none declared, a message is shown and false is returned so the commit
        /// does not go through; otherwise SelectionModifiee is set.
        /// </summary>
        protected override bool SpecificCommitTransaction()
        {
            _isValid = true;
            List<MSASalarieBindingObject> lstToAdd = _getSalaries(true);
            if (lstToAdd.Count == 0)
            {
                _isValid = false;
                PaieMessageBoxHelper.PaieMessageBox(this, "Vous devez sélectionnez au moins un salarié.");
                return false;
            }
            SelectionModifiee = true;
            return true;
        }
        /// <summary>
        /// A null or empty list, or a false result from OuvreTransaction, returns before any salary
        /// is changed or any grid reloaded. The reload after the loop moves the included salaries
        /// into the declared grid.
        /// </summary>
        private void _inclureSalaries(List<MSASalarieBindingObject> listeSalariesAInclure)
        {
            if (listeSalariesAInclure == null || listeSalariesAInclure.Count <= 0 || !OuvreTransaction())
            {
                return;
            }
            foreach (MSASalarieBindingObject msaSalarieBo in listeSalariesAInclure)
            {
                _inclureSalarie(msaSalarieBo);
            }
            _loadSalaries();
        }
        /// <summary>
        /// A binding object with no underlying salary is skipped.
        /// </summary>
        private void _inclureSalarie(MSASalarieBindingObject MSASalarieBindingObject)
        {
            IMSASalarie msaSalarie = MSASalarieBindingObject.MSASalarieInstance;
            if (msaSalarie != null)
            {
                msaSalarie.Declare = DeclareEnum.Oui;
            }
        }
        /// <summary>
        /// Mirrors _inclureSalaries: nothing changes unless the list has items and OuvreTransaction
        /// returns true, and the reload moves the salaries into the not declared grid.
        /// </summary>
        private void _exclureSalaries(List<MSASalarieBindingObject> listeSalariesAExclure)
        {
            if (listeSalariesAExclure == null || listeSalariesAExclure.Count <= 0 || !OuvreTransaction())
            {
                return;
            }
            foreach (MSASalarieBindingObject msaSalarieBo in listeSalariesAExclure)
            {
                _exclureSalarie(msaSalarieBo);
            }
            _loadSalaries();
        }
        private void _exclureSalarie(MSASalarieBindingObject MSASalarieBindingObject)
        {
            IMSASalarie msaSalarie = MSASalarieBindingObject.MSASalarieInstance;
            if (msaSalarie != null)
            {
                msaSalarie.Declare = DeclareEnum.Non;
            }
        }
        /// <summary>
        /// Checked rows win over selected rows: selected items are read only when no checked record
        /// row was found. Example: 2 rows checked and 5 selected gives the 2 checked ones. Rows
        /// that are not records, or whose data is not an MSASalarieBindingObject, are skipped.
        /// </summary>
        private List<MSASalarieBindingObject> _getSelectedItems(PaieGrille grille, bool checkedItems, bool selectedItems)
        {
            List<MSASalarieBindingObject> list = new List<MSASalarieBindingObject>();
            if (checkedItems)
            {
                foreach (Janus.Windows.GridEX.GridEXRow checkedRow in grille.GetCheckedRows())
                {
                    if (checkedRow.RowType != RowType.Record)
                    {
                        continue;
                    }
                    MSASalarieBindingObject msaSalarieBo = checkedRow.DataRow as MSASalarieBindingObject;
                    if (msaSalarieBo != null)
                    {
                        list.Add(msaSalarieBo);
                    }
                }
            }
            if (list.Count == 0 && selectedItems)
            {
                foreach (GridEXSelectedItem selectedItem in grille.SelectedItems)
                {
                    GridEXRow gridEXRow = selectedItem.GetRow();
                    if (gridEXRow != null)
                    {
                        MSASalarieBindingObject msaSalarieBo = gridEXRow.DataRow as MSASalarieBindingObject;
                        if (msaSalarieBo != null)
                        {
                            list.Add(msaSalarieBo);
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Moves the checked, or else selected, rows of the not declared grid into the declared
        /// set.
        /// </summary>
        private void _btInclureSalaries_Click(object sender, EventArgs e)
        {
            List<MSASalarieBindingObject> list = _getSelectedItems(_listeSalariesExclus, checkedItems: true, selectedItems: true);
            _inclureSalaries(list);
        }
        /// <summary>
        /// Moves the checked, or else selected, rows of the declared grid into the not declared
        /// set.
        /// </summary>
        private void _btExclureSalaries_Click(object sender, EventArgs e)
        {
            List<MSASalarieBindingObject> list = _getSelectedItems(_listeSalariesInclus, checkedItems: true, selectedItems: true);
            _exclureSalaries(list);
        }
        /// <summary>
        /// A drop on the not declared grid excludes the dragged salaries; data of any other type
        /// gives null, which _exclureSalaries ignores.
        /// </summary>
        private void _listeSalariesExclus_DragDrop(object sender, DragEventArgs e)
        {
            List<MSASalarieBindingObject> listeSalariesAExclure = e.Data.GetData(typeof(List<MSASalarieBindingObject>)) as List<MSASalarieBindingObject>;
            _exclureSalaries(listeSalariesAExclure);
        }

        /// <summary>
        /// A drop on the declared grid includes the dragged salaries; as above, data of any other
        /// type is ignored.
        /// </summary>
        private void _listeSalariesInclus_DragDrop(object sender, DragEventArgs e)
        {
            List<MSASalarieBindingObject> listeSalariesAExclure = e.Data.GetData(typeof(List<MSASalarieBindingObject>)) as List<MSASalarieBindingObject>;
            _inclureSalaries(listeSalariesAExclure);
        }

        private void _listeSalariesExclus_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = _determineDragDropEffects(sender as PaieGrille, e);
        }

        private void _listeSalariesInclus_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = _determineDragDropEffects(sender as PaieGrille, e);
        }
        /// <summary>
        /// Allows Move and Scroll only when the dragged data is a salary list whose first item is
        /// not already a row of the grid under the cursor, so dropping rows back onto the grid they
        /// came from is refused. The check compares object references, which holds here because the
        /// dragged items are the very objects bound to the source grid.
        /// </summary>
        private DragDropEffects _determineDragDropEffects(PaieGrille grille, DragEventArgs e)
        {
            DragDropEffects result = DragDropEffects.None;
            if (grille != null)
            {
                List<MSASalarieBindingObject> list = e.Data.GetData(typeof(List<MSASalarieBindingObject>)) as List<MSASalarieBindingObject>;
                if (list != null)
                {
                    result = DragDropEffects.Move | DragDropEffects.Scroll;
                    MSASalarieBindingObject msaSalarieBo = list[0];
                    // Walks every row of the target grid, disposing the enumerator afterwards as a
                    // foreach would.
                    IEnumerator enumerator = grille.GetRows().GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            GridEXRow gridEXRow = (GridEXRow)enumerator.Current;
                            if (gridEXRow.DataRow as MSASalarieBindingObject == msaSalarieBo)
                            {
                                result = DragDropEffects.None;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable;
                        if ((disposable = (enumerator as IDisposable)) != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
            }
            return result;
        }

        private void _listeSalariesExclus_MouseMove(object sender, MouseEventArgs e)
        {
            _prepareDragDrop(sender as PaieGrille, e);
        }
        private void _listeSalariesInclus_MouseMove(object sender, MouseEventArgs e)
        {
            _prepareDragDrop(sender as PaieGrille, e);
        }
        /// <summary>
        /// Starts a drag while the left button is held, carrying the rows chosen as for the
        /// buttons; with no rows chosen, no drag begins.
        /// </summary>
        private void _prepareDragDrop(PaieGrille grille, MouseEventArgs e)
        {
            if (grille != null && e.Button == MouseButtons.Left)
            {
                List<MSASalarieBindingObject> list = _getSelectedItems(grille, checkedItems: true, selectedItems: true);
                if (list != null && list.Count > 0)
                {
                    grille.DoDragDrop(list, DragDropEffects.Move);
                }
            }
        }

        private void FicheMSA_SelectionSalaries_SaveButtonClicked(object sender, EventArgs e)
        {
        }
    }
}
