/*
 * Modal list of the employees' DSN employment contracts, opened through AfficheModale and disposed
 * once the dialog closes. Rows are contract views built by DSNListeHelper and filtered by the
 * event-DSN confidentiality rules when the monthly DSN is not authorised. When the base list asks
 * for a row's business object, the row is turned into a SalarieContratTravailDSNBindingObject. The
 * grid offers only column choice, filtering and deletion, and deletion refuses contracts that
 * already have an end of contract.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Report.BindingObjects;
using Valdera.Winforms.Binding;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    /// <summary>
    /// Liste modale pour la liste des contrats de travail.
    /// </summary>
    /// <seealso cref="AlteTra.Desktop.Forms.Tools.Templates.PaieListe" />
    internal class SalariesContratsTravail_Liste : PaieListe
    {
        /// <summary>
        /// Read once in the constructor and passed to every reload, so the list keeps the cahier
        /// version in force when it was opened.
        /// </summary>
        private readonly VersionDSN_Cahier _versionDsnCahier;

        private System.ComponentModel.IContainer components;

        private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle); }
        }

        private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); }
        }

        /// <summary>
        /// The employee filter applies only when the monthly DSN is not authorised and the event
        /// DSN has its filter switched on; in every other case the helper receives false.
        /// </summary>
        private bool _filtreSalariesActive
        {
            get
            {
                return !_confidentialiteDSNMensuelle.Autorise // L'ouverture de l'écran se fait par la DSN mensuelle
                    && _confidentialiteDSNEvenementielle.FiltreSalariesActive;
            }
        }

        private Predicate<string> _estSalarieAutorise
        {
            get
            {
                return _confidentialiteDSNEvenementielle.EstSalarieAutorise;
            }
        }

        private SalariesContratsTravail_Liste()
            : this(null)
        { }

        /// <summary>
        /// InitializeComponent applies the designer layout first, and _design then adds the
        /// contract columns and grid actions on top of it.
        /// </summary>
        private SalariesContratsTravail_Liste(PaieForm owner)
            : base(owner, false)
        {
            InitializeComponent();

            _versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);

            BindingSource.DataSourceType = typeof(SalarieContratTravailDSNBindingObject);

            Title = "DSN";
            Titre = "Liste des contrats de travail";

            Height = CstDesign.InnerFormHeight;

            _design();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e); Liste.AutoFit = false;
        }

        #region Accesseurs
        protected override Type Ecran
        {
            get { return typeof(SalariesContratsTravail_Fiche); }
        }
        #endregion

        #region PaieListe (Méthodes)
        /// <summary>
        /// Rebuilds the whole data source from the contract views using the confidentiality filter,
        /// the authorisation predicate and the cahier version; it is also called after each
        /// deletion to refresh the rows.
        /// </summary>
        public override void LoadDataSource()
        {
            BindingSource.DataSource = DSNListeHelper.ListeVuesContratTravail
                .RemplitListeContratsTravail(CurrentPaieMainManager, _filtreSalariesActive, _estSalarieAutorise, _versionDsnCahier);
        }

        /// <summary>
        /// Resolves the contract behind a view row and wraps it in a binding object. When no
        /// contract is found, the view row itself is returned unchanged.
        /// </summary>
        protected override object CastDataRow(object dataRow)
        {
            ISalarieContratTravailDSN cttDSN = (dataRow as DSNListeHelper.VueContratTravail).GetContratFromVue(CurrentPaieMainManager);
            if (cttDSN != null)
            {
                SalarieContratTravailDSNBindingObject result = new SalarieContratTravailDSNBindingObject();
                result.SetBusinessObject(cttDSN);
                return result;
            }
            return dataRow;
        }
        #endregion

        /// <summary>
        /// Adds the contract columns, removes the row-edit handler, limits grid actions to column
        /// choice and filtering, and routes row deletion to _supprimerLignes.
        /// </summary>
        private void _design()
        {
            foreach (DSNListeHelper.InfoColonne infoColonne in new DSNListeHelper.ListeColonnesContratTravail(false))
            {
                Liste.ColumnAdd(infoColonne);
            }

            Liste.ModifierLigne = null;

            Liste.Actions = PaieGrille.PaieAction.ChoixColonnes | PaieGrille.PaieAction.Filtre;
            Liste.SupprimerLignes = new PaieGrille.SupprimerLignesEvent(_supprimerLignes);
        }

        /// <summary>
        /// Deletes the selected contracts one by one inside a single transaction and skips any
        /// whose view reports an end of contract. For example, with three selected rows of which
        /// one has an end of contract, two are deleted, the commit errors are shown, then one
        /// warning appears and the list reloads.
        /// </summary>
        private void _supprimerLignes(List<GridEXRow> rows)
        {
            bool contratAvecFin = false;
            //ON POURRAIT GERER LA SUPPRESSION EN LOT MAIS POUR CELA IL FAUDRAIT VERIFIER SI LE CONTRAT ABOUTIT A UNE FIN DE CONTRAT
            //DONC INTERROGATION DE CHAQUE CONTRAT AU FINAL
            using (UbiTransactionScope transaction = new UbiTransactionScope(CurrentPaieMainManager))
            {
                foreach (GridEXRow row in rows)
                {
                    DSNListeHelper.VueContratTravail value = row.DataRow as DSNListeHelper.VueContratTravail;
                    ISalarieContratTravailDSN cttDSN = value.GetContratFromVue(CurrentPaieMainManager);

                    if (cttDSN != null)
                    {
                        if (value.ContratFromVueAvecFinContrat(CurrentPaieMainManager) == false)
                        {
                            cttDSN.Delete();
                        }
                        else
                        {
                            contratAvecFin = true;
                        }
                    }
                }
                // Errors from the commit are gathered in this container and shown afterwards under
                // the title "Suppression des contrats de travail".
                UbiErrorContainer ubiErrorContainer = new UbiErrorContainer();
                transaction.Commit(ubiErrorContainer, true);
                PaieErreursPage.ShowErrors("Suppression des contrats de travail", ubiErrorContainer, this);
            }

            // A single warning covers every skipped contract, and it is shown only after the
            // transaction scope has ended.
            if (contratAvecFin == true)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Suppression(s) impossible(s) : Veuillez supprimer les fins de contrats de travail associés préalablement à la suppression.");
            }
            // The reload runs in every case, so the grid shows whatever the commit actually
            // removed.
            LoadDataSource();
        }

        /// <summary>
        /// Creates the form, shows it modally and disposes it when the dialog closes; a form
        /// already disposed during construction is not shown.
        /// </summary>
        public static void AfficheModale(PaieForm owner)
        {
            using (SalariesContratsTravail_Liste form = new SalariesContratsTravail_Liste(owner))
            {
                if ((form == null) || (form.IsDisposed))
                {
                    return;
                }

                form.ShowDialog();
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

        /// <summary>
        /// Designer layout: sets panel and grid sizes and an empty grid layout while layout is
        /// suspended, then resumes it once all sizes are applied.
        /// </summary>
        private void InitializeComponent()
        {
            GridEXLayout listeLayout = new GridEXLayout();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Liste)).BeginInit();
            PnContenu.SuspendLayout();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Size = new System.Drawing.Size(698, 179);
            // 
            // Liste
            // 
            listeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            Liste.DesignTimeLayout = listeLayout;
            Liste.Size = new System.Drawing.Size(695, 176);
            // 
            // PnContenu
            // 
            PnContenu.Size = new System.Drawing.Size(718, 179);
            // 
            // PnActions
            // 
            PnActions.Size = new System.Drawing.Size(718, 50);
            // 
            // SalariesContratsTravail_Liste
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(718, 289);
            Name = "SalariesContratsTravail_Liste";
            Text = "SalariesContratsTravail_Liste";
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Liste)).EndInit();
            PnContenu.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
