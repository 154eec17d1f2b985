/*
 * Form listing company databases in a grid bound to BaseSocieteBindingSource, which is prepared
 * when the form loads. The delete button sends the IBaseSociete behind each checked row to
 * SuppressionBaseDonnees.
 */
using System.ComponentModel;
using Valdera.Kernel.Core;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Orchestra.Model.Administration;
using Janus.Windows.GridEX;


namespace AlteTra.Desktop.Forms.MySQL.Pages
{
    /// <summary>
    /// Formulaire pour les suppressions de bases de sociétés.
    /// </summary>
    class SuppressionBases : PaieForm
    {
        private System.ComponentModel.IContainer components = null;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleBasesSociete;
        private Valdera.Winforms.Binding.UbiBindingSource BaseSocieteBindingSource;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btSupprimer;

        #region Constructeurs

        private SuppressionBases() : this(null) { }

		public SuppressionBases(PaieForm owner) : base(owner)
		{
			InitializeComponent();
		}

        #endregion

        #region Evenements

        protected override void OnLoad(System.EventArgs e)
        {
            // Called before base.OnLoad, so the source has been prepared by the time Load handlers
            // run.
            this.BaseSocieteBindingSource.SelectAll();
            base.OnLoad(e);
        }
        #endregion


        private void _btSupprimer_Click(object sender, System.EventArgs e)
        {
            // With no checked rows the loop body never runs and nothing is deleted.
            foreach (GridEXRow row in _grilleBasesSociete.GetCheckedRows())
            {
                UbiErrorContainer container = new UbiErrorContainer();
                // Each row's DataRow is cast to BaseSocieteBindingObject and its Transactable to
                // IBaseSociete; a row holding any other type throws InvalidCastException and stops
                // the remaining deletions.
                this.CurrentOrchestraMainManager.AdministrationManager.SuppressionBaseDonnees((IBaseSociete)((BaseSocieteBindingObject)row.DataRow).Transactable, ref container);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuppressionBases));
            Janus.Windows.GridEX.GridEXLayout _grilleBasesSociete_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.BaseSocieteBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._grilleBasesSociete = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._btSupprimer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            ((System.ComponentModel.ISupportInitialize)(this.BaseSocieteBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grilleBasesSociete)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseSocieteBindingSource
            // 
            this.BaseSocieteBindingSource.AllowNew = true;
            this.BaseSocieteBindingSource.DataSource = typeof(BaseSocieteBindingObject);
            this.BaseSocieteBindingSource.DataSourceType = typeof(BaseSocieteBindingObject);
            // 
            // _grilleBasesSociete
            // 
            this._grilleBasesSociete.BuiltInTextsData = resources.GetString("_grilleBasesSociete.BuiltInTextsData");
            this._grilleBasesSociete.DataSource = this.BaseSocieteBindingSource;
            _grilleBasesSociete_DesignTimeLayout.LayoutString = resources.GetString("_grilleBasesSociete_DesignTimeLayout.LayoutString");
            this._grilleBasesSociete.DesignTimeLayout = _grilleBasesSociete_DesignTimeLayout;
            this._grilleBasesSociete.Dock = System.Windows.Forms.DockStyle.Top;
            this._grilleBasesSociete.Location = new System.Drawing.Point(0, 0);
            this._grilleBasesSociete.Name = "_grilleBasesSociete";
            this._grilleBasesSociete.Size = new System.Drawing.Size(292, 200);
            this._grilleBasesSociete.TabIndex = 0;
            this._grilleBasesSociete.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _btSupprimer
            // 
            this._btSupprimer.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this._btSupprimer.Location = new System.Drawing.Point(43, 220);
            this._btSupprimer.Name = "_btSupprimer";
            this._btSupprimer.Size = new System.Drawing.Size(237, 23);
            this._btSupprimer.TabIndex = 1;
            this._btSupprimer.Text = "Supprimer les bases sélectionnées";
            this._btSupprimer.Click += new System.EventHandler(this._btSupprimer_Click);
            // 
            // SuppressionBases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this._btSupprimer);
            this.Controls.Add(this._grilleBasesSociete);
            this.Name = "SuppressionBases";
            this.Text = "SuppressionBases";
            ((System.ComponentModel.ISupportInitialize)(this.BaseSocieteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grilleBasesSociete)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
