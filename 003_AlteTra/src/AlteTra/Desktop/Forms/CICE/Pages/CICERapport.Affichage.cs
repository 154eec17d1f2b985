/*
 * Builds the CICE report page's display: the totals block, the monthly and yearly grids, the
 * ribbon tabs, and the text and link blocks of the home panel. _remplitGrille is the entry point
 * for filling the grids. It decides from the flags and checkboxes it remembers whether a refill is
 * needed, then calls _remplitGrilles. _remplitGrilles shows one grid, empties the other, restores
 * the current employee and ends with _afficheTotaux. _switchAffichageMensuel only flips
 * _affichageMensuel, so a later _remplitGrille call is what swaps the panels. The _add* helpers
 * stack docked panels and text boxes whose height follows their wrapped text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Policy;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Microsoft.Reporting.WinForms;
using Valdera.Kernel;
using Sage.Components.Tenant;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationCICE.Rapport;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    /// <summary>
    /// Rappport CICE.
    /// </summary>
    internal partial class CICERapport: PaieRibbonPage
    {
        #region affichage

        /// <summary>
        /// Affiche le détail des totaux.
        /// </summary>
        private void _afficheTotaux()
        {
            // rappel du type de rapport
            if (_realiseUniquement)
                _lbTypeRapport.Text = "REALISE";
            else
                _lbTypeRapport.Text = "SIMULATION";
            // lignes
            if (_rapport.SalariesNonBTP)
            {
                // The hors-BTP row is filled only when the report has such employees. Null amounts
                // are shown as 0.0M, which keeps one decimal place and prints as 0.0 with the
                // current culture's separator, while a null count prints as 0.
                decimal? massesalarialeEligible_HorsBTP = _rapport.MasseSalarialeEligible_HorsBTP;
                int? nbsalariesEligibles_HorsBTP = _rapport.NbSalariesEligibles_HorsBTP;
                decimal? montantCice_HorsBTP = _rapport.MontantCICE_HorsBTP;
                _lbValeurLigne1Col1.Text = string.Format("{0}", massesalarialeEligible_HorsBTP.HasValue ? massesalarialeEligible_HorsBTP.Value : 0.0M);
                _lbValeurLigne1Col2.Text = string.Format("{0}", nbsalariesEligibles_HorsBTP.HasValue ? nbsalariesEligibles_HorsBTP.Value : 0);
                _lbValeurLigne1Col3.Text = string.Format("{0}", montantCice_HorsBTP.HasValue ? montantCice_HorsBTP.Value : 0.0M);
                // The rate is printed as it is with " %" appended. For example, a rate of 6 gives
                // "6 %".
                _lbValeurLigne1Col4.Text = string.Format("{0} %", _rapport.TauxCICE_HorsBTP);
            }
            // The BTP row is written into the second line of labels, leaving the first line for
            // hors-BTP employees.
            if (_rapport.SalariesBTP)
            {
                decimal? massesalarialeEligible_BTP = _rapport.MasseSalarialeEligible_BTP;
                int? nbsalariesEligibles_BTP = _rapport.NbSalariesEligibles_BTP;
                decimal? montantCice_BTP = _rapport.MontantCICE_BTP;
                _lbValeurLigne2Col1.Text = string.Format("{0}", massesalarialeEligible_BTP.HasValue ? massesalarialeEligible_BTP.Value : 0.0M);
                _lbValeurLigne2Col2.Text = string.Format("{0}", nbsalariesEligibles_BTP.HasValue ? nbsalariesEligibles_BTP.Value : 0);
                _lbValeurLigne2Col3.Text = string.Format("{0}", montantCice_BTP.HasValue ? montantCice_BTP.Value : 0.0M);
                _lbValeurLigne2Col4.Text = string.Format("{0} %", _rapport.TauxCICE_AvecBTP);
            }
            // The non-eligible row is always filled, but it has only a mass and a count, so its
            // third and fourth columns do not exist.
            decimal? massesalarialeNonEligible = _rapport.MasseSalarialeNonEligible;
            int? nbsalariesNonEligibles = _rapport.NbSalariesNonEligibles;
            _lbValeurLigne3Col1.Text = string.Format("{0}", massesalarialeNonEligible.HasValue ? massesalarialeNonEligible.Value : 0.0M);
            _lbValeurLigne3Col2.Text = string.Format("{0}", nbsalariesNonEligibles.HasValue ? nbsalariesNonEligibles.Value : 0);
            // gestion libellés et valeurs affichés
            // si pas de ligne BTP on décale tout
            if (!_rapport.SalariesNonBTP)
            {
                _lbTitreLigne1.Text = "Salariés éligibles";
                _lbValeurLigne1Col1.Text = _lbValeurLigne2Col1.Text;
                _lbValeurLigne1Col2.Text = _lbValeurLigne2Col2.Text;
                _lbValeurLigne1Col3.Text = _lbValeurLigne2Col3.Text;
                _lbValeurLigne1Col4.Text = _lbValeurLigne2Col4.Text;
                _lbTitreLigne2.Text = _lbTitreLigne3.Text;
                _lbValeurLigne2Col1.Text = _lbValeurLigne3Col1.Text;
                _lbValeurLigne2Col2.Text = _lbValeurLigne3Col2.Text;
                _lbValeurLigne2Col3.Text = null;
                _lbValeurLigne2Col4.Text = null;
                _lbTitreLigne3.Visible = false;
                _lbValeurLigne3Col1.Visible = false;
                _lbValeurLigne3Col2.Visible = false;
            }
            // si pas de BTP on décale pour l'affichage
            if (!_rapport.SalariesBTP)
            {
                _lbTitreLigne1.Text = "Salariés éligibles";
                _lbTitreLigne2.Text = _lbTitreLigne3.Text;
                _lbValeurLigne2Col1.Text = _lbValeurLigne3Col1.Text;
                _lbValeurLigne2Col2.Text = _lbValeurLigne3Col2.Text;
                _lbValeurLigne2Col3.Text = null;
                _lbValeurLigne2Col4.Text = null;
                _lbTitreLigne3.Visible = false;
                _lbValeurLigne3Col1.Visible = false;
                _lbValeurLigne3Col2.Visible = false;
            }
        }

        /// <summary>
        /// Affichage du ne grille dans un panel (avec panel mis en cache de l'autre grille).
        /// </summary>
        /// <param name="grilleAffichee">Grille affichée.</param>
        /// <param name="panelAffiche">Panel affiché.</param>
        /// <param name="grilleCachee">Grille cachée.</param>
        /// <param name="panelCache">Panel caché.</param>
        private void _remplitGrilles(PaieGrille grilleAffichee, PaiePanelNew panelAffiche, PaieGrille grilleCachee, PaiePanelNew panelCache)
        {
            // The try/finally puts the normal cursor back even if a data source assignment or a
            // lookup throws.
            try
            {
                UseWaitCursor = true;

                // on recherche s'il y a un salarié en cours, pour se repositionner dessus
                RapportCICESalarie salarieEnCours = _getSalarieEnCours(grilleAffichee, _affichageMensuel);
                if (salarieEnCours == null)
                    salarieEnCours = _getSalarieEnCours(grilleCachee, !_affichageMensuel);

                // préparation pour l'affichage
                panelCache.Visible = false;
                // Clearing the hidden grid's data source releases its rows. The next time the
                // modes swap, _remplitGrille sees a null DataSource and forces a full refill of
                // that grid.
                grilleCachee.DataSource = null;
                grilleCachee.HideFieldChooser();
                _afficheColonnes(grilleAffichee);
                panelAffiche.Visible = true;
                int index = -1;

                if (_affichageMensuel)
                {
                    // Monthly view: the report lines are kept when their element belongs to the
                    // selected _typeVue and their eligibility passes the checkbox filter.
                    RapportCICEListe<RapportCICELigne> lignes = _rapport.LignesIncluesRapport.FindAll(
                        delegate(RapportCICELigne item)
                        {
                            return RapportCICEHelper.InfosElementsCICE.EstDansVue(item.Element, _typeVue) &&
                                _testEligible(item.SalarieEligible);
                        });
                    // position sur le salarié en cours
                    if (salarieEnCours != null)
                        index = lignes.IndexOf(delegate(RapportCICELigne item) { return item.Salarie == salarieEnCours; });
                    grilleAffichee.DataSource = lignes;
                }
                else
                {
                    // Yearly view: without multiple contracts there is one row per employee, so
                    // the saved employee object can be looked up directly.
                    if (!_rapport.ContratsMultiples)
                    {
                        RapportCICEListe<RapportCICESalarie> salaries = _rapport.SalariesInclusRapport.FindAll(
                        delegate(RapportCICESalarie item)
                        {
                            return _testEligible(item.SalarieEligible);
                        });
                        // position sur le salarié en cours
                        if (salarieEnCours != null)
                            index = salaries.IndexOf(salarieEnCours);
                        grilleAffichee.DataSource = salaries;
                    }
                    else
                    {
                        // With multiple contracts the yearly view lists contract periods, so the
                        // position is matched on each period's employee, as in the monthly case.
                        RapportCICEListe<RapportCICEPeriode> periodes = _rapport.PeriodesIncluesRapport.FindAll(
                            delegate(RapportCICEPeriode item)
                            {
                                return _testEligible(item.SalarieEligible);
                            });
                        // position sur le salarié en cours
                        if (salarieEnCours != null)
                            index = periodes.IndexOf(delegate(RapportCICEPeriode item)
                            {
                                return item.Salarie == salarieEnCours;
                            });
                        grilleAffichee.DataSource = periodes;
                    }
                }

                // dans tous les cas, si pas de position équivalente, on se met en première ligne
                if (salarieEnCours == null)
                    grilleAffichee.MoveFirst();
                else if (index >= 0)
                    grilleAffichee.MoveToRowIndex(index);

                // The totals are refreshed on every refill so that the réalisé/simulation label
                // and the figures match the grid just shown.
                _afficheTotaux();  // affichage détail des totaux
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Filtre to taux d'éligibilité.
        /// </summary>
        private bool? _eligiblesChecked = null;
        private bool? _nonEligiblesChecked = null;



        /// <summary>
        /// Affichage du rapport CICE.
        /// </summary>
        /// <param name="realiseUniquement">Affichage réalisé, ou affichage simulation.</param>
        /// <param name="forceRefresh">Forcé à true en cas d'actualisation de la grille affichée.</param>
        private void _remplitGrille(bool realiseUniquement, bool forceRefresh)
        {
            // While the page is loading, refill requests are ignored entirely, including the
            // ribbon item visibility below.
            if (_loading)
                return;

            // A refill is triggered by any of these: the caller forcing it, the grid for the
            // current mode having no data, a change of réalisé/simulation mode, or a change in
            // either checkbox.
            bool refresh = forceRefresh;

            // gestion ribbon
            _itemVueRealise.Visible = !realiseUniquement;
            _itemVueSimulation.Visible = realiseUniquement;

            // affichage
            if (_affichageMensuel && _grilleRapportMensuel.DataSource == null ||
                !_affichageMensuel && _grilleRapportCumule.DataSource == null)
                refresh = true;

            // réalisé / simulation
            if (_realiseUniquement != realiseUniquement)
            {
                // The field is updated here, before _remplitGrilles, because _afficheTotaux reads
                // it for the report type label.
                _realiseUniquement = realiseUniquement;
                refresh = true;
            }

            // filtres éligibles / non éligibles
            if (!_eligiblesChecked.HasValue || _eligiblesChecked.Value != _ckEligibles.Checked)
            {
                _eligiblesChecked = _ckEligibles.Checked;
                refresh = true;
            }
            if (!_nonEligiblesChecked.HasValue || _nonEligiblesChecked.Value != _ckNonEligibles.Checked)
            {
                _nonEligiblesChecked = _ckNonEligibles.Checked;
                refresh = true;
            }

            // si rafraichissement nécessaire, on recalcule tout
            if (refresh)
            {
                // The report object receives the mode before the lists are filtered and the totals
                // are read from it.
                _rapport.RealiseUniquement = _realiseUniquement;

                // The grid for the current mode is shown and the other is hidden and emptied. The
                // argument order decides which grid is which.
                if (_affichageMensuel)
                    _remplitGrilles(_grilleRapportMensuel, _pnGrilleRapportMensuel, _grilleRapportCumule, _pnGrilleRapportCumule);
                else
                    _remplitGrilles(_grilleRapportCumule, _pnGrilleRapportCumule, _grilleRapportMensuel, _pnGrilleRapportMensuel);
            }
        }

        /// <summary>
        /// Actualisation de l'affichage dduq grille suite ) basculement réalisé/simulation.
        /// </summary>
        private void _actualiseGrille()
        {
            // A forced refill of the current mode, used when the data must be reloaded even though
            // no flag or checkbox has changed.
            _remplitGrille(_realiseUniquement, true);
        }

        /// <summary>
        /// Basculement du type de rapport affiché.
        /// </summary>
        /// <param name="realiseUniquement">Réalisé uniquement (on a mis un filtre sur l'état des bulletins).</param>
        private void _swichTypeRapportGrille(bool realiseUniquement)
        {
            // Unforced. A refill happens only if the mode really changes or another trigger in
            // _remplitGrille applies.
            _remplitGrille(realiseUniquement, false);
        }

        /// <summary>
        /// Switch des deux panels.
        /// </summary>
        private void _switchContenuGrille()
        {
            // Unforced with the same mode. After _affichageMensuel flips, the newly selected grid
            // still has the null DataSource it was left with when hidden, so the refill and panel
            // swap happen anyway.
            _remplitGrille(_realiseUniquement, false);
        }

        /// <summary>
        /// Affichage par mois/cumul.
        /// </summary>
        /// <param name="value">Switch.</param>
        private void _switchAffichageMensuel(bool value)
        {
            // Only the flag and the button caption change here. The caption offers the opposite
            // view, and the grids are redrawn only by a later _remplitGrille call.
            _affichageMensuel = value;
            if (_affichageMensuel)
                _btSwitchCumulDetail.Text = "Afficher les montants annuels";
            else
                _btSwitchCumulDetail.Text = "Afficher le détail par mois";
        }

        #endregion

        #region ribbon

        /// <summary>
        /// Affichage du ribbon en fonction de l'onglet sélectionné.
        /// </summary>
        private void _afficheRibbonTab()
        {
            // The same _gpRapportCICE group is placed on both the Réalisé and Simulation tabs.
            // Each tab's groups are therefore rebuilt when it is selected, and only Simulation
            // also gets the employees group.
            if (Ribbon.SelectedTab == _ribbonTabAccueil)
            {
                _ribbonTabAccueil.Groups.Clear();
                _ribbonTabAccueil.Groups.Add(_gpAccueil);
            }
            else if (Ribbon.SelectedTab == _ribbonTabRealise)
            {
                _ribbonTabRealise.Groups.Clear();
                _ribbonTabRealise.Groups.Add(_gpRapportCICE);
                _switchRealise();
            }
            else if (Ribbon.SelectedTab == _ribbonTabSimulation)
            {
                _ribbonTabSimulation.Groups.Clear();
                _ribbonTabSimulation.Groups.Add(_gpRapportCICE);
                _ribbonTabSimulation.Groups.Add(_gpSalaries);
                _switchSimulation();
            }
            // The home panel and the reports panel both fill the page, so exactly one is made
            // visible. Both report tabs share the reports panel.
            _pnContenuAccueil.Visible = (Ribbon.SelectedTab == _ribbonTabAccueil);
            _pnContenuRapports.Visible = (Ribbon.SelectedTab == _ribbonTabRealise || Ribbon.SelectedTab == _ribbonTabSimulation);
        }

        /// <summary>
        /// Design du ribbon.
        /// </summary>
        private void _designRibbon()
        {
            // The three tabs are created in code, replacing any existing ones, and the tab change
            // handler is attached so that tab selection drives _afficheRibbonTab.
            SetRibbonTabStripHeight(40, 100);

            _ribbonTabAccueil = new RibbonTab("Accueil");
            _ribbonTabAccueil.Icon = CstIcons.Accueil;
            _ribbonTabRealise = new RibbonTab("Réalisé");
            _ribbonTabSimulation = new RibbonTab("Simulation");

            Ribbon.Tabs.Clear();
            Ribbon.Tabs.Add(_ribbonTabAccueil);
            Ribbon.Tabs.Add(_ribbonTabRealise);
            Ribbon.Tabs.Add(_ribbonTabSimulation);
            Ribbon.SelectedTabChanged += _ribbon_SelectedTabChanged;

            // Both content panels are docked to fill the same area. Their visibility is then
            // switched by _afficheRibbonTab.
            _pnContenuAccueil.Dock = DockStyle.Fill;
            _pnContenuRapports.Dock = DockStyle.Fill;

        }

        #endregion
       
        #region controles

        /// <summary>
        /// Ajout d'une saut de ligne.
        /// </summary>
        /// <param name="container">Conteneur de rattachement.</param>
        private void _addSautLigne(Control container)
        {
            // The spacer is an empty read-only text box 20 pixels high. With Dock Top, each
            // control added later is placed above the ones added earlier in the same container, so
            // callers add blocks in reverse reading order.
            PaieTextBox tb = new PaieTextBox();
            container.Controls.Add(tb);
            tb.CustomStyle = PaieTextBox.PaieStyle.MultilineLabel;
            tb.Dock = DockStyle.Top;
            tb.Height = 20;
        }

        /// <summary>
        /// Ajout d'un texte multiligne.
        /// </summary>
        /// <param name="container">Conteneur de rattachement.</param>
        /// <param name="texte">Texte à afficher.</param>
        /// <param name="decalage">Décalage du texte à droite.</param>
        private void _addTexte(Control container, string texte, bool decalage)
        {
            // The wrapper panel grows and shrinks to fit the text box. Its left padding of 30
            // pixels gives the indent when decalage is true.
            PaiePanelNew panel = new PaiePanelNew();
            container.Controls.Add(panel);
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.Dock = DockStyle.Top;
            panel.Margin = new Padding(0, 0, 0, 0);
            panel.Padding = new Padding(decalage ? 30 : 0, 0, 0, 0);
            panel.BackColor = Color.Transparent;
            // créée à l'envers pour que l'autre soit en dessous ...
            PaieTextBox tb = new PaieTextBox();
            panel.Controls.Add(tb);
            tb.AutoSize = true;
            tb.BackColor = container.BackColor;
            tb.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            tb.CustomStyle = PaieTextBox.PaieStyle.None;
            tb.Dock = DockStyle.Top;
            // Body text is one point smaller than _fontSize, while titles 1 and 3 are one point
            // larger.
            tb.Font = new Font(CstDesign.FontName_PageTexte, _fontSize - 1, FontStyle.Regular);
            tb.Margin = new Padding(0, 0, 0, 0);
            tb.Multiline = true;
            tb.ReadOnly = true;
            tb.Text = texte;
            // The text box height is recalculated from its wrapped text on every paint, so the
            // block follows width changes. _tb_Paint does this.
            tb.Paint += _tb_Paint;
        }

        /// <summary>
        /// Paint pour gestion de l'AutoSize du textbox.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Evt.</param>
        private void _tb_Paint(object sender, PaintEventArgs e)
        {
            // The handler is attached only to text boxes created by _addTexte, so the cast to
            // PaieTextBox matches the sender.
            var tb = sender as PaieTextBox;
            TextFormatFlags flags = TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak;

            // The text is measured at the box's current width with a height of 0, so the height is
            // not limited and follows the word wrapping. Two pixels are then subtracted. For
            // example, a measured 34 gives a height of 32.
            var sz = TextRenderer.MeasureText(e.Graphics, tb.Text, tb.Font, new Size(tb.Width, 0), flags);
            tb.Height = sz.Height - 2;
        }

        /// <summary>
        /// Ajout d'un titre 1.
        /// </summary>
        /// <param name="container">Conteneur de rattachement.</param>
        /// <param name="titre">Titre.</param>
        private void _addTitre1(Control container, string titre)
        {
            PaiePanelNew panel = new PaiePanelNew();
            container.Controls.Add(panel);
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.Dock = DockStyle.Top;
            panel.Margin = new Padding(0, 0, 0, 0);
            // Title 1 has no indent option and a 5-pixel bottom gap. Its background is taken from
            // the home panel, not from the container.
            panel.Padding = new Padding(0, 0, 0, 5);
            panel.BackColor = Color.Transparent;
            PaieTextBox tb = new PaieTextBox();
            panel.Controls.Add(tb);
            tb.AutoSize = true;
            tb.BackColor = _pnContenuAccueil.BackColor;
            tb.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            tb.CustomStyle = PaieTextBox.PaieStyle.None;
            tb.Dock = DockStyle.Top;
            tb.Font = new Font(CstDesign.FontName_PageTexte, _fontSize + 1, FontStyle.Regular);
            // The title colour depends on PaieSettings.Marque: one enum value gets the fixed
            // RGB(0, 153, 216) and every other value gets a colour from CstColors.
            tb.ForeColor = PaieSettings.Marque == AlteTra.Orchestra.Model.Administration.TypeMarque.DLS ? Color.FromArgb(0, 153, 216) : CstColors.Sage_Green;
            tb.Margin = new Padding(0, 0, 0, 0);
            tb.Multiline = true;
            tb.ReadOnly = true;
            tb.Text = titre;
        }

        /// <summary>
        /// Ajout d'un titre 2.
        /// </summary>
        /// <param name="container">Conteneur de rattachement.</param>
        /// <param name="titre">Titre.</param>
        /// <param name="decalage">Décalage du texte à droite.</param>
        private void _addTitre2(Control container, string titre, bool decalage)
        {
            PaiePanelNew panel = new PaiePanelNew();
            container.Controls.Add(panel);
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.Dock = DockStyle.Top;
            panel.Margin = new Padding(0, 0, 0, 0);
            // Title 2 is like title 1, but at the base _fontSize, with an optional 30-pixel
            // indent, no bottom gap, and the container's background.
            panel.Padding = new Padding(decalage ? 30 : 0, 0, 0, 0);
            panel.BackColor = Color.Transparent;
            PaieTextBox tb = new PaieTextBox();
            panel.Controls.Add(tb);
            tb.AutoSize = true;
            tb.BackColor = container.BackColor;
            tb.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            tb.CustomStyle = PaieTextBox.PaieStyle.None;
            tb.Dock = DockStyle.Top;
            tb.Font = new Font(CstDesign.FontName_PageTexte, _fontSize, FontStyle.Regular);
            tb.ForeColor = PaieSettings.Marque == AlteTra.Orchestra.Model.Administration.TypeMarque.DLS ? Color.FromArgb(0, 153, 216) : CstColors.Sage_Green;
            tb.Margin = new Padding(0, 0, 0, 0);
            tb.Multiline = true;
            tb.ReadOnly = true;
            tb.Text = titre;
        }

        /// <summary>
        /// Ajout d'un titre 3.
        /// </summary>
        /// <param name="container">Conteneur de rattachement.</param>
        /// <param name="titre">Titre.</param>
        /// <param name="decalage">Décalage du texte à droite.</param>
        private void _addTitre3(Control container, string titre, bool decalage)
        {
            PaiePanelNew panel = new PaiePanelNew();
            container.Controls.Add(panel);
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.Dock = DockStyle.Top;
            panel.Margin = new Padding(0, 0, 0, 0);
            // Title 3 leaves a 20-pixel gap below itself and uses the standard label colour
            // instead of the brand colour.
            panel.Padding = new Padding(decalage ? 30 : 0, 0, 0, 20);
            panel.BackColor = Color.Transparent;
            PaieTextBox tb = new PaieTextBox();
            panel.Controls.Add(tb);
            tb.AutoSize = true;
            tb.BackColor = container.BackColor;
            tb.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            tb.CustomStyle = PaieTextBox.PaieStyle.None;
            tb.Dock = DockStyle.Top;
            tb.Font = new Font(CstDesign.FontName_PageTexte, _fontSize + 1, FontStyle.Regular);
            tb.ForeColor = CstColors.ForeColor_Label;
            tb.Margin = new Padding(0, 0, 0, 0);
            tb.Multiline = true;
            tb.ReadOnly = true;
            tb.Text = titre;
        }

        /// <summary>
        /// Ajout d'un lien 1.
        /// </summary>
        /// <param name="container">Conteneur de rattachement.</param>
        /// <param name="titre">Titre.</param>
        /// <param name="action">Action associée au lien.</param>
        private void _addLink1(Control container, string titre, _linkActions action)
        {            
            PaiePanelNew panelLien = new PaiePanelNew();
            container.Controls.Add(panelLien);
            // The outer panel has a fixed height of 35. Its right padding of 90 narrows the
            // clickable box inside it, and the bottom padding of 3 leaves room for the shadow.
            panelLien.Height = 35;
            panelLien.BackColor = Color.Transparent;
            panelLien.Dock = DockStyle.Top;
            panelLien.Margin = new Padding(0, 0, 0, 0);
            panelLien.Padding = new Padding(5, 0, 90, 3);
            PaiePanelNew panel = new PaiePanelNew();
            panelLien.Controls.Add(panel);
            panel.Margin = new Padding(0, 0, 0, 0);
            panel.Padding = new Padding(0, 0, 0, 0);
            panel.BackColor = Color.Transparent;
            // The inner panel fills the outer one and draws the rounded, shadowed gradient box.
            panel.Dock = DockStyle.Fill;
            panel.ShadowSize = 2;
            panel.BorderColor = CstColors.BordureZonesConteneur;
            panel.GradientEndColor = Color.FromArgb(235, 235, 235);
            panel.GradientStartColor = _pnContenuAccueil.BackColor;
            panel.RoundCorner = 10;
            // The panel and its label both take the action's name, so the action can be recovered
            // from the Name of whichever control raised the click.
            panel.Name = action.ToString();

            PaieLabelNew lb = new PaieLabelNew();
            panel.Controls.Add(lb);
            // The hover colour is the same for both arguments and is chosen by CstDesign.StyleDLS.
            // The cursor is kept as an arrow.
            panel.SetHoverMode(CstDesign.StyleDLS ? Color.FromArgb(225, 242, 232) : Color.FromArgb(227, 239, 255), CstDesign.StyleDLS ? Color.FromArgb(225, 242, 232) : Color.FromArgb(227, 239, 255), Cursors.Arrow);
            panel.AssignMouseClickEvent(panel, _bt_Click);
            lb.TextAlign = ContentAlignment.MiddleCenter;
            lb.BackColor = Color.Transparent;
            lb.Dock = DockStyle.Fill;
            // The link text is centred and one point smaller than _fontSize, like body text.
            lb.Font = new Font(CstDesign.FontName_PageTexte, _fontSize - 1, FontStyle.Regular);
            lb.Name = action.ToString();
            lb.Margin = new Padding(0, 0, 0, 0);
            lb.Text = titre;          
        }

        #endregion
    }
}
