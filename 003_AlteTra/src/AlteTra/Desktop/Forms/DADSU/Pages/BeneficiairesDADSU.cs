/*
 * Shows the DADSU beneficiaries in a grid, with a combo box that filters them by the dates of
 * their fee notes relative to the declaration year. The constructor fills four filter choices and
 * hooks their change event. Both the initial load and each filter change go through _refreshListe,
 * which either reloads every beneficiary or replaces the binding source with a date-bounded query
 * result. Before rows are deleted, the user must confirm each beneficiary that still has linked
 * fee notes. The chosen filter index is saved into the form layout under the key "Filtre" and
 * restored from it.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.StateManagement;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.Main;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Report.BindingObjects;

#endregion

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal class BeneficiairesDADSU : PaieListe
    {
        /// <summary>
        /// Only the Liste grid has its column layout saved and restored.
        /// </summary>
        public override PaieGrille[] GrillesRegisteredForSaveLayout
        {
            get { return new PaieGrille[] { Liste }; }
        }

        /// <summary>
        /// Chains to the owner constructor with a null owner.
        /// </summary>
        private BeneficiairesDADSU()
            : this(null)
        {

        }

        public BeneficiairesDADSU(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
            : base(owner, false)
        {
            InitializeComponent();

            // The order of these four items gives indices 0 to 3, which the switch in
            // _refreshListe relies on.
            _cbFiltre.Items.Add("Tous les bénéficiaires");
            _cbFiltre.Items.Add("Les bénéficiaires d'honoraires de " + DADSUVersion.AnneeDADSU);
            _cbFiltre.Items.Add("Les bénéficiaires d'honoraires avant " + DADSUVersion.AnneeDADSU);
            _cbFiltre.Items.Add("Les bénéficiaires d'honoraires après " + DADSUVersion.AnneeDADSU);

            // The index is set before the handler is attached, so construction does not trigger a
            // refresh; the first load comes through LoadDataSource.
            _cbFiltre.SelectedIndex = 0;

            _cbFiltre.SelectedIndexChanged += new EventHandler(_cbFiltre_SelectedIndexChanged);

            BindingSource.DataSourceType = typeof(BeneficiaireDADSUBindingObject);
        }

        /// <summary>
        /// Checks the rows in order. A row with no linked fee notes passes without a prompt. The
        /// first No answer cancels the whole deletion and stops the loop, so later rows are not
        /// asked about.
        /// </summary>
        protected override void AvantSupprimerLignes(PaieRowActionCancelEventArgs e)
        {
            foreach (GridEXRow row in e.Rows)
            {
                BeneficiaireDADSUBindingObject bene = (BeneficiaireDADSUBindingObject)row.DataRow;
                // The count is filled into the {0} placeholder by string.Format in the prompt
                // below.
                string message = "Attention, {0} note(s) d'honoraire(s) déjà liée(s) au bénéficiaire " + bene.Code + " : ";
                message += "Elles seront également supprimées. Confirmez-vous la suppression de cette ligne ?";
                int nbHonoraire = 0;
                int nbHonoraireTmp = _isThereSomeHonoraireLinked(bene);
                nbHonoraire = nbHonoraireTmp;
                if (nbHonoraireTmp > 0 && PaieMessageBoxHelper.PaieMessageBoxYesNo(this, string.Format(message, nbHonoraire), "Suppression Bénéficiaire") == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns how many fee notes are indexed under this beneficiary's InstanceId; any value
        /// above zero triggers the prompt.
        /// </summary>
        private int _isThereSomeHonoraireLinked(BeneficiaireDADSUBindingObject bene)
        {
            return CurrentPaieMainManager.DeclarationDADSUManager.GetHonoraireDADSUByIdxIdBeneficiaireDADSU(bene.InstanceId).Count;
        }

        protected override Type Ecran
        {
            get { return typeof(BeneficiaireDADSU); }
        }

        public override void LoadDataSource()
        {
            _refreshListe();
        }

        private void _cbFiltre_SelectedIndexChanged(object sender, EventArgs e)
        {
            _refreshListe();
        }

        /// <summary>
        /// For a declaration year N, index 1 covers January 1 to December 31 of N. Index 2 has no
        /// start and ends on December 31 of N-1. Index 3 starts on January 1 of N+1 and has no end.
        /// </summary>
        private void _refreshListe()
        {
            UbiDate debutPeriode = null;
            UbiDate finPeriode = null;

            switch (_cbFiltre.SelectedIndex)
            {
                case 0:
                    debutPeriode = null;
                    finPeriode = null;
                    break;
                case 1:
                    debutPeriode = new UbiDate(DADSUVersion.AnneeDADSU, 1, 1);
                    finPeriode = new UbiDate(DADSUVersion.AnneeDADSU, 12, 31);
                    break;
                case 2:
                    debutPeriode = null;
                    finPeriode = new UbiDate(DADSUVersion.AnneeDADSU, 1, 1).AddDays(-1);
                    break;
                case 3:
                    debutPeriode = new UbiDate(DADSUVersion.AnneeDADSU, 12, 31).AddDays(1);
                    finPeriode = null;
                    break;
            }

            // Both bounds stay null for index 0, and also for any index outside 0 to 3 because no
            // case matches; the full list is then selected instead of running the query.
            if (debutPeriode == null && finPeriode == null)
                BindingSource.SelectAll();
            else
                BindingSource.DataSource = _getBeneficiairesAvecHonoraires(debutPeriode, finPeriode);
        }

        /// <summary>
        /// If the query throws, a message is shown and the empty list created first is kept, so the
        /// grid ends up empty rather than partly filled. Each returned business object is wrapped
        /// in a new binding object.
        /// </summary>
        private UbiDataBindingLinkProperty<BeneficiaireDADSUBindingObject> _getBeneficiairesAvecHonoraires(UbiDate periodeDebut, UbiDate periodeFin)
        {
            Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU> _benes = new Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU>();
            try
            {
                _benes = PaieQueriesHelper.GetBeneficiairesAvecHonoraires(periodeDebut, periodeFin, CurrentPaieMainManager, true);
            }
            catch (Exception ex)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(null, "Une erreur est survenue lors du traitement.\r\nVeuillez recommencer.");
            }

            UbiDataBindingLinkProperty<BeneficiaireDADSUBindingObject> bos = new UbiDataBindingLinkProperty<BeneficiaireDADSUBindingObject>();
            foreach (IBeneficiaireDADSU bene in _benes)
            {
                BeneficiaireDADSUBindingObject bo = new BeneficiaireDADSUBindingObject();
                bo.SetBusinessObject(bene);
                bos.Add(bo);
            }

            return bos;
        }

        /// <summary>
        /// The using block disposes the form once the modal dialog closes.
        /// </summary>
        public static void AfficheModale(PaieForm owner)
        {
            using (BeneficiairesDADSU frm = new BeneficiairesDADSU(owner))
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.ShowDialog();
                }
            }
        }

        #region Settings Form

        /// <summary>
        /// Setting SelectedIndex here fires the handler attached in the constructor, so restoring
        /// the filter also reloads the list. The stored value must be a boxed int for the cast to
        /// succeed.
        /// </summary>
        protected override void UpdateFormLayout(System.Collections.Generic.Dictionary<string, object> dictionaryLayout)
        {
            if (dictionaryLayout != null)
            {
                if (dictionaryLayout.ContainsKey("Filtre"))
                    _cbFiltre.SelectedIndex = (int)dictionaryLayout["Filtre"];
            }
        }

        /// <summary>
        /// Writes the current filter index under the same "Filtre" key that UpdateFormLayout reads,
        /// replacing any previous value.
        /// </summary>
        protected override void InitValeursFormLayout(System.Collections.Generic.Dictionary<string, object> dictionaryLayout)
        {
            if (dictionaryLayout != null)
            {
                if (dictionaryLayout.ContainsKey("Filtre"))
                    dictionaryLayout["Filtre"] = _cbFiltre.SelectedIndex;
                else
                    dictionaryLayout.Add("Filtre", _cbFiltre.SelectedIndex);
            }
        }

        #endregion

        #region DESIGNER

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
            Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeneficiairesDADSU));
            _pnFiltre = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _cbFiltre = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Liste)).BeginInit();
            PnContenu.SuspendLayout();
            _pnFiltre.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Location = new System.Drawing.Point(10, 27);
            this.PnFicheContainer.Size = new System.Drawing.Size(712, 295);
            // 
            // Liste
            // 
            Liste_DesignTimeLayout.LayoutString = resources.GetString("Liste_DesignTimeLayout.LayoutString");
            this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
            this.Liste.GroupByBoxVisible = false;
            this.Liste.Size = new System.Drawing.Size(709, 292);
            this.Liste.TabIndex = 2;
            // 
            // PnContenu
            // 
            this.PnContenu.Controls.Add(this._pnFiltre);
            this.PnContenu.Size = new System.Drawing.Size(732, 322);
            this.PnContenu.Controls.SetChildIndex(this._pnFiltre, 0);
            this.PnContenu.Controls.SetChildIndex(this.PnFicheContainer, 0);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 322);
            this.PnActions.Size = new System.Drawing.Size(732, 50);
            // 
            // _pnFiltre
            // 
            this._pnFiltre.Controls.Add(this._cbFiltre);
            this._pnFiltre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltre.Location = new System.Drawing.Point(10, 0);
            this._pnFiltre.Name = "_pnFiltre";
            this._pnFiltre.Size = new System.Drawing.Size(712, 27);
            this._pnFiltre.TabIndex = 1;
            // 
            // _cbFiltre
            // 
            this._cbFiltre.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbFiltre.EnumDatasource = null;
            this._cbFiltre.FilterEnumDataSource = null;
            this._cbFiltre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbFiltre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbFiltre.Location = new System.Drawing.Point(3, 3);
            this._cbFiltre.Name = "_cbFiltre";
            this._cbFiltre.Size = new System.Drawing.Size(292, 22);
            this._cbFiltre.TabIndex = 1;
            this._cbFiltre.Text = "...";
            this._cbFiltre.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // BeneficiairesDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 432);
            this.Name = "BeneficiairesDADSU";
            this.SaveFormSize = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Liste des bénéficiaires";
            this.Titre = "Liste des bénéficiaires";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Liste)).EndInit();
            this.PnContenu.ResumeLayout(false);
            _pnFiltre.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private PaiePanelNew _pnFiltre;
        private PaieCBEnum _cbFiltre;

        #endregion
    }
}
