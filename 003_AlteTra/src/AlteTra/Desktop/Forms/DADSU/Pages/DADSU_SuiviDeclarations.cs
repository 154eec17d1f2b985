/*
 * The DADS-U follow-up screen specializes the inherited declaration tracking page. It fills the
 * grid from DADSUListeHelper for the current filter, supplies DADS-U columns, and adds six print
 * reports that can be reached both from ribbon drop-down commands and from items in the Imprimer
 * menu. Creating and sending both suspend refresh and take a client-station lock through Blocage
 * for the chosen declaration. They open the wizard or the send helper only when the lock succeeds,
 * and restore refresh in a finally block. Every print entry point funnels into one private method
 * per report type.
 */
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Janus.Windows.Ribbon;

    using AlteTra.Desktop.Forms.DADSU.Editions;
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Desktop.Forms.Tools.Controls;
    using AlteTra.Desktop.Forms.Tools.Helpers;
    using AlteTra.Desktop.Forms.Tools.Templates;
    using AlteTra.Desktop.Main;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDSN;
    using Blocage = AlteTra.Model.Declarations.DeclarationsHelper.Blocage;

    internal class DADSU_SuiviDeclarations : N4DS_SuiviDeclarations
    {
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Each report has a ribbon DropDownCommand placed in BtImprimerMenu and a
		/// ToolStripMenuItem appended to ImprimerItemMenu in OnLoad, and both of them raise the
		/// same report.
		/// </summary>
		private DropDownCommand _btImprimerDADSUEditionGlobale;
		private ToolStripMenuItem _imprimerDADSUEditionGlobaleItem;
		private DropDownCommand _btImprimerControleMontantsDADSU;
		private ToolStripMenuItem _imprimerControleMontantsDadsuItem;
        private Janus.Windows.Ribbon.DropDownCommand _btImprimerControleMontantsPaie;
        private ToolStripMenuItem _imprimerControleMontantsPaieItem;
        private DropDownCommand _btImprimerComparateurDADSU;
        private ToolStripMenuItem _imprimerComparateurDADSUItem;
        private DropDownCommand _btImprimerSyntheseDADSU;
        private ToolStripMenuItem _imprimerSyntheseDADSUItem;
        private Janus.Windows.Ribbon.DropDownCommand _btImprimerCourrierNetImposable;
        private ToolStripMenuItem _imprimerCourrierNetImposableItem;

        /// <summary>
        /// This value is handed to the DADS-U wizard in CreerDeclaration.
        /// </summary>
        internal override MessageDADSU EcranMessage
        {
            get
            {
                return MessageDADSU.DeclareDADSU;
            }
        }

        /// <summary>
        /// Obsolete with error set to true, so any code calling it fails to compile; it chains to
        /// the owner constructor with a null owner.
        /// </summary>
        [Obsolete("Constructeur par défaut déconseillé", true)]
        private DADSU_SuiviDeclarations() : this(null)
        {
        }

        public DADSU_SuiviDeclarations(PaieForm owner) : base(owner)
        {
            this.InitializeComponent();
            this.btAnnule.Visible = false;

            // This must come after InitializeComponent, which sets Text to the class name;
            // otherwise the title would be overwritten.
            this.Text = "Suivi des DADSU";
            this.SetSplitterDistance(190);
        }

        protected override object GetDataSource(DeclarationsHelper.FiltreEnum filtre)
        {
            // Rows are rebuilt for the given filter, passing the archiving permission from
            // PaieDesktopManager and the current manager.
            return DADSUListeHelper.ListeVuesN4DS.RemplitListe(false, filtre, PaieDesktopManager.AutoriserArchivage, null, CurrentPaieMainManager);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs after base.OnLoad, so these six items are appended after any items already in
            // ImprimerItemMenu, in this order.
            this.ImprimerItemMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this._imprimerDADSUEditionGlobaleItem,            
                this._imprimerControleMontantsDadsuItem,
                this._imprimerControleMontantsPaieItem,
                this._imprimerComparateurDADSUItem,
                this._imprimerSyntheseDADSUItem,
                this._imprimerCourrierNetImposableItem
                });
        }

        protected override void FiltreActionsSpecifiques(IDeclarationSuivi declaration, bool lineSelected)
        {
            base.FiltreActionsSpecifiques(declaration, lineSelected);

            // Only the comparator, synthesis and pay-control reports depend on PaieSettings; each
            // menu item copies its ribbon command's Visible so both entry points stay in step.
            this._btImprimerComparateurDADSU.Visible = PaieSettings.Autorise_ImprimerComparateurDADSU;
            this._imprimerComparateurDADSUItem.Visible = this._btImprimerComparateurDADSU.Visible;

            this._btImprimerSyntheseDADSU.Visible = PaieSettings.Autorise_ImprimerSyntheseDADSU;
            this._imprimerSyntheseDADSUItem.Visible = this._btImprimerSyntheseDADSU.Visible;

            this._btImprimerControleMontantsPaie.Visible = PaieSettings.Autorise_ImprimerMtPaie;
            this._imprimerControleMontantsPaieItem.Visible = this._btImprimerControleMontantsPaie.Visible;
        }

        protected override void CreerDeclaration()
        {
            // Stays null unless the lock section completes; if it throws first, refresh resumes
            // without selecting the new declaration.
            Guid? idDeclarationSelected = null;
			
			using (CreationDADSU_DADSU form = new CreationDADSU_DADSU(this, false))
            {
                // On cancel, no wizard is opened, but the grid is still refreshed through
                // Actualise.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Refresh is suspended while the wizard runs and restored in finally,
                        // selecting the created declaration when its id is known.
                        this.DesactiveRefresh();

                        // When the lock is refused, bl.Message is shown and the wizard is not
                        // opened; otherwise the lock is passed to the wizard and released when the
                        // using block ends.
                        using (Blocage bl = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.EcranDADSU, form.IdDADSU, CurrentPaieMainManager))
                         {
                            if (bl.OK)
                            {
                                AssistantDADSU.AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum.Modification, form.IdDADSU, EcranMessage, this, bl);
                            }
                            else
                            {
                                PaieMessageBoxHelper.PaieMessageBox(this, bl.Message);
                            }
                        }

                        // Set even when the lock was refused, so the newly created declaration is
                        // still selected after the refresh.
                        idDeclarationSelected = form.IdDADSU;
                    }
                    finally
					{
						this.ActiveRefresh(true, idDeclarationSelected);
					}
				}
                else
                {
                    this.Actualise();
                }
            }
        }

        protected override void EnvoyerDeclarations(List<IDeclarationSuivi> declarations, bool envoiEnUnSeulFlux)
        {
            // A null or empty selection returns before refresh is suspended, so no ActiveRefresh
            // is needed.
            if (declarations == null || declarations.Count == 0)
            {
                return;
            }

            // With several rows selected, the user must confirm; only declarations[0] is sent. For
            // example, with three rows, only the first is sent and the other two are ignored.
            if (declarations.Count > 1)
            {
                if(PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Vous avez sélectionné plusieurs déclarations : seule la 1ère sera envoyée.") != DialogResult.OK)
                {
                    return;
                }
            }

            try
            {
                this.DesactiveRefresh();

                // The first row is read as a VueN4DS to get the id that the send lock is taken on.
                DADSUListeHelper.VueN4DS vue = declarations[0] as DADSUListeHelper.VueN4DS;
                
                using(Blocage bl = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.EnvoiDADSU, vue.IdDeclarationSuivi, this.CurrentPaieMainManager))
                {
                    if (bl.OK)
                    {
                        IDADSU declaration;
                        // Sending happens only when GetDADSUFromVue returns true with the
                        // declaration loaded; otherwise nothing is sent and no message is shown
                        // here.
                        if(GetDADSUFromVue(vue, out declaration, this))
                        {
                            SaisieDADSUHelper.EnvoieDADSU(this, this.CurrentPaieMainManager, declaration, bl);
                        }
                    }
                    else
                    {
                        PaieMessageBoxHelper.PaieMessageBox(this, bl.Message);
                    }
                }
            }
			finally
			{
				// Refresh is restored even if the lock, loading or sending throws.
				this.ActiveRefresh(true, true);
			}
        }

		/// <summary>
		/// Each of these six helpers maps one report type to the shared
		/// ImprimerRapportUneDeclaration routine; both the ribbon and the menu handlers below call
		/// them.
		/// </summary>
		private void _imprimerDADSUEditionGlobale()
		{
			this.ImprimerRapportUneDeclaration(EditionDADSU.TypeRapportEnum.RapportDADSU);
		}

		private void _imprimerControleMontantsDadsu()
		{
			this.ImprimerRapportUneDeclaration(EditionDADSU.TypeRapportEnum.ControleMontantsDADSU);
		}

		private void _imprimerControleMontantsPaie()
		{
			this.ImprimerRapportUneDeclaration(EditionDADSU.TypeRapportEnum.ControleMontantsPaie);
		}

        private void _imprimerComparateurDADSU()
        {
            this.ImprimerRapportUneDeclaration(EditionDADSU.TypeRapportEnum.ComparateurDADSU);
        }

        private void _imprimerSyntheseDADSU()
        {
            this.ImprimerRapportUneDeclaration(EditionDADSU.TypeRapportEnum.SyntheseDADSU);
        }

        private void _imprimerCourrierNetImposable()
        {
            this.ImprimerRapportUneDeclaration(EditionDADSU.TypeRapportEnum.CourrierNetImposable);
        }

        /// <summary>
        /// Ribbon command Click handlers, wired in InitializeComponent; each one forwards to its
        /// report helper.
        /// </summary>
        private void _btImprimerDADSUEditionGlobale_Click(object sender, CommandEventArgs e)
		{
			this._imprimerDADSUEditionGlobale();
		}

		private void _btImprimerControleMontantDadsu_Click(object sender, CommandEventArgs e)
		{
			this._imprimerControleMontantsDadsu();
		}

		private void _btImprimerControleMontantsPaie_Click(object sender, CommandEventArgs e)
		{
			this._imprimerControleMontantsPaie();
		}

        private void _btImprimerComparateurDADSU_Click(object sender, CommandEventArgs e)
        {
            this._imprimerComparateurDADSU();
        }

        private void _btImprimerSyntheseDADSU_Click(object sender, CommandEventArgs e)
        {
            this._imprimerSyntheseDADSU();
        }

        private void _btImprimerCourrierNetImposable_Click(object sender, CommandEventArgs e)
        {
            this._imprimerCourrierNetImposable();
        }

        /// <summary>
        /// Menu item Click handlers, also wired in InitializeComponent; each targets the same
        /// helper as its ribbon twin.
        /// </summary>
        private void _imprimerDADSUEditionGlobaleItem_Click(object sender, EventArgs e)
		{
			this._imprimerDADSUEditionGlobale();
		}

		private void _imprimerControleMontantsDadsuItem_Click(object sender, EventArgs e)
		{
			this._imprimerControleMontantsDadsu();
		}

		private void ImprimerControleMontantsPaieItemClick(object sender, EventArgs e)
		{
			this._imprimerControleMontantsPaie();
		}

        private void _imprimerComparateurDADSUItem_Click(object sender, EventArgs e)
        {
            this._imprimerComparateurDADSU();
        }

        private void _imprimerSyntheseDADSUItem_Click(object sender, EventArgs e)
        {
            this._imprimerSyntheseDADSU();
        }

        private void _imprimerCourrierNetImposableItem_Click(object sender, EventArgs e)
        {
            this._imprimerCourrierNetImposable();
        }

        protected override void ColonnesAffichees(PaieGrille grille)
        {          
            // Columns are added in the order ListeColonnesDADSU(false) enumerates them.
            foreach (var colonne in new DADSUListeHelper.ListeColonnesDADSU(false))
            {
                grille.ColumnAdd(colonne);
            }
        }

        protected override void BeforeSetListe(int oldListe, int newListe)
        {
            // Any grid grouping is cleared before every list switch, whatever the old and new list
            // values are.
            this._grilleDeclarations.RootTable.Groups.Clear();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this._imprimerDADSUEditionGlobaleItem = new System.Windows.Forms.ToolStripMenuItem();
			this._imprimerControleMontantsDadsuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._imprimerControleMontantsPaieItem = new System.Windows.Forms.ToolStripMenuItem();
            this._imprimerComparateurDADSUItem = new System.Windows.Forms.ToolStripMenuItem();
            this._imprimerSyntheseDADSUItem = new System.Windows.Forms.ToolStripMenuItem();
            this._imprimerCourrierNetImposableItem = new System.Windows.Forms.ToolStripMenuItem();
            this._btImprimerDADSUEditionGlobale = new Janus.Windows.Ribbon.DropDownCommand();
			this._btImprimerControleMontantsDADSU = new Janus.Windows.Ribbon.DropDownCommand();
			this._btImprimerControleMontantsPaie = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImprimerComparateurDADSU = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImprimerSyntheseDADSU = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImprimerCourrierNetImposable = new Janus.Windows.Ribbon.DropDownCommand();
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btModifierGrilleEtablissements
            // 
            this.btModifierGrilleEtablissements.SuperTipSettings.ImageListProvider = this.btModifierGrilleEtablissements;
            // 
            // btModifierGrilleHonoraires
            // 
            this.btModifierGrilleHonoraires.SuperTipSettings.ImageListProvider = this.btModifierGrilleHonoraires;
            // 
            // btCreerFractionnement
            // 
            this.btCreerFractionnement.Enabled = false;
            this.btCreerFractionnement.SuperTipSettings.ImageListProvider = this.btCreerFractionnement;
            // 
            // btHonorairesMenu
            // 
            this.btHonorairesMenu.Enabled = false;
            this.btHonorairesMenu.SuperTipSettings.ImageListProvider = this.btHonorairesMenu;
            // 
            // RbGroupDeclaration
            // 
            this.RbGroupDeclaration.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
            this.RbGroupDeclaration.SuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
            // 
            // BtModifier
            // 
            this.BtModifier.SuperTipSettings.ImageListProvider = this.BtModifier;
            // 
            // BtModifierMenu
            // 
            this.BtModifierMenu.SuperTipSettings.ImageListProvider = this.BtModifierMenu;
            // 
            // RbGroupOutils
            // 
            this.RbGroupOutils.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupOutils;
            this.RbGroupOutils.SuperTipSettings.ImageListProvider = this.RbGroupOutils;
            // 
            // BtParametrageCalculs
            // 
            this.BtParametrageCalculs.SuperTipSettings.ImageListProvider = this.BtParametrageCalculs;
            // 
            // BtCreer
            // 
            this.BtCreer.SuperTipSettings.ImageListProvider = this.BtCreer;
            // 
            // BtEnvoyer
            // 
            this.BtEnvoyer.SuperTipSettings.ImageListProvider = this.BtEnvoyer;
            // 
            // BtParametrageDeclarations
            // 
            this.BtParametrageDeclarations.SuperTipSettings.ImageListProvider = this.BtParametrageDeclarations;
            // 
            // BtSuiviDossiers
            // 
            this.BtSuiviDossiers.SuperTipSettings.ImageListProvider = this.BtSuiviDossiers;
            // 
            // BtSupprimer
            // 
            this.BtSupprimer.SuperTipSettings.ImageListProvider = this.BtSupprimer;
            // 
            // BtImprimerMenu
            // 
            this.BtImprimerMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btImprimerDADSUEditionGlobale,
            this._btImprimerControleMontantsDADSU,
            this._btImprimerControleMontantsPaie,
            this._btImprimerComparateurDADSU,
            this._btImprimerSyntheseDADSU,
            this._btImprimerCourrierNetImposable});
            this.BtImprimerMenu.Enabled = false;
            this.BtImprimerMenu.SuperTipSettings.ImageListProvider = this.BtImprimerMenu;
            this.BtImprimerMenu.Visible = false;
            // 
            // BtImprimerSeul
            // 
            this.BtImprimerSeul.Enabled = false;
            this.BtImprimerSeul.SuperTipSettings.ImageListProvider = this.BtImprimerSeul;
            // 
            // PnDroiteContenu
            // 
            this.PnDroiteContenu.Size = new System.Drawing.Size(669, 546);
            // 
            // Ribbon
            // 
            this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
            // 
            // SuperTipComponent
            // 
            this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
            this.Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ribbon.SuperTipComponent.ImageList = null;
            // 
            // BtFermer
            // 
            this.BtFermer.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnGaucheContenu
            // 
            this.PnGaucheContenu.Size = new System.Drawing.Size(289, 546);
            // 
            // _imprimerDADSUEditionGlobaleItem
            // 
            this._imprimerDADSUEditionGlobaleItem.Name = "_imprimerDADSUEditionGlobaleItem";
			this._imprimerDADSUEditionGlobaleItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerDADSUEditionGlobaleItem.Text = "Edition globale";
            this._imprimerDADSUEditionGlobaleItem.Click += new System.EventHandler(this._imprimerDADSUEditionGlobaleItem_Click);
            // 
            // _imprimerControleMontantsDadsuItem
            // 
            this._imprimerControleMontantsDadsuItem.Name = "_imprimerControleMontantsDadsuItem";
			this._imprimerControleMontantsDadsuItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerControleMontantsDadsuItem.Text = "Contrôle Montants DADS-U";
            this._imprimerControleMontantsDadsuItem.Click += new System.EventHandler(this._imprimerControleMontantsDadsuItem_Click);
            // 
            // _imprimerControleMontantsPaieItem
            // 
            this._imprimerControleMontantsPaieItem.Name = "_imprimerControleMontantsPaieItem";
			this._imprimerControleMontantsPaieItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerControleMontantsPaieItem.Text = "Contrôle Montants Paie";
            this._imprimerControleMontantsPaieItem.Click += new System.EventHandler(this.ImprimerControleMontantsPaieItemClick);
            // 
            // _imprimerComparateurDADSUItem
            // 
            this._imprimerComparateurDADSUItem.Name = "_imprimerComparateurDADSUItem";
            this._imprimerComparateurDADSUItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerComparateurDADSUItem.Text = "Comparateur DADS-U";
            this._imprimerComparateurDADSUItem.Click += new System.EventHandler(this._imprimerComparateurDADSUItem_Click);
            // 
            // _imprimerSyntheseDADSUItem
            // 
            this._imprimerSyntheseDADSUItem.Name = "_imprimerSyntheseDADSUItem";
            this._imprimerSyntheseDADSUItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerSyntheseDADSUItem.Text = "Synthèse DADS-U";
            this._imprimerSyntheseDADSUItem.Click += new System.EventHandler(this._imprimerSyntheseDADSUItem_Click);
            // 
            // _imprimerCourrierNetImposableItem
            // 
            this._imprimerCourrierNetImposableItem.Name = "_imprimerCourrierNetImposableItem";
            this._imprimerCourrierNetImposableItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerCourrierNetImposableItem.Text = "Courrier Net imposable";
            this._imprimerCourrierNetImposableItem.Click += new System.EventHandler(this._imprimerCourrierNetImposableItem_Click);
            // 
            // _btImprimerDADSUEditionGlobale
            // 
            this._btImprimerDADSUEditionGlobale.Key = "ImprimerDADSUEditionGlobale";
            this._btImprimerDADSUEditionGlobale.Name = "_btImprimerDADSUEditionGlobale";
            this._btImprimerDADSUEditionGlobale.SuperTipSettings.ImageListProvider = this._btImprimerDADSUEditionGlobale;
            this._btImprimerDADSUEditionGlobale.Text = "Edition globale";
            this._btImprimerDADSUEditionGlobale.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerDADSUEditionGlobale_Click);
            // 
            // _btImprimerControleMontantsDADSU
            // 
            this._btImprimerControleMontantsDADSU.Key = "BtImprimerControleMontantDADSU";
            this._btImprimerControleMontantsDADSU.Name = "_btImprimerControleMontantsDADSU";
            this._btImprimerControleMontantsDADSU.SuperTipSettings.ImageListProvider = this._btImprimerControleMontantsDADSU;
            this._btImprimerControleMontantsDADSU.Text = "Contrôles montants DADS-U";
            this._btImprimerControleMontantsDADSU.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerControleMontantDadsu_Click);
            // 
            // _btImprimerControleMontantsPaie
            // 
            this._btImprimerControleMontantsPaie.Key = "BtImprimerControleMontantsPaie";
            this._btImprimerControleMontantsPaie.Name = "_btImprimerControleMontantsPaie";
            this._btImprimerControleMontantsPaie.SuperTipSettings.ImageListProvider = this._btImprimerControleMontantsPaie;
            this._btImprimerControleMontantsPaie.Text = "Contrôles montants Paie";
            this._btImprimerControleMontantsPaie.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerControleMontantsPaie_Click);
            // 
            // _btImprimerComparateurDADSU
            // 
            this._btImprimerComparateurDADSU.Key = "BtImprimerComparateurDADSU";
            this._btImprimerComparateurDADSU.Name = "_btImprimerComparateurDADSU";
            this._btImprimerComparateurDADSU.SuperTipSettings.ImageListProvider = this._btImprimerComparateurDADSU;
            this._btImprimerComparateurDADSU.Text = "Comparateur DADS-U";
            this._btImprimerComparateurDADSU.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerComparateurDADSU_Click);
            // 
            // _btImprimerSyntheseDADSU
            // 
            this._btImprimerSyntheseDADSU.Key = "BtImprimerSyntheseDADSU";
            this._btImprimerSyntheseDADSU.Name = "_btImprimerSyntheseDADSU";
            this._btImprimerSyntheseDADSU.SuperTipSettings.ImageListProvider = this._btImprimerSyntheseDADSU;
            this._btImprimerSyntheseDADSU.Text = "Synthèse DADS-U";
            this._btImprimerSyntheseDADSU.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerSyntheseDADSU_Click);
            // 
            // _btImprimerCourrierNetImposable
            // 
            this._btImprimerCourrierNetImposable.Key = "BtImprimerCourrierNetImposable";
            this._btImprimerCourrierNetImposable.Name = "_btImprimerCourrierNetImposable";
            this._btImprimerCourrierNetImposable.SuperTipSettings.ImageListProvider = this._btImprimerCourrierNetImposable;
            this._btImprimerCourrierNetImposable.Text = "Courrier Net imposable";
            this._btImprimerCourrierNetImposable.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerCourrierNetImposable_Click);
            // 
            // DADSU_SuiviDeclarations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 726);
            this.Name = "DADSU_SuiviDeclarations";
            this.Text = "DADSU_SuiviDeclarations";
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
	}
}
