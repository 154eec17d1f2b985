using System;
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
        private WebBrowser _resume;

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
            _splitter.Panel1.Controls.Add(PnGaucheContenu);
            _splitter.Panel1.Controls.Add(PnGaucheTitre);
            PnDroite = new PaiePanelNew { Dock = DockStyle.Fill, Name = "PnDroite" };
            PnDroiteContenu = new PaiePanelNew { Dock = DockStyle.Fill, Name = "PnDroiteContenu" };
            PnDroiteTitre = new PaiePanelNew { Dock = DockStyle.Top, Height = 30, Name = "PnDroiteTitre" };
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
                _resume = new WebBrowser { Dock = DockStyle.Fill };
                PnDroiteContenu.Controls.Add(_resume);
            }
            _resume.Navigate(new Uri(value));
        }
    }
}
