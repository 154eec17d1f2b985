using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using Janus.Windows.Ribbon;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Page with a ribbon: the ribbon on top (PnRibbon, Ribbon with its RibbonTab), the tabs bar
    /// (PnTabs, PnTabsEtendu), then a list on the left (PnGaucheTitre, PnGaucheContenu) and, beyond
    /// the splitter, the summary of the selected line on the right (PnDroite: PnDroiteTitre,
    /// PnDroiteContenu); BtFermer closes it.
    /// </summary>
    internal class PaieRibbonPage : PaieFenetre
    {
        protected internal PaiePanelNew PnRibbon;
        protected internal Ribbon Ribbon;
        protected internal RibbonTab RibbonTab;
        protected internal PaiePanelNew PnTabs;
        protected internal PaiePanelNew PnTabsEtendu;
        protected internal SplitContainer _splitter;
        protected internal PaiePanelNew PnGaucheTitre;
        protected internal PaiePanelNew PnGaucheContenu;
        protected internal PaiePanelNew PnDroite;
        protected internal PaiePanelNew PnDroiteTitre;
        protected internal PaiePanelNew PnDroiteContenu;
        protected internal PaieButton BtFermer;
        protected internal FlowLayoutPanel PnGaucheActions;
        private System.Windows.Forms.WebBrowser _resume;
        private readonly PaieLabelNew _titreGauche = new PaieLabelNew { Dock = DockStyle.Fill, Name = "_titreGauche" };
        private readonly PaieLabelNew _titreDroite = new PaieLabelNew { Dock = DockStyle.Fill, Name = "_titreDroite" };
        // The tabs' buttons with their titles, in the order they were added, and their list numbers.
        private readonly Dictionary<PaieButton, string> _titres = new Dictionary<PaieButton, string>();
        private readonly Dictionary<PaieButton, int> _numerosTitres = new Dictionary<PaieButton, int>();

        /// <summary>
        /// Message shown above the right pane's content (none when empty).
        /// </summary>
        public string Message
        {
            get { return _message.Text; }
            set { if (_message.Parent == null) PnDroiteContenu.Controls.Add(_message); _message.Text = value; _message.Visible = !string.IsNullOrEmpty(value); }
        }
        protected readonly PaieLabelNew _message = new PaieLabelNew { Dock = DockStyle.Top, Visible = false, Name = "_message" };

        private PaieRibbonPage() : this(null)
        {
        }

        public PaieRibbonPage(PaieForm owner) : base(owner)
        {
            PnRibbon = new PaiePanelNew { Dock = DockStyle.Top, Height = 92, Name = "PnRibbon" };
            Ribbon = new Ribbon { Name = "Ribbon" };
            RibbonTab = new RibbonTab("Accueil");
            Ribbon.Tabs.Add(RibbonTab);
            PnRibbon.Controls.Add(Ribbon);
            PnTabs = new PaiePanelNew { Dock = DockStyle.Top, Height = 30, Name = "PnTabs" };
            PnTabsEtendu = new PaiePanelNew { Dock = DockStyle.Fill, Name = "PnTabsEtendu" };
            PnTabs.Controls.Add(PnTabsEtendu);
            _splitter = new SplitContainer { Dock = DockStyle.Fill, Name = "_splitter" };
            PnGaucheContenu = new PaiePanelNew { Dock = DockStyle.Fill, Name = "PnGaucheContenu" };
            PnGaucheTitre = new PaiePanelNew { Dock = DockStyle.Top, Height = 30, Name = "PnGaucheTitre" };
            PnGaucheActions = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 120, Name = "PnGaucheActions" };
            PnGaucheTitre.Controls.Add(_titreGauche);
            PnGaucheTitre.Controls.Add(PnGaucheActions);
            _splitter.Panel1.Controls.Add(PnGaucheContenu);
            _splitter.Panel1.Controls.Add(PnGaucheTitre);
            PnDroite = new PaiePanelNew { Dock = DockStyle.Fill, Name = "PnDroite" };
            PnDroiteContenu = new PaiePanelNew { Dock = DockStyle.Fill, Name = "PnDroiteContenu" };
            PnDroiteTitre = new PaiePanelNew { Dock = DockStyle.Top, Height = 30, Name = "PnDroiteTitre" };
            PnDroiteTitre.Controls.Add(_titreDroite);
            PnDroite.Controls.Add(PnDroiteContenu);
            PnDroite.Controls.Add(PnDroiteTitre);
            _splitter.Panel2.Controls.Add(PnDroite);
            PnContenu.Controls.Add(_splitter);
            PnContenu.Controls.Add(PnTabs);
            PnContenu.Controls.Add(PnRibbon);
            BtFermer = new PaieButton { Name = "BtFermer", Text = "Fermer", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            BtFermer.Click += (sender, e) => Close();
            PnActions.Controls.Add(BtFermer);
        }

        /// <summary>
        /// Adds a tab: the button shows the list of the given number, its title goes above the list.
        /// </summary>
        protected void AddTitre(int numeroListe, string titre, EventHandler click)
        {
            var bt = new PaieButton { Text = titre, Name = "_btTitre" + numeroListe, Dock = DockStyle.Left, AutoSize = true };
            PnTabs.Controls.Add(bt);
            _numerosTitres[bt] = numeroListe;
            AddTitre(bt, titre, click);
        }

        /// <summary>
        /// Adds a tab on a button of the page: its list number is its rank among the tabs.
        /// </summary>
        protected void AddTitre(PaieButton bt, string titre, EventHandler click)
        {
            if (!_numerosTitres.ContainsKey(bt))
                _numerosTitres[bt] = _titres.Count;
            _titres[bt] = titre;
            if (click != null)
                bt.Click += click;
        }

        protected Dictionary<PaieButton, string> GetListTitres()
        {
            return _titres;
        }

        /// <summary>
        /// List number of the tab's button that raised the event (-1 if it is not a tab).
        /// </summary>
        protected int GetIndiceButton(object sender)
        {
            int numero;
            return sender is PaieButton bt && _numerosTitres.TryGetValue(bt, out numero) ? numero : -1;
        }

        protected void SelectTitre(int numeroListe)
        {
            PaieButton bt = _numerosTitres.FirstOrDefault(n => n.Value == numeroListe).Key;
            if (bt != null)
                SelectTitre(bt);
        }

        /// <summary>
        /// Checks the tab's button and shows its title above the list.
        /// </summary>
        protected virtual void SelectTitre(PaieButton btSender)
        {
            string titre;
            if (btSender == null || !_titres.TryGetValue(btSender, out titre))
                return;
            SetTitreGauche(titre);
            foreach (PaieButton bouton in _titres.Keys)
                bouton.Checked = bouton == btSender;
        }

        /// <summary>
        /// Lays out a first-level tab: in the tabs bar, at the given width (-1 keeps its own).
        /// </summary>
        protected void DesignOngletNiveau1(PaieButton bt, int largeur = -1)
        {
            if (bt.Parent == null)
                PnTabs.Controls.Add(bt);
            bt.Dock = DockStyle.Left;
            if (largeur > 0)
                bt.Width = largeur;
            bt.BringToFront();
        }

        /// <summary>
        /// Shows the tabs bar and the titles above the list and the summary.
        /// </summary>
        protected void ActiveTabsEtTitres()
        {
            PnTabs.Visible = true;
            ActiveTitres();
        }

        protected void ActiveTitres()
        {
            PnGaucheTitre.Visible = true;
            PnDroiteTitre.Visible = true;
        }

        protected void SetTitreGauche(string titre)
        {
            _titreGauche.Text = titre;
        }

        public void SetTitreDroite(string titre)
        {
            _titreDroite.Text = titre;
        }

        /// <summary>
        /// Puts buttons in the summary's title bar, on the right.
        /// </summary>
        public void AddActionsDroite(PaieButton[] buttons)
        {
            foreach (PaieButton bt in buttons)
            {
                bt.Dock = DockStyle.Right;
                PnDroiteTitre.Controls.Add(bt);
            }
        }

        protected void SetSplitterDistance(int distance)
        {
            _splitter.SplitterDistance = distance;
        }

        /// <summary>
        /// Ribbon band height: the tabs strip above the ribbon's commands.
        /// </summary>
        protected void SetRibbonTabStripHeight(int hauteurOnglets, int hauteurRuban)
        {
            PnRibbon.Height = hauteurRuban;
            PnTabs.Height = hauteurOnglets;
        }

        /// <summary>
        /// The right pane, where the page puts its content, takes the whole width: the left pane and
        /// its splitter are hidden.
        /// </summary>
        protected void SetNoSplitter(bool sansSplitter)
        {
            _splitter.Panel1Collapsed = sansSplitter;
        }

        /// <summary>
        /// This page has no "what's new" button: nothing to hide.
        /// </summary>
        protected void NonVisibleBtNouveautes()
        {
        }

        /// <summary>
        /// Shows the summary on the right at the given width.
        /// </summary>
        protected void AfficheResume(int largeur)
        {
            _splitter.Panel2Collapsed = false;
            _splitter.SplitterDistance = Math.Max(0, _splitter.Width - largeur);
        }

        /// <summary>
        /// Both panes shown again after a list that used only one.
        /// </summary>
        protected void SetContainerAfterSwitch()
        {
            _splitter.Panel1Collapsed = false;
            _splitter.Panel2Collapsed = false;
        }

        protected void HideBrowserControl()
        {
            if (_resume != null)
                _resume.Visible = false;
        }

        /// <summary>
        /// Hides the ribbon groups left with no visible command.
        /// </summary>
        public void NettoieRuban()
        {
            foreach (RibbonTab tab in Ribbon.Tabs)
                foreach (RibbonGroup groupe in tab.Groups)
                    groupe.Visible = groupe.Commands.Cast<CommandBase>().Any(c => c.Visible);
        }

        /// <summary>
        /// Shows the list of the given number; each page knows its lists.
        /// </summary>
        protected virtual void SwitchListe(int numeroListe)
        {
        }

        /// <summary>
        /// Shows the summary file of the selected line on the right; null or empty keeps the page
        /// shown.
        /// </summary>
        protected virtual void SetResumeText(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            if (_resume == null)
            {
                _resume = new System.Windows.Forms.WebBrowser { Dock = DockStyle.Fill };
                PnDroiteContenu.Controls.Add(_resume);
            }
            _resume.Visible = true;
            _resume.Navigate(new Uri(value));
        }
    }
}
