/*
 * Page-filtered DSN form control that shows one non-salaried individual, with a single page
 * button. Assigning IndividuNonSalarie reloads that individual's group and refreshes the form.
 * GetButtonsOfGroupe maps groups S89.G00.91 to .94 to the page button, and EstVisiblePage and
 * Affiche use that mapping to decide what is visible and to rebuild the content panel.
 * SynchroniseRubrique switches to the page holding a rubric before delegating to the base class.
 * ActualiseInfos called after a deletion asks the assistant to drop this form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Sage.Edi.Declarations.Data;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using Valdera.Kernel.DateTime;
using Sage.Common.Tools.Threading;

using System.Security.Cryptography.X509Certificates;
using static AlteTra.Desktop.Forms.Tools.Templates.PaieFiche;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Desktop.Forms.DSN.Tools;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Fiche de description d'un individu non salarié
    /// </summary>
    internal class FicheDSN_IndividuNonSalarie : AlteTra.Desktop.Forms.DSN.Tools.DSNFicheControl
    {
        /// <summary>
        /// Menu kinds sent as wParam with DELETE_MENU; numbering starts at 1, so Paie is 2,
        /// Cotisation is 3 and so on up to AutreSuspension at 7.
        /// </summary>
        private enum ButtonDropDownTypeMenu
        {
            Contrat = 1,
            Paie,
            Cotisation,
            Arret,
            Chomage,
            FinContrat,
            AutreSuspension
        }
        /// <summary>
        /// Window message id that ManageButtonDropDownMenu posts to this control's own handle.
        /// </summary>
        public static uint DELETE_MENU = 0x4FD1;

        /// <summary>
        /// Backing field of IndividuNonSalarie; ActualiseInfos passes it to the assistant when the
        /// form is deleted.
        /// </summary>
        private FDSNIndividuNonSalarie _individuNonSalarie;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel _flPnPages;
        internal PaieButton BtPageIndividuNonSalarie;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;

        #region appel winapi
        /// <summary>
        /// Win32 PostMessage queues the message for the window and returns without waiting for it
        /// to be processed.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
        #endregion

        /// <summary>
        /// Constructeur nécessaire à la prise en charge de la fonctionnalité de restauration du contrôle du concepteur.
        /// </summary>
        private FicheDSN_IndividuNonSalarie() : this(null)
        {
        }

        /// <summary>
        /// Builds the designer controls, then styles and checks the only page button, so
        /// EstVisiblePage shows the individual page from the start.
        /// </summary>
        public FicheDSN_IndividuNonSalarie(AlteTra.Desktop.Forms.Tools.Templates.PaieRibbonPage page)
            : base(page)
        {
            InitializeComponent();
            DesignButtonPage(BtPageIndividuNonSalarie);

            BtPageIndividuNonSalarie.Checked = true;            
        }

        #region Ancêtre
        /// <summary>
        /// L'individu non salarié concerné par la fiche
        /// </summary>
        public FDSNIndividuNonSalarie IndividuNonSalarie
        {
            get { return _individuNonSalarie; }
            // Acts only when the reference changes, so assigning the same individual again does
            // nothing. For a non-null value the group's partial load is unloaded and then reloaded
            // before ActualiseInfos(false) refreshes the form. Assigning null only clears the
            // field.
            set
            {
                if (_individuNonSalarie != value)
                {
                    _individuNonSalarie = value;

                    if (_individuNonSalarie != null)
                    {
                        _individuNonSalarie.Groupe.UnloadChargementPartiel(false, false);
                        _individuNonSalarie.Groupe.LoadChargementPartiel();

                        ActualiseInfos(false);
                    }
                }
            }
        }

        /// <summary>
        /// Null whenever no individual is assigned.
        /// </summary>
        public override RubriqueGroupe GroupeEnCours
        {
            get { return IndividuNonSalarie != null ? IndividuNonSalarie.Groupe : null; }
        }

        /// <summary>
        /// Liste de tous les individus non salarie à afficher
        /// </summary>
        public List<FDSNIndividuNonSalarie> IndividusNonSalarie
        {
            // Fetches the full list from the DSN on every read; returns null when the form has no
            // assistant.
            get
            {
                return AssistantDsn != null ? AssistantDsn.DsnPaieManager.Dsn.GetAllIndividusNonSalarie() : null;
            }
        }

        /// <summary>
        /// Retourne les informations à afficher dans le libellé d'un INS
        /// </summary>
        public string LabelINS
        {
            // Null-conditional access keeps this from throwing when no individual is set:
            // String.Format turns the nulls into empty text, so the result is just the separators.
            get
            {
                return String.Format("{0} - {1} {2}", IndividuNonSalarie?.MatriculeIndividu, IndividuNonSalarie?.NomFamille, IndividuNonSalarie?.Prenoms);
            }
        }

        /// <summary>
        /// Libellé de la fiche
        /// </summary>
        public override string Titre
        {
            // Chooses the label by whether the list of individuals can be fetched, that is,
            // whether an assistant exists, and not by whether an individual is assigned.
            get
            {
                return IndividusNonSalarie != null ? LabelINS : "Individu non salarié";
            }
        }
        #endregion

        #region bouton dropdown menu
        /// <summary>
        /// Méthode utilisée pour ajouter un menu Commande dans un menu contextuel
        /// </summary>
        private static void _addCommand(Janus.Windows.UI.CommandBars.UIContextMenu menu, string nb, string label)
        {
            // The command key is the number itself and the text adds a prefix, e.g. nb "2" with
            // label "Arrêt" gives key "2" and text "n°2 - Arrêt".
            menu.Commands.Add(new Janus.Windows.UI.CommandBars.UICommand(nb, String.Format("n°{0} - {1}", nb, label)));
        }
        /// <summary>
        /// Méthode utilisée pour renommer les boutons dropdown menu de la fiche salarié
        /// </summary>
        private void ManageButtonDropDownMenu(PaieButton btn, Janus.Windows.UI.CommandBars.UIContextMenu menu, ButtonDropDownTypeMenu typeMenu, string libelleMulti, string libelle)
        {
            // With two or more commands the button becomes a drop-down that shows the count, e.g.
            // libelleMulti "Contrats" with 3 commands reads "Contrats (3)". With zero or one
            // command it goes back to a plain button, and if a menu was attached, DELETE_MENU is
            // posted asynchronously with the menu kind as wParam instead of detaching the menu
            // here.
            if (menu.Commands.Count > 1)
            {
                btn.Text = String.Format("{0} ({1})", libelleMulti, menu.Commands.Count);
                btn.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
                btn.DropDownContextMenu = menu;
            }
            else
            {
                btn.Text = libelle;
                btn.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Button;

                if (btn.DropDownContextMenu != null)
                    PostMessage(this.Handle, DELETE_MENU, (int)typeMenu, 0);
            }
        }

        #endregion

        #region ActualiseInfos
        /// <summary>
        /// Actualise les informations générales de la fiche et les libellés des pages
        /// </summary>
        public override void ActualiseInfos(bool apresSuppression)
        {
            // The base refresh runs first. Only after a deletion, and only when an assistant
            // exists, is the assistant asked to remove this individual's form.
            base.ActualiseInfos(apresSuppression);

            if (apresSuppression && AssistantDsn != null)
            {
                AssistantDsn.DeleteFicheIndividuNonSalarie(_individuNonSalarie);
            }
        }
        #endregion

        #region Pages
        /// <summary>
        /// Retourne les boutons correspondant aux pages sur lesquelles se trouve un groupe passé en paramètre
        /// </summary>
        protected override List<PaieButton> GetButtonsOfGroupe(RubriqueGroupe groupe)
        {
            List<PaieButton> buttons = new List<PaieButton>();

            // Only these four group numbers can map to a page. Any other group gets an empty list,
            // which EstVisiblePage treats as hidden.
            if (groupe.Numero == "S89.G00.91" || groupe.Numero == "S89.G00.92" || groupe.Numero == "S89.G00.93" || groupe.Numero == "S89.G00.94")
            {
                // A group matches if it, its parent or its grandparent is a main group, so
                // subgroups nested up to two levels under a main group land on the same page
                // button.
                if (GroupesPrincipaux.Contains(groupe) || groupe != null && (GroupesPrincipaux.Contains(groupe.Parent) || groupe != null && GroupesPrincipaux.Contains(groupe.Parent.Parent)))
                {
                    buttons.Add(BtPageIndividuNonSalarie);
                }
            }
            return buttons;
        }

        /// <summary>
        /// Filtrer l'affichage des rubriques par page ?
        /// </summary>
        protected override bool DoFiltreAffichagePages
        {
            get { return true; }
        }

        /// <summary>
        /// A group is visible only when it maps to the individual page and that page button is
        /// checked.
        /// </summary>
        public override bool EstVisiblePage(RubriqueGroupe rubrique)
        {
            List<PaieButton> buttons = GetButtonsOfGroupe(rubrique);

            if (buttons.Count == 0)
            {
                return false;
            }

            if (BtPageIndividuNonSalarie.Checked && buttons.Contains(BtPageIndividuNonSalarie))
            {
                return true;
            }                       

            return false;
        }

        /// <summary>
        /// Filtre l'affichage des rubrique d'un groupe (GroupePanel) de la fiche en fonction la page sélectionnée
        /// </summary>
        protected override void FiltreRubriquesPage(DADSU_GroupePanel groupePanel)
        {
        }

        /// <summary>
        /// Affiche les boutons de filtres de pages ?
        /// </summary>
        protected override bool ShowPages
        {
            get { return true; }
        }

        /// <summary>
        /// Affiche la page sélectionnée
        /// </summary>
        /// <param name="pageDemandee"></param>
        public void Affiche(PaieButton pageDemandee)
        {
            // Asking for the page already checked returns at once, so the same content is not
            // disposed and rebuilt.
            if (pageDemandee.Checked)
            {
                return;
            }
         
            // The current child controls are disposed before the group tree is rebuilt into
            // PanelDSN.
            DisposeEnfants();

            // Checks the page button only if it is the one requested.
            BtPageIndividuNonSalarie.Checked = BtPageIndividuNonSalarie == pageDemandee;

            // Updates stay suspended for the whole rebuild and are resumed at the end, even when
            // there is no main group.
            PanelContenuFiche.SuspendUpdates();
            if (GroupePrincipal != null)
            {
                AddGroupesEtRubriquesNew(GroupePrincipal, false, false, PanelDSN, true, 0);
                DesignSousGroupes(PanelDSN);
                PropageSize(this, Width, 0, false);
                ReloadControls();

                DSNFicheControl.FinaliseLayoutSousGroupes(PanelDSN);

                // Each root panel's open or closed state is restored only when the DSN has that
                // management turned on.
                if (AssistantDsn.DsnPaieManager != null && AssistantDsn.DsnPaieManager.Dsn.GestionGroupesOuvertsFermes)
                {
                    foreach (DADSU_GroupePanel gp in ListePanelsRacine)
                        DADSU_GroupePanel.AffecteStatutOuvertFerme(gp, true);
                }
            }

            // Page filtering is applied to the rebuilt content before updates resume.
            AffecteFiltreAffichagePages();
            PanelContenuFiche.ResumeUpdates();
        }

        private void _btPageINS_Click(object sender, EventArgs e)
        {
            Affiche(sender as PaieButton);
        }

        /// <summary>
        /// Handled the same way as the individual page button: shows the page of the clicked
        /// button.
        /// </summary>
        private void _btPageCotisations_Click(object sender, EventArgs e)
        {
            Affiche(sender as PaieButton);
        }
        #endregion

        /// <summary>
        /// Méthode permettant de synchroniser une rubrique entre les différentes fiches
        /// </summary>
        /// <param name="rubrique"></param>
        public override void SynchroniseRubrique(DSNRubriqueDonneePaie rubrique)
        {
            // The rubric's parent group decides which page to show. Affiche does nothing if that
            // page is already checked, and the base synchronisation runs in every case.
            List<PaieButton> buttons = GetButtonsOfGroupe(rubrique.Parent);

            if (buttons.Count > 0)
            {
                Affiche(buttons[0]);
            }
            base.SynchroniseRubrique(rubrique);
        }

        /// <summary>
        /// Nettoyage de toutes ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a flow panel inside PnPages holds the single page button, and a command
        /// manager gets four empty rebars, one docked on each side. The SetChildIndex calls then
        /// bring the rebars and the page, tool and content panels to the front one after another.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._flPnPages = new System.Windows.Forms.FlowLayoutPanel();
            this.BtPageIndividuNonSalarie = new PaieButton();
            this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnPages.SuspendLayout();
            this._flPnPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // PnTools
            // 
            this.PnTools.Location = new System.Drawing.Point(0, 61);
            this.PnTools.Size = new System.Drawing.Size(535, 31);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Location = new System.Drawing.Point(0, 92);
            this.PanelContenuFiche.Size = new System.Drawing.Size(535, 58);
            // 
            // PnPages
            // 
            this.PnPages.Controls.Add(this._flPnPages);
            this.PnPages.Size = new System.Drawing.Size(535, 32);
            // 
            // _flPnPages
            // 
            this._flPnPages.Controls.Add(this.BtPageIndividuNonSalarie);
            this._flPnPages.Dock = System.Windows.Forms.DockStyle.Top;
            this._flPnPages.Location = new System.Drawing.Point(1, 1);
            this._flPnPages.Name = "_flPnPages";
            this._flPnPages.Size = new System.Drawing.Size(533, 29);
            this._flPnPages.TabIndex = 0;
            // 
            // BtPageIndividuNonSalarie
            // 
            this.BtPageIndividuNonSalarie.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.BtPageIndividuNonSalarie.FlatBorderColor = System.Drawing.Color.FromArgb(0, 115, 193);
            this.BtPageIndividuNonSalarie.Location = new System.Drawing.Point(1, 1);
            this.BtPageIndividuNonSalarie.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.BtPageIndividuNonSalarie.Name = "BtPageIndividuNonSalarie";
            this.BtPageIndividuNonSalarie.Size = new System.Drawing.Size(80, 23);
            this.BtPageIndividuNonSalarie.TabIndex = 0;
            this.BtPageIndividuNonSalarie.Text = "Individu non salarié";
            this.BtPageIndividuNonSalarie.UseThemes = false;
            this.BtPageIndividuNonSalarie.Click += new System.EventHandler(this._btPageINS_Click);
            // 
            // uiCommandManager1
            // 
            this.uiCommandManager1.BottomRebar = this.BottomRebar1;
            this.uiCommandManager1.ContainerControl = this;
            this.uiCommandManager1.Id = new System.Guid("a016f4c2-454a-4ac0-b4d9-9c02f879d754");
            this.uiCommandManager1.LeftRebar = this.LeftRebar1;
            this.uiCommandManager1.RightRebar = this.RightRebar1;
            this.uiCommandManager1.TopRebar = this.TopRebar1;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager1;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 150);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(535, 0);
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager1;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 29);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 121);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager1;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(535, 29);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 121);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager1;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 29);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(535, 0);
            // 
            // FicheDSN_IndividuNonSalarie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LeftRebar1);
            this.Controls.Add(this.RightRebar1);
            this.Controls.Add(this.TopRebar1);
            this.Controls.Add(this.BottomRebar1);
            this.Name = "FicheDSN_VehiculeTechnique";
            this.Controls.SetChildIndex(this.BottomRebar1, 0);
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this.RightRebar1, 0);
            this.Controls.SetChildIndex(this.LeftRebar1, 0);
            this.Controls.SetChildIndex(this.PnPages, 0);
            this.Controls.SetChildIndex(this.PnTools, 0);
            this.Controls.SetChildIndex(this.PanelContenuFiche, 0);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnPages.ResumeLayout(false);
            this._flPnPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
