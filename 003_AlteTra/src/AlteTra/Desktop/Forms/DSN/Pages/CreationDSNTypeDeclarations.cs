/*
 * A wizard page that lets the user choose which DSN declarations to create and which version to
 * use, reading and writing every choice in the creation parameters owned by _handler. On load,
 * outside PASRAU, it works out default flags from the user's rights and the data waiting to be
 * declared, then binds the checkboxes to those flags. It also fills the version combo and, for
 * PASRAU, the nature combo. The wizard host then calls IsValid to require at least one type and
 * NextPageName to route to the first chosen type's page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.LienCalculsDSN.CreationDSNParametres;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Page des types de déclarations à affecter pour l'assistant de génération des déclarations DSN
    /// </summary>
    internal class CreationDSNTypeDeclarations : PaieUserControl, IPaieNamedWizardPage
    {
        #region Membres privés

        /// <summary>
        /// Handler des paramètres de création
        /// </summary>
        private readonly CreationDSNParametresHandler _handler;

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CreationDSNTypeDeclarations() : this(null) { }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="handler">Le handler des paramètres de création de DSN</param>
        public CreationDSNTypeDeclarations(CreationDSNParametresHandler handler)
        {
            // Controls must exist before OnLoad binds them; the parameterless constructor passes
            // null here, and every member reading _handler.Parametres expects a handler to have
            // been supplied.
            InitializeComponent();

            _handler = handler;
        }
        #endregion


        #region Surcharge de méthodes

        /// <summary>
        /// Evaluated on each access, not stored, so each read in _checkTypesCreation and OnLoad
        /// makes a new GetTypeDeclarationConfidentialite call.
        /// </summary>
        private AlteTra.Desktop.Main.TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
        {
            get
            {
                return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);
            }
        }

        private AlteTra.Desktop.Main.TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
        {
            get
            {
                return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle);
            }
        }

        /// <summary>
        /// Sets default type flags: the monthly flag equals the monthly right, and each
        /// event-driven flag is true only when the event right is granted and its helper finds
        /// something to create.
        /// </summary>
        private void _checkTypesCreation()
        {
            _handler.Parametres.TypeCreationDSNMensuelle = _confidentialiteDSNMensuelle.Autorise;

            // On vérifie s'il y a quelque chose à générer pour la DSN Evènementielle, on vérifie suivant les paramètres d'exclusion des salariés en fonction de habilitation salarié des utilisateurs
            // et de l'accès aux bulletins de paie à confidentialités des utilisateurs, sinon rien n'est à générer
            if (_confidentialiteDSNEvenementielle.Autorise)
            {
                // The filter flag and the EstSalarieAutorise predicate are passed through so that
                // only employees this user may see count toward the result.
                _handler.Parametres.TypeCreationDSNArretTravail = DSNListeHelper.ListeVuesSalarieArretTravailDSN.ExistArretsTravailEtReprisesPourCreationSignalement(CurrentPaieMainManager, _confidentialiteDSNEvenementielle.FiltreSalariesActive, _confidentialiteDSNEvenementielle.EstSalarieAutorise, false, true, true);
                _handler.Parametres.TypeCreationDSNFinContrat = DSNListeHelper.ListeVuesContratTravail.ExistFinsContratPourCreationSignalement(CurrentPaieMainManager, _confidentialiteDSNEvenementielle.FiltreSalariesActive, _confidentialiteDSNEvenementielle.EstSalarieAutorise, false);
                _handler.Parametres.TypeCreationDSNAmorcageDonnees = DSNListeHelper.ListeVuesAmorcageDonneesDSN.ExistAmorcageDonneesVariablesPourCreationSignalement(CurrentPaieMainManager, _confidentialiteDSNEvenementielle.FiltreSalariesActive, _confidentialiteDSNEvenementielle.EstSalarieAutorise, false, true);
            }
            else
            {
                // Set explicitly to false so that values left in Parametres from earlier cannot
                // survive when the user lacks the right.
                _handler.Parametres.TypeCreationDSNArretTravail = false;
                _handler.Parametres.TypeCreationDSNFinContrat = false;
                _handler.Parametres.TypeCreationDSNAmorcageDonnees = false;
            }
        }

        /// <summary>
        /// Méthode déclenchée au chargement
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Sélection du type de création s'il n'en existe pas, also in the Normale wizard (all types), which the
            // window's « Nouvelle déclaration » opens with the monthly nature, whose value Normale shares
            if ((_handler.Parametres.Nature == 0 || _handler.Parametres.Nature == NatureDSN.Normale) && !_handler.Parametres.EstPASRAU)
            {
                // Must run before the bindings below, so the checkboxes start from the computed
                // flags rather than from whatever Parametres held.
                _checkTypesCreation();

                // Binding
                _ckMensuelle.DataBindings.Add(new Binding("Checked", _handler.Parametres, "TypeCreationDSNMensuelle", true));
                // Two-way bindings: a box the user ticks or clears is written back to Parametres
                // (default update mode, on validation), which NextPageName and IsValid then read.
                _ckArretTravail.DataBindings.Add(new Binding("Checked", _handler.Parametres, "TypeCreationDSNArretTravail", true));
                _ckFinContrat.DataBindings.Add(new Binding("Checked", _handler.Parametres, "TypeCreationDSNFinContrat", true));
                _ckAmorcageDonnees.DataBindings.Add(new Binding("Checked", _handler.Parametres, "TypeCreationDSNAmorcageDonnees", true));

                // Interdiction si confidentialité sur les cases
                _ckMensuelle.Enabled = _confidentialiteDSNMensuelle.Autorise;
                // A disabled box still shows its bound value; because _checkTypesCreation set
                // unauthorized flags to false, those boxes appear unchecked.
                _ckArretTravail.Enabled = _confidentialiteDSNEvenementielle.Autorise;
                _ckFinContrat.Enabled = _confidentialiteDSNEvenementielle.Autorise;
                _ckAmorcageDonnees.Enabled = _confidentialiteDSNEvenementielle.Autorise;
                // Only visibility changes here, while the bound flag keeps the value computed
                // above; the box shows only when the brand is not EdiPaieSaasu and the DSN version
                // is at least P18V01.
                _ckAmorcageDonnees.Visible = PaieSettings.Marque != TypeMarque.EdiPaieSaasu && _handler.Parametres.VersionDsnCahier >= VersionDSN_Cahier.P18V01;
            }
            else
            {
                // Masquage des cases à cocher
                _pnDeclaration.Visible = false;
            }

            // Remplir le combobox de la version quel que soit la confidentialité sur les types de déclarations, si l'utilisateur peut le visualiser
            _initialiseComboVersion();

            // Remplir le combobox de la nature de PASRAU
            _initialiseComboNaturePASRAU(_handler.Parametres.VersionPasrau);
        }

        /// <summary>
        /// Méthode d'initialisation du combobox contenant les natures des PASRAU
        /// </summary>
        private void _initialiseComboNaturePASRAU(VersionPASRAU versionPASRAU)
        {

            // The nature choice applies only to PASRAU from P20V01 on; for any lower version, or
            // outside PASRAU, the combo and its label are hidden.
            if (_handler.Parametres.EstPASRAU && versionPASRAU >= VersionPASRAU.P20V01)
            {
                // The combo gets items from Load first; only when that yields none is it filled
                // from the technical specification below, together with its binding.
                _cbNaturePASRAU.Load();

                if (_cbNaturePASRAU.Items?.Count == 0)
                {
                    // The specification is always built for DSN version P18V01, whatever
                    // versionPASRAU is, then its XML files are read before the table lookup.
                    var cahier = new AlteTra.CalculsDADSU.VueCahierTechnique.DSN.DSNCahierTechnique(CalculsDADSU.Main.DSN.VersionDSN_Cahier.P18V01, true);
                    if (cahier != null)
                    {
                        cahier.LectureXMLs();
                        var table = cahier.GetTableByNumero("S20.G00.05.001");
                        if (table != null)
                        {
                            // Added before the items, so the selected nature is written to
                            // NaturePASRAU; if the table is not found, the combo stays empty and
                            // unbound.
                            _cbNaturePASRAU.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", _handler.Parametres, "NaturePASRAU"));
                            // Parcourir le fichier du cahier technique pour récupérer la nature du PASRAU
                            foreach (var val in table.Valeurs)
                            {
                                // Code "11" maps to NaturePASRAU.PASRAUMensuelle. Every other code in
                                // the table maps to NaturePASRAU.PASRAUTransitoire, so several entries can
                                // share one value.
                                _cbNaturePASRAU.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(val.Code + "-" + val.Libelle, val.Code == "11" ? NaturePASRAU.PASRAUMensuelle : NaturePASRAU.PASRAUTransitoire));
                            }
                        }
                    }
                }

                // Visibilité de l'UIcombo et du libellé
                _cbNaturePASRAU.Visible = true;
                _lbInfosNaturePASRAU.Visible = true;
            }
            else
            {
                // Hiding both keeps a stale nature choice off screen when the user switches back
                // to an older PASRAU version.
                _cbNaturePASRAU.Visible = false;
                _lbInfosNaturePASRAU.Visible = false;
            }
            _cbNaturePASRAU.Refresh();
            _lbInfosNaturePASRAU.Refresh();
        }

        /// <summary>
        /// Méthode d'initialisation du combobox contenant les versions
        /// </summary>
        private void _initialiseComboVersion()
        {
            // When the setting hides the panel, nothing is filled or bound, and Parametres keeps
            // its existing versions.
            _pnVersion.Visible = PaieSettings.DemandeDsnVersion;
            if (_pnVersion.Visible)
            {
                // The item list depends on EstPASRAU, and the bound property below is chosen to
                // match it.
                SaisieDSNHelper.RemplitComboBoxVersionDSN(_cbVersion, _handler.Parametres.EstPASRAU);

                if (_handler.Parametres.EstPASRAU)
                {
                    _cbVersion.DataBindings.Add(new Binding("SelectedValue", _handler.Parametres, "VersionPasrau"));
                    // The text is set to the label of the current value so the combo shows the
                    // parameter's version at once.
                    _cbVersion.Text = PaieUbiquisHelper.GetLabelFromEnum(_handler.Parametres.VersionPasrau);
                }
                else
                {
                    _cbVersion.DataBindings.Add(new Binding("SelectedValue", _handler.Parametres, "VersionDsn"));
                    _cbVersion.Text = PaieUbiquisHelper.GetLabelFromEnum(_handler.Parametres.VersionDsn);
                }
            }
        }

        /// <summary>
        /// Reacts only when the chosen item's Value is a VersionPASRAU; for a DSN version the
        /// pattern fails and nothing happens. For example, choosing a PASRAU version below P20V01
        /// hides the nature combo.
        /// </summary>
        private void _cbVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            VersionPASRAU? docVersionPASRAU = VersionPASRAU.P18V01;
            if (sender is PaieCBEnum combo && (combo.SelectedItem as Janus.Windows.EditControls.UIComboBoxItem)?.Value is VersionPASRAU val)
            {
                docVersionPASRAU = val;
                _initialiseComboNaturePASRAU(docVersionPASRAU.Value);
            }
        }

        /// <summary>
        /// On renvoie le nom de la page courante
        /// </summary>
        public string PageName
        {
            get { return "CreationDSNTypeDeclarations"; }
        }

        /// <summary>
        /// Nom de la prochaine page à venir
        /// </summary>
        public string NextPageName
        {
            get
            {
                // Fixed priority order: monthly, then work stoppage, end of contract, data
                // seeding. With only FinContrat and AmorcageDonnees true, the result is
                // "CreationDSNFinContrat"; with every flag false, it is null.
                if (_handler.Parametres.TypeCreationDSNMensuelle)
                    return "CreationDSNMensuelle";
                else if (_handler.Parametres.TypeCreationDSNArretTravail)
                    return "CreationDSNArretTravail";
                else if (_handler.Parametres.TypeCreationDSNFinContrat)
                    return "CreationDSNFinContrat";
                else if (_handler.Parametres.TypeCreationDSNAmorcageDonnees)
                    return "CreationDSNAmorcageDonnees";
                else
                    return null;
            }
        }

        /// <summary>
        /// Méthode déclenchée lorsque l'on entre dans l'utilisateur control des types de déclarations
        /// </summary>
        /// <param name="forwardDirection">Direction du pointeur : avant ou arrière ?</param>
        public void PageEnter(bool forwardDirection) { }

        /// <summary>
        /// Méthode déclenchée lorsque l'on sort de l'utilisateur control des types de déclarations
        /// </summary>
        /// <param name="forwardDirection">Direction du pointeur : avant ou arrière ?</param>
        public void PageLeave(bool forwardDirection) { }

        /// <summary>
        /// Méthode de réinitialisation de la page
        /// </summary>
        public void DoReset() { }

        /// <summary>
        /// Détermine si l'on peut revenir à la page précédente ou pas
        /// </summary>
        public bool AllowsPrevious()
        {
            // Always false, as this page offers no way back.
            return false;
        }

        /// <summary>
        /// Détermine si la page des types de déclarations peut afficher le bouton OK
        /// </summary>
        public bool AllowsFinish()
        {
            return false;
        }

        /// <summary>
        /// Détermine si la page des types de déclarations peut afficher le bouton Suivant
        /// </summary>
        public bool AllowsNext()
        {
            return true;
        }

        /// <summary>
        /// Détermine si la page des types de déclarations peut afficher le bouton Annuler
        /// </summary>
        public bool AllowsCancel()
        {
            return true;
        }

        /// <summary>
        /// Méthode de validation de la page des types de déclarations
        /// </summary>
        /// <returns>Vrai si les éléments sont valides ; Faux sinon.</returns>
        public bool IsValid()
        {
            // Au moins un type de déclaration doit être sélectionné
            if (_handler.Parametres.TypeCreationDSN == TypeCreationDSNEnum.Aucun)
            {
                // The warning is shown on the parent form and false keeps the wizard on this page
                // while TypeCreationDSN equals Aucun.
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez sélectionner au moins un type de déclaration à générer.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Méthode de nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal; on the finalizer path
            // (disposing false), only the base class runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion



        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckAmorcageDonnees = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._lbInfos = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._ckFinContrat = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckArretTravail = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckMensuelle = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.paiePanelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnVersion = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.paiePanelNew2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbNaturePASRAU = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbInfosNaturePASRAU = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbVersion = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbInfosVersion = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnDeclaration.PnContenu.SuspendLayout();
            this._pnDeclaration.SuspendLayout();
            this._pnSaisiesDeclaration.SuspendLayout();
            this._pnVersion.PnContenu.SuspendLayout();
            this._pnVersion.SuspendLayout();
            this.paiePanelNew2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnDeclaration
            // 
            this._pnDeclaration.Collapsable = false;
            this._pnDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDeclaration.Location = new System.Drawing.Point(0, 15);
            this._pnDeclaration.Name = "_pnDeclaration";
            // 
            // _pnDeclaration.PnContenu
            // 
            this._pnDeclaration.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDeclaration.PnContenu.Name = "Contenu";
            this._pnDeclaration.PnContenu.Size = new System.Drawing.Size(600, 180);
            this._pnDeclaration.Size = new System.Drawing.Size(600, 210);
            this._pnDeclaration.TabIndex = 5;
            this._pnDeclaration.Titre = "Types de déclarations à créer";
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this._ckAmorcageDonnees);
            this._pnSaisiesDeclaration.Controls.Add(this._lbInfos);
            this._pnSaisiesDeclaration.Controls.Add(this._ckFinContrat);
            this._pnSaisiesDeclaration.Controls.Add(this._ckArretTravail);
            this._pnSaisiesDeclaration.Controls.Add(this._ckMensuelle);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(600, 180);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _ckAmorcageDonnees
            // 
            this._ckAmorcageDonnees.AutoSize = true;
            this._ckAmorcageDonnees.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckAmorcageDonnees.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckAmorcageDonnees.Location = new System.Drawing.Point(115, 141);
            this._ckAmorcageDonnees.Name = "_ckAmorcageDonnees";
            this._ckAmorcageDonnees.Size = new System.Drawing.Size(204, 18);
            this._ckAmorcageDonnees.TabIndex = 2;
            this._ckAmorcageDonnees.Text = "Amorçage des données variables";
            this._ckAmorcageDonnees.UseVisualStyleBackColor = true;
            // 
            // _lbInfos
            // 
            this._lbInfos.AutoEllipsis = true;
            this._lbInfos.AutoSize = true;
            this._lbInfos.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfos.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfos.Location = new System.Drawing.Point(19, 24);
            this._lbInfos.Name = "_lbInfos";
            this._lbInfos.Size = new System.Drawing.Size(415, 14);
            this._lbInfos.TabIndex = 1;
            this._lbInfos.Text = "Veuillez sélectionner les types de déclarations que vous souhaitez générer.";
            // 
            // _ckFinContrat
            // 
            this._ckFinContrat.AutoSize = true;
            this._ckFinContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckFinContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckFinContrat.Location = new System.Drawing.Point(115, 117);
            this._ckFinContrat.Name = "_ckFinContrat";
            this._ckFinContrat.Size = new System.Drawing.Size(81, 18);
            this._ckFinContrat.TabIndex = 0;
            this._ckFinContrat.Text = "FCT/FCTU";
            this._ckFinContrat.UseVisualStyleBackColor = true;
            // 
            // _ckArretTravail
            // 
            this._ckArretTravail.AutoSize = true;
            this._ckArretTravail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckArretTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckArretTravail.Location = new System.Drawing.Point(115, 93);
            this._ckArretTravail.Name = "_ckArretTravail";
            this._ckArretTravail.Size = new System.Drawing.Size(151, 18);
            this._ckArretTravail.TabIndex = 0;
            this._ckArretTravail.Text = "Arrêt/Reprise de travail";
            this._ckArretTravail.UseVisualStyleBackColor = true;
            // 
            // _ckMensuelle
            // 
            this._ckMensuelle.AutoSize = true;
            this._ckMensuelle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckMensuelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckMensuelle.Location = new System.Drawing.Point(115, 69);
            this._ckMensuelle.Name = "_ckMensuelle";
            this._ckMensuelle.Size = new System.Drawing.Size(79, 18);
            this._ckMensuelle.TabIndex = 0;
            this._ckMensuelle.Text = "Mensuelle";
            this._ckMensuelle.UseVisualStyleBackColor = true;
            // 
            // paiePanelNew1
            // 
            this.paiePanelNew1.Dock = System.Windows.Forms.DockStyle.Top;
            this.paiePanelNew1.Location = new System.Drawing.Point(0, 0);
            this.paiePanelNew1.Name = "paiePanelNew1";
            this.paiePanelNew1.Size = new System.Drawing.Size(600, 15);
            this.paiePanelNew1.TabIndex = 6;
            // 
            // _pnVersion
            // 
            this._pnVersion.Collapsable = false;
            this._pnVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnVersion.Location = new System.Drawing.Point(0, 225);
            this._pnVersion.Name = "_pnVersion";
            // 
            // _pnVersion.PnContenu
            // 
            this._pnVersion.PnContenu.Controls.Add(this.paiePanelNew2);
            this._pnVersion.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnVersion.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnVersion.PnContenu.Name = "Contenu";
            this._pnVersion.PnContenu.Size = new System.Drawing.Size(600, 104);
            this._pnVersion.Size = new System.Drawing.Size(600, 134);
            this._pnVersion.TabIndex = 7;
            this._pnVersion.Titre = "Version";
            // 
            // paiePanelNew2
            // 
            this.paiePanelNew2.Controls.Add(this._cbNaturePASRAU);
            this.paiePanelNew2.Controls.Add(this._lbInfosNaturePASRAU);
            this.paiePanelNew2.Controls.Add(this._cbVersion);
            this.paiePanelNew2.Controls.Add(this._lbInfosVersion);
            this.paiePanelNew2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paiePanelNew2.Location = new System.Drawing.Point(0, 0);
            this.paiePanelNew2.Name = "paiePanelNew2";
            this.paiePanelNew2.Size = new System.Drawing.Size(600, 104);
            this.paiePanelNew2.TabIndex = 1;
            // 
            // _cbNaturePASRAU
            // 
            this._cbNaturePASRAU.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbNaturePASRAU.EnumDatasource = null;
            this._cbNaturePASRAU.FilterEnumDataSource = null;
            this._cbNaturePASRAU.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbNaturePASRAU.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbNaturePASRAU.Location = new System.Drawing.Point(22, 75);
            this._cbNaturePASRAU.Name = "_cbNaturePASRAU";
            this._cbNaturePASRAU.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbNaturePASRAU.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbNaturePASRAU.SelectInDataSource = true;
            this._cbNaturePASRAU.Size = new System.Drawing.Size(550, 22);
            this._cbNaturePASRAU.TabIndex = 4;
            this._cbNaturePASRAU.Visible = false;
            this._cbNaturePASRAU.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _lbInfosNaturePASRAU
            // 
            this._lbInfosNaturePASRAU.AutoEllipsis = true;
            this._lbInfosNaturePASRAU.AutoSize = true;
            this._lbInfosNaturePASRAU.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfosNaturePASRAU.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfosNaturePASRAU.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfosNaturePASRAU.Location = new System.Drawing.Point(19, 53);
            this._lbInfosNaturePASRAU.Name = "_lbInfosNaturePASRAU";
            this._lbInfosNaturePASRAU.Size = new System.Drawing.Size(262, 14);
            this._lbInfosNaturePASRAU.TabIndex = 3;
            this._lbInfosNaturePASRAU.Text = "Veuillez sélectionner la nature de la déclaration";
            this._lbInfosNaturePASRAU.Visible = false;
            // 
            // _cbVersion
            // 
            this._cbVersion.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbVersion.EnumDatasource = null;
            this._cbVersion.FilterEnumDataSource = null;
            this._cbVersion.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbVersion.Location = new System.Drawing.Point(400, 19);
            this._cbVersion.Name = "_cbVersion";
            this._cbVersion.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbVersion.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbVersion.SelectInDataSource = true;
            this._cbVersion.Size = new System.Drawing.Size(172, 22);
            this._cbVersion.TabIndex = 2;
            this._cbVersion.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._cbVersion.SelectedIndexChanged += new System.EventHandler(this._cbVersion_SelectedIndexChanged);
            // 
            // _lbInfosVersion
            // 
            this._lbInfosVersion.AutoEllipsis = true;
            this._lbInfosVersion.AutoSize = true;
            this._lbInfosVersion.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfosVersion.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfosVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfosVersion.Location = new System.Drawing.Point(19, 24);
            this._lbInfosVersion.Name = "_lbInfosVersion";
            this._lbInfosVersion.Size = new System.Drawing.Size(360, 14);
            this._lbInfosVersion.TabIndex = 1;
            this._lbInfosVersion.Text = "Veuillez sélectionner la norme utilisée pour créer les déclarations.";
            // 
            // CreationDSNTypeDeclarations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnVersion);
            this.Controls.Add(this._pnDeclaration);
            this.Controls.Add(this.paiePanelNew1);
            this.Name = "CreationDSNTypeDeclarations";
            this.Size = new System.Drawing.Size(600, 400);
            this._pnDeclaration.PnContenu.ResumeLayout(false);
            this._pnDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.PerformLayout();
            this._pnVersion.PnContenu.ResumeLayout(false);
            this._pnVersion.ResumeLayout(false);
            this.paiePanelNew2.ResumeLayout(false);
            this.paiePanelNew2.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Hidden as a whole in PASRAU or when the nature is neither 0 nor Normale; its checkboxes
        /// are then never bound.
        /// </summary>
        private PaieCollapsiblePanel _pnDeclaration;
        private PaiePanelNew _pnSaisiesDeclaration;
        /// <summary>
        /// Bound to TypeCreationDSNMensuelle and enabled only with the monthly right.
        /// </summary>
        private PaieCheckBox _ckMensuelle;
        private PaiePanelNew paiePanelNew1;
        /// <summary>
        /// Bound to TypeCreationDSNFinContrat; enabled only with the event-driven right.
        /// </summary>
        private PaieCheckBox _ckFinContrat;
        /// <summary>
        /// Bound to TypeCreationDSNArretTravail; enabled only with the event-driven right.
        /// </summary>
        private PaieCheckBox _ckArretTravail;
        private PaieLabelNew _lbInfos;
        /// <summary>
        /// Visible only when PaieSettings.DemandeDsnVersion is set, independently of the
        /// declaration type checkboxes.
        /// </summary>
        private PaieCollapsiblePanel _pnVersion;
        private PaiePanelNew paiePanelNew2;
        private PaieLabelNew _lbInfosVersion;
        /// <summary>
        /// Bound to VersionPasrau or VersionDsn depending on EstPASRAU; its SelectedIndexChanged
        /// handler refreshes the PASRAU nature combo.
        /// </summary>
        private PaieCBEnum _cbVersion;
        /// <summary>
        /// Bound to TypeCreationDSNAmorcageDonnees; it may be hidden while its flag stays true.
        /// </summary>
        private PaieCheckBox _ckAmorcageDonnees;
        /// <summary>
        /// Starts hidden, as set in InitializeComponent; shown only for PASRAU from P20V01 on.
        /// </summary>
        private PaieCBEnum _cbNaturePASRAU;
        private PaieLabelNew _lbInfosNaturePASRAU;

        #endregion
    }
}
