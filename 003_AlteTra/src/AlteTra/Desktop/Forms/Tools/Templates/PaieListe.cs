/*
 * Provides a base list window that fills a grid from a binding source and opens a detail screen to
 * add or edit rows. The constructor always gives the grid filter and edit actions and an edit
 * callback; when the list is not fixed it also enables add and delete, with the add and pre-delete
 * callbacks. OnLoad loads the data before the base load runs, and an insert that ends with OK
 * reloads the list. Subclasses supply the detail screen through Ecran and can override
 * CastDataRow, LoadDataSource, AvantSupprimerLignes and ShowPnFiltres.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.DataBinding;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    internal class PaieListe : PaieFenetre
    {
        #region Variables privées

        private System.ComponentModel.IContainer components;

        #endregion

        protected internal PaiePanelNew PnFicheContainer;
        /// <summary>
        /// Shared by the grid, as its DataSource, and by the close button, as its
        /// ActionBindingSource.
        /// </summary>
        protected internal UbiBindingSource BindingSource;
        private PaieButton _btFermer;
        protected PaieGrille Liste;
        protected internal PaiePanelNew PnFiltres;

        /// <summary>
        /// Read once in the constructor, after InitializeComponent, to show or hide the filter
        /// panel.
        /// </summary>
        protected virtual bool ShowPnFiltres => false;

        private PaiePanelNew _pnGrille;

        /// <summary>
        /// Parameterless constructor for the designer, passing a null owner and a list that is not
        /// fixed.
        /// </summary>
        private PaieListe()
            : this(null, false)
        {
            //Appel au constructeur du designer
        }

        public PaieListe(PaieForm owner, bool listeFixe)
            : base(owner)
        {
            // Must run first: PnFiltres, PnFicheContainer, Liste and _btFermer are created here
            // and used by the lines that follow.
            InitializeComponent();
            PnFiltres.Visible = ShowPnFiltres;
            // positionner les padding
            PnContenu.Padding = new Padding(10, 0, 10, 0);
            PnFicheContainer.BorderColor = CstColors.BordureZonesConteneur;
            PnFicheContainer.BorderWidth = new Padding(1, 1, 2, 2);
            PnFicheContainer.BackColor = CstColors.PageFiche_Contenu_BackColor;
            PaieFiche.AlignRight(PnActions, new PaieButton[] { _btFermer }, PaieButton.PaieStyle.Classic);
            Liste.AllowEdit = InheritableBoolean.True;

            // ajouter les évenements
            if (!listeFixe)
            {
                Liste.Actions = PaieGrille.PaieAction.Filtre |
                                PaieGrille.PaieAction.Ajouter |
                                PaieGrille.PaieAction.Modifier |
                                PaieGrille.PaieAction.Supprimer;
                Liste.AjouterLigne = AjouterLigne;
                Liste.ModifierLigne = ModifierLigne;
                Liste.AvantSupprimerLignes = AvantSupprimerLignes;
            }
            else
            {
                Liste.Actions = PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Modifier;
                Liste.ModifierLigne = ModifierLigne;
            }
            Liste.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;

        }

        /// <summary>
        /// Screen type passed to both open-form calls; null unless a subclass overrides it.
        /// </summary>
        protected virtual Type Ecran => null;

        public object CastedCurrent()
        {
            return CastDataRow(BindingSource.Current);
        }

        public bool NoCurrent => BindingSource.Current == null;

        public bool IsFirstItem => BindingSource.Position == 0;

        public bool IsLastItem => BindingSource.Position == BindingSource.Count - 1;

        /// <summary>
        /// Returns false without moving when already on the last row; e.g. with 3 rows at position
        /// 2, IsLastItem is true, so nothing moves.
        /// </summary>
        public bool Next()
        {
            if (!IsLastItem)
            {
                BindingSource.MoveNext();
                return true;
            }
            return false;
        }

        public bool Previous()
        {
            if (!IsFirstItem)
            {
                BindingSource.MovePrevious();
                return true;
            }
            return false;
        }

        protected void AjouterLigne()
        {
            // The list is reloaded only when the opened form's DialogResult is OK, so a cancelled
            // insert leaves the grid as it was.
            Form frm = UbiForm.OpenFormInInsertMode(Ecran, true, this, true);

            if (frm.DialogResult == DialogResult.OK)
            {
                LoadDataSource();
            }
        }

        protected virtual object CastDataRow(object dataRow)
        {
            return dataRow;
        }

        /// <summary>
        /// dataRow is only tested for null and is not passed on; the form is opened in EditCurrent
        /// mode with this window as an argument.
        /// </summary>
        protected void ModifierLigne(object dataRow)
        {
            if (dataRow != null)
            {
                UbiForm.OpenFormWithDatasource(Ecran, UbiDataBindingManager.EditMode.EditCurrent,
                    true, null, this, false);
            }
        }

        /// <summary>
        /// Empty by default; the constructor registers it only when the list is not fixed.
        /// </summary>
        protected virtual void AvantSupprimerLignes(PaieRowActionCancelEventArgs e)
        {
        }

        public virtual void LoadDataSource()
        {
            BindingSource.SelectAll();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Data is loaded before base.OnLoad, so the grid already holds rows when Load handlers
            // run.
            LoadDataSource();

            base.OnLoad(e);
        }

        /// <summary> Clean up any resources being used.</summary>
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

        #region Designer generated code

        /// <summary>
        /// Nests the controls: PnContenu holds PnFicheContainer, which holds the top-docked filter
        /// panel and the fill-docked grid panel; the close button is also the form's CancelButton,
        /// so Escape triggers it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaieListe));
            Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.PnFicheContainer = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.Liste = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.BindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this.PnFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btFermer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            this._pnGrille.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // PnContenu
            // 
            this.PnContenu.Controls.Add(this.PnFicheContainer);
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._btFermer);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnGrille);
            this.PnFicheContainer.Controls.Add(this.PnFiltres);
            this.PnFicheContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnFicheContainer.Location = new System.Drawing.Point(0, 0);
            this.PnFicheContainer.Name = "PnFicheContainer";
            this.PnFicheContainer.Size = new System.Drawing.Size(674, 179);
            this.PnFicheContainer.TabIndex = 0;
            // 
            // _pnGrille
            // 
            this._pnGrille.Controls.Add(this.Liste);
            this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrille.Location = new System.Drawing.Point(0, 37);
            this._pnGrille.Name = "_pnGrille";
            this._pnGrille.Size = new System.Drawing.Size(674, 142);
            this._pnGrille.TabIndex = 1;
            // 
            // Liste
            // 
            this.Liste.AutoFit = true;
            this.Liste.BuiltInTextsData = resources.GetString("Liste.BuiltInTextsData");
            this.Liste.CellToolTip = Janus.Windows.GridEX.CellToolTip.CellValue;
            this.Liste.ColumnAutoResize = true;
            this.Liste.DataSource = this.BindingSource;
            Liste_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
            this.Liste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Liste.Location = new System.Drawing.Point(0, 0);
            this.Liste.Name = "Liste";
            this.Liste.Size = new System.Drawing.Size(674, 142);
            this.Liste.TabIndex = 0;
            // 
            // BindingSource
            // 
            this.BindingSource.AllowNew = true;
            this.BindingSource.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.ListeComportementActif;
            this.BindingSource.DataSourceType = null;
            this.BindingSource.ParentContainer = this;
            // 
            // PnFiltres
            // 
            this.PnFiltres.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.PnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnFiltres.Location = new System.Drawing.Point(0, 0);
            this.PnFiltres.Name = "PnFiltres";
            this.PnFiltres.Size = new System.Drawing.Size(674, 37);
            this.PnFiltres.TabIndex = 2;
            // 
            // _btFermer
            // 
            this._btFermer.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Close;
            this._btFermer.ActionBindingSource = this.BindingSource;
            this._btFermer.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
            this._btFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btFermer.Location = new System.Drawing.Point(575, 15);
            this._btFermer.Name = "_btFermer";
            this._btFermer.Size = new System.Drawing.Size(75, 23);
            this._btFermer.TabIndex = 4;
            this._btFermer.Text = "_btFermer";
            // 
            // PaieListe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btFermer;
            this.ClientSize = new System.Drawing.Size(674, 289);
            this.Name = "PaieListe";
            this.Text = "PaieListe";
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            this._pnGrille.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
