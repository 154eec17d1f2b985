/*
 * Lists calculation parameter entries by code and label for one of four declaration calculation
 * types, selected by the Type given to the constructor. The constructor stores that type on the
 * binding source, then builds the grid columns and hooks a row-formatting callback and a
 * row-deletability callback. When a watched factory reports a change, the list reloads its data,
 * switching to the UI thread first if needed. Rows whose origin is PaieExterne are drawn with a
 * read-only background, and the deletion hook warns about them and may cancel the deletion.
 */
using System;
using System.Drawing;
using Janus.Windows.GridEX;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.Outils;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using System.Windows.Forms;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal class ListeParametragesCalculDonnee : PaieListe
    {
        /// <summary>
        /// Created on the first cross-thread notification and then reused for every later Invoke.
        /// </summary>
        private _synchroProxyDelegate _synchroProxy;
        private System.ComponentModel.IContainer components;

        #region proprietes
        /// <summary>
        /// Compares BindingSource.DataSourceType with the four calculation interfaces. On a match
        /// it adds that type's EntiteModel to the grid's watched factories and returns the grid as
        /// a one-element array. Any other type, including null, returns null.
        /// </summary>
        protected override PaieGrille[] GrillesRegisteredForProxies
        {
            get
            {
                if (BindingSource.DataSourceType == typeof(ICalculDADSU))
                {
                    Liste.FactoriesRegisteredForProxies.Add(CstCalculDADSU.EntiteModel);
                    return new PaieGrille[] { Liste };
                }
                else if (BindingSource.DataSourceType == typeof(ICalculCICE))
                {
                    Liste.FactoriesRegisteredForProxies.Add(CstCalculCICE.EntiteModel);
                    return new PaieGrille[] { Liste };
                }
                else if (BindingSource.DataSourceType == typeof(ICalculDSN))
                {
                    Liste.FactoriesRegisteredForProxies.Add(CstCalculDSN.EntiteModel);
                    return new PaieGrille[] { Liste };
                }
                else if (BindingSource.DataSourceType == typeof(ICalculMSA))
                {
                    Liste.FactoriesRegisteredForProxies.Add(CstCalculMSA.EntiteModel);
                    return new PaieGrille[] { Liste };
                }
                return null;
            }
        }

        #endregion
        #region Synchro Proxies
        protected override void FactoryModifiedEventHandler(Valdera.Kernel.Meta.UbiBaseObject.Factory factory)
        {
            // Factory notifications can arrive off the UI thread. Invoke runs the reload
            // synchronously on the control's thread, and the return stops a second reload on the
            // calling thread.
            if (InvokeRequired)
            {
                if (_synchroProxy == null)
                {
                    _synchroProxy = new _synchroProxyDelegate(_remplitListe);
                }

                Invoke(_synchroProxy, new object[] { true });
                return;
            }
            _remplitListe(true);
        }

        #endregion

        #region remplissage

        /// <summary>
        /// Reloads all rows through LoadDataSource; keepSelection is not read here.
        /// </summary>
        private void _remplitListe(bool keepSelection)
        {
                LoadDataSource();
        }

        #endregion
        #region constructeurs
        private ListeParametragesCalculDonnee()
            : this(null, null)
        {

        }
        public ListeParametragesCalculDonnee(PaieForm owner, Type typeDonnees)
            : base(owner, false)
        {            
            InitializeComponent();
            Title = "Paramétrage";            
            Height = CstDesign.InnerFormHeight;
            // Must be set before the grid is used, because GrillesRegisteredForProxies reads this
            // type to choose which factory to watch.
            BindingSource.DataSourceType = typeDonnees;
            _initialiseGrille(typeDonnees);
        }

        private void _initialiseGrille(Type typeDonnees)
        {
            if (CstDesign.StyleDLS)
            {
                Liste.BackColor = CstColors.FondFenetreUniDLS;
            }

            Liste.ColumnAdd("Code", null, 150, true);
            Liste.ColumnAdd("Libelle", "Libellé", null, true);            
            Liste.FormattingRow += new RowLoadEventHandler(_liste_FormattingRow);
            // The grid asks this callback for each row that is about to be deleted.
            Liste.LigneSupprimable = _liste_LigneSupprimable;
        }

        #endregion
        #region Evenements

        private bool _liste_LigneSupprimable(GridEXRow row)
        {
            // Only data records are checked, so group and other non-record rows stay deletable.
            if (row.RowType == RowType.Record
                && (row.DataRow as CalculDonneeBindingObject).Origine == OrigineObjet.PaieExterne)
            {
                return false;
            }

            return true;
        }
        void _liste_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                if ((e.Row.DataRow as CalculDonneeBindingObject).Origine == OrigineObjet.PaieExterne)
                {
                    // External rows keep the default text colour on a read-only background. Other
                    // rows use the DLS background (or the default) with the modified-text colour.
                    PaieGrille.SetRowStyle(e.Row, CstColors.TextBox_ReadOnlyBackColor, Color.Empty);
                }
                else
                {
                    PaieGrille.SetRowStyle(e.Row,
                        CstDesign.StyleDLS ? CstColors.FondFenetreUniDLS : Color.Empty,
                        CstColors.TextBox_ModifiedForeColor);
                }
            }
        }
        #endregion
        #region Delegates
        private delegate void _synchroProxyDelegate(bool keepSelection);
        #endregion

        #region Règles edition

        protected override void AvantSupprimerLignes(PaieRowActionCancelEventArgs e)
        {
            // summit records that at least one selected record is external, and datansPidPu that
            // at least one is not.
            bool summit = false;
            bool datansPidPu = false;
            foreach (GridEXRow row in e.Rows)
            {
                if (row.RowType != RowType.Record)
                    continue;

                if ((row.DataRow as CalculDonneeBindingObject).Origine == OrigineObjet.PaieExterne)
                {
                    summit = true;
                }
                else
                {
                    datansPidPu = true;
                }
            }

            // With no external rows, deletion goes ahead without a prompt. With a mixed selection,
            // such as two external rows and one local row, the user chooses OK to continue or
            // Cancel to cancel the whole deletion. With only external rows, a warning is shown and
            // the deletion is always cancelled.
            if (summit)
            {
                if (datansPidPu)
                {
                    if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Vous avez sélectionné des lignes non supprimables car elles sont issues du logiciel de paie. Seules les lignes non verrouillées seront supprimées.", PaieMessageBoxHelper.CaptionAttention) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous avez sélectionné des lignes non supprimables car elles sont issues du logiciel de paie. Elles ne peuvent être supprimées.");
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region Overrides PaieListe
        /// <summary>
        /// Gives the base list the screen type tied to these entries.
        /// </summary>
        protected override Type Ecran { get { return typeof(ParametrageCalculDonnee); } }
        #endregion        

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal and only if it was
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "ListeParametragesCalculDonnee";
        }
        #endregion
    }
}
