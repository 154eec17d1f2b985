/*
 * Sets up a grid for choosing rows. SetDesign picks the toolbar actions, empties the column set,
 * adds a checkbox selector column with multiple selection when checkable is true, and calls the
 * overridable InitialiseColonnes hook to add the remaining columns. When deletion is enabled, the
 * deletion handler deletes each selected row's bound object inside one transaction and then
 * reloads the data. SetDataSource uses the assigned delegate if there is one, and otherwise the
 * overridable GetDataSource, which returns null here.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using System.Windows.Forms;
using SelectionMode = Janus.Windows.GridEX.SelectionMode;

namespace AlteTra.Desktop.Forms.Tools.Controls
{
    internal class PaieGrilleSelection: PaieGrille
    {
        #region Méthodes

        protected virtual void InitialiseColonnes() { }

        #endregion

        public void SetDesign(Boolean suppression)
        {
            SetDesign(suppression, true);
        }

        public void SetDesign(Boolean suppression, Boolean checkable)
        {
            if (suppression)
            {
                SupprimerLignes = _supprimerLignes;
                Actions = PaieAction.ChoixColonnes | PaieAction.Filtre | PaieAction.Supprimer;
            }
            else
            {
                Actions = PaieAction.ChoixColonnes | PaieAction.Filtre;
            }

            if (RootTable == null)
                RootTable = new GridEXTable();
            // Columns are cleared before the selector and the hook add theirs, so calling
            // SetDesign again rebuilds the columns instead of duplicating them.
            RootTable.Columns.Clear();
            if (checkable)
                AddSelectorColumn();

            InitialiseColonnes();

            GroupByBoxVisible = false;
            if (checkable)
                SelectionMode = SelectionMode.MultipleSelection;
            else
                SelectionMode = SelectionMode.SingleSelection;
        }

        private void _supprimerLignes(List<GridEXRow> rows)
        {
            // All deletions share one scope, which is committed only after the loop. Rows whose
            // bound object is not IPaieTransactable are skipped.
            using (UbiTransactionScope utr = new UbiTransactionScope(CurrentPaieMainManager))
            {
                foreach (GridEXRow row in rows)
                {
                    IPaieTransactable pt = (row.DataRow as IPaieTransactable);
                    if (pt != null)
                    {
                        pt.Delete();
                    }
                }
                utr.Commit();
            }
            // The grid reloads only after the commit, so deleted rows disappear from it.
            SetDataSource();
        }
        #region Delegates

        public delegate object GetSpecifiqueDataSourceMethod();
        public GetSpecifiqueDataSourceMethod GetSpecifiqueDataSource;

        #endregion

        protected virtual Object GetDataSource()
        {
            return null;
        }

        public void SetDataSource()
        {
            // A delegate assigned by the caller takes precedence over the subclass's
            // GetDataSource.
            if (GetSpecifiqueDataSource != null)
                DataSource = GetSpecifiqueDataSource();
            else
                DataSource = GetDataSource();
        }
    }
}
