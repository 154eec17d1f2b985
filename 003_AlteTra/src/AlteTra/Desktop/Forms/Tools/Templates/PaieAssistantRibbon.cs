using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Wizard laid out as a ribbon page: the pages live in _multiPage on the right, the left panel
    /// lists what the wizard walks through. Navigation, save and cancel go through
    /// PaieAssistantHelper, which the wizard initialises with its ShowHeader... choices.
    /// </summary>
    internal class PaieAssistantRibbon : PaieRibbonPage, IPaieAssistant
    {
        protected internal PaieMultiPage _multiPage;
        private readonly PaieButton _btPrecedent;
        private readonly PaieButton _btSuivant;
        private readonly PaieButton _btEnregistrer;
        private readonly PaieButton _btEnregistrerQuitter;
        private readonly PaieButton _btAnnuler;

        public PaieAssistantHelper.ModeOuvertureEnum ModeOuverture { get; set; }

        PaieMultiPage IPaieAssistant.MultiPage => _multiPage;

        PaieButton IPaieAssistant.BtSuivant => _btSuivant;

        PaieButton IPaieAssistant.BtPrecedent => _btPrecedent;

        PaieButton IPaieAssistant.BtEnregistrer => _btEnregistrer;

        PaieButton IPaieAssistant.BtEnregistrerQuitter => _btEnregistrerQuitter;

        PaieButton IPaieAssistant.BtAnnuler => _btAnnuler;

        PaieMultiPage.SetAvancementDelegate IPaieAssistant.SetAvancement => _setAvancement;

        public PaieAssistantHelper.TraitementAnnuleDelegate TraitementAnnule { get; set; }

        public Type PageApresEnregistrerQuitter { get; set; }

        public PaieAssistantHelper.TraitementEnregistreQuitteDelegate TraitementEnregistreQuitte { get; set; }

        public PaieAssistantHelper.TraitementEnregistreDelegate TraitementEnregistre { get; set; }

        protected virtual bool ShowHeaderTitle => false;

        protected virtual bool ShowHeaderToolbar => false;

        protected virtual bool ShowPreviousNext => true;

        private PaieAssistantRibbon() : this(PaieAssistantHelper.ModeOuvertureEnum.Modification, null)
        {
        }

        public PaieAssistantRibbon(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, PaieForm owner) : base(owner)
        {
            ModeOuverture = modeOuverture;
            _multiPage = new PaieMultiPage { Dock = DockStyle.Fill, Name = "_multiPage" };
            PnDroiteContenu.Controls.Add(_multiPage);
            PnDroiteContenu.Controls.Add(_message);
            _btPrecedent = _bouton("Précédent", (sender, e) => PaieAssistantHelper.BtPrecedentClick(this));
            _btSuivant = _bouton("Suivant", (sender, e) => PaieAssistantHelper.BtSuivantClick(this));
            _btEnregistrer = _bouton("Enregistrer", (sender, e) => PaieAssistantHelper.BtEnregistrerClick(this));
            _btEnregistrerQuitter = _bouton("Enregistrer et quitter", (sender, e) => PaieAssistantHelper.BtEnregistrerQuitterClick(this));
            _btEnregistrerQuitter.Width = 120; // the Classic style widens only a 75-px button, to 100: too narrow for this caption
            _btAnnuler = _bouton("Annuler", (sender, e) => PaieAssistantHelper.BtAnnulerClick(this));
        }

        private PaieButton _bouton(string texte, EventHandler click)
        {
            var bouton = new PaieButton { Text = texte };
            bouton.Click += click;
            PnActions.Controls.Add(bouton);
            return bouton;
        }

        public void AddPage(string key, PaieMultiPage_Page contenu)
        {
            PaieAssistantHelper.AddPage(this, key, contenu);
        }

        private void _setAvancement()
        {
            PaieAssistantHelper.SetAvancement(this, null);
        }

        /// <summary>
        /// Refreshes the left panel after what it lists has changed.
        /// </summary>
        public virtual void RefreshPnGaucheContenu()
        {
            PnGaucheContenu.Refresh();
        }

        /// <summary>
        /// Shows again the current page of the wizard.
        /// </summary>
        public virtual void RefreshAssistant(bool isBlocVide)
        {
            _multiPage.Refresh();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _multiPage.LoadDataSources();
        }
    }
}
