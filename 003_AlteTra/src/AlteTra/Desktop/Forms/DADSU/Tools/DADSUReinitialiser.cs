/*
 * Builds the modal OK/Cancel dialog that asks how much of a DADS-U declaration to reset, and turns
 * the answer into the list of rubriques to reset. The constructor reads the given
 * DADSUFicheControl: its current zone, and whether it is an establishment, employee or fees
 * screen. It shows only the radio buttons that fit, pre-checks one, and stores the RubriqueBase
 * groups that each visible option stands for. After the dialog closes, the caller calls
 * RubriquesAReinitialiser to map the checked button to that list; the reset itself is not done
 * here.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using System;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    internal class DADSUReinitialiser : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
	{
        /// <summary>
        /// Each of these three holds the control passed to the constructor cast to one screen type,
        /// or null when it is not that type; RubriquesAReinitialiser reads their collections for
        /// the "all establishments/employees/periods" options.
        /// </summary>
        FicheDADSU_Etablissement _ficheEtablissement;
        FicheDADSU_Salarie _ficheSalarie;
        FicheDADSU_Honoraires _ficheHonoraire;
        /// <summary>
        /// Set once in the constructor from the current screen; a rubrique whose option does not
        /// apply stays null, and the matching radio button is hidden instead.
        /// </summary>
        readonly RubriqueBase _rubriqueZoneEnCours;
        readonly RubriqueBase _rubriqueGroupeEnCours;
        readonly RubriqueBase _rubriqueEtablissementEnCours;
        readonly RubriqueBase _rubriqueEtablissementHonoraireEnCours;
        readonly RubriqueBase _rubriqueSalarieEnCours;
        readonly RubriqueBase _rubriquePeriodeEnCours;
        readonly RubriqueBase _rubriqueEmetteur;

        /// <summary>
        /// Disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PaiePanelNew _pnChoix;
        private PaieLabelNew _lbChoix;
        private PaieRadioButton _rbToutesPeriodesSalarieEnCours;
        private PaieRadioButton _rbPeriodeEnCours;
        private PaieRadioButton _rbZoneEnCours;
        private PaieRadioButton _rbTouteDéclaration;
        private PaieRadioButton _rbTousEtablissements;
        private PaieRadioButton _rbEtablissementEnCours;
        private PaieRadioButton _rbTousSalaries;
        private PaieRadioButton _rbSalarieEnCours;
        private PaieRadioButton _rbTousEtablissementsHonoraire;
        private PaieRadioButton _rbEtablissementHonoraireEnCours;
        private PaieRadioButton _rbGroupeEnCours;

        /// <summary>
        /// Constructeur.
        /// </summary>
        private DADSUReinitialiser() : this(null, null)
        { 
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="owner">Master form</param>
        public DADSUReinitialiser(PaieForm owner, DADSUFicheControl ficheControl)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
		{
            // Must run first: every step below sets Text, Checked or Visible on controls that
            // InitializeComponent creates.
            InitializeComponent();
            Title = "Réinitialisation";
            Titre = "";

            //Si la zone courante n'est pas "lecture seule", on peut choisir de réinitialiser juste la zone courante ou la totalité du groupe courant
            if (ficheControl.CurrentZone != null && !ficheControl.CurrentZone.Rubrique.LectureSeule)
            {
                _rbZoneEnCours.Text = string.Format("La zone de saisie en cours \"{0}\"", ficheControl.CurrentZone.Rubrique.NumeroEtLabel);
                // Checking the zone first gives it priority: each later default is applied only
                // while this button is unchecked.
                _rbZoneEnCours.Checked = true;
                _rubriqueZoneEnCours = ficheControl.CurrentZone.Rubrique;

                // The group option targets the parent of the current zone's rubrique.
                _rbGroupeEnCours.Text = string.Format("Le groupe en cours \"{0}\"", ficheControl.CurrentZone.Rubrique.Parent.NumeroEtLabel);
                _rubriqueGroupeEnCours = ficheControl.CurrentZone.Rubrique.Parent;
            }
            else
            {
                _rbZoneEnCours.Visible = false;
                _rbGroupeEnCours.Visible = false;
            }
                                                
            // The emitter's group stands for the whole declaration when "Toute la déclaration" is
            // chosen.
            _rubriqueEmetteur = ficheControl.DADSUPaieManager.Dadsu.GetEmetteur().Groupe;
                       
            //Si écran Etablissement
            _ficheEtablissement = ficheControl as FicheDADSU_Etablissement;
            if (_ficheEtablissement != null)
            {
                _rbEtablissementEnCours.Text = String.Format("L'établissement \"{0}\"", ficheControl.Titre);
                // If the zone is editable it stays the default; otherwise the current
                // establishment becomes the default.
                if(!_rbZoneEnCours.Checked)
                    _rbEtablissementEnCours.Checked = true;

                _rubriqueEtablissementEnCours = ficheControl.GroupePrincipal;
            }
            else
            {
                _rbEtablissementEnCours.Visible = false;
                _rbTousEtablissements.Visible = false;
            }

            _ficheSalarie = ficheControl as FicheDADSU_Salarie;
            if (_ficheSalarie != null)
            {
                _rbSalarieEnCours.Text = String.Format("Le salarié \"{0}\"", _ficheSalarie.LabelSalarie);
                
                // Activity is tested before inactivity, so if both are set the screen is treated
                // as an activity period; RubriquesAReinitialiser uses the same order.
                if (_ficheSalarie.Activite != null)
                {
                    _rbPeriodeEnCours.Text = String.Format("La période d'activité \"du {0} au {1}\"", _ficheSalarie.Activite.DateDebutAffichee, _ficheSalarie.Activite.DateFinAffichee);
                    _rbToutesPeriodesSalarieEnCours.Text = String.Format("Toutes les périodes d'activité du salarié \"{0}\"", _ficheSalarie.LabelSalarie);

                    if (!_rbZoneEnCours.Checked)
                        _rbPeriodeEnCours.Checked = true;

                    // On a period screen the main group is the period, and the employee is reached
                    // through Salarie.Groupe.
                    _rubriquePeriodeEnCours = ficheControl.GroupePrincipal;
                    _rubriqueSalarieEnCours = _ficheSalarie.Salarie.Groupe;
                }
                else if (_ficheSalarie.Inactivite != null)
                {
                    _rbPeriodeEnCours.Text = String.Format("La période d'inactivité \"du {0} au {1}\"", _ficheSalarie.Inactivite.DateDebutAffichee, _ficheSalarie.Inactivite.DateFinAffichee);
                    _rbToutesPeriodesSalarieEnCours.Text = String.Format("Toutes les périodes d'inactivité du salarié \"{0}\"", _ficheSalarie.LabelSalarie);

                    if (!_rbZoneEnCours.Checked)
                        _rbPeriodeEnCours.Checked = true;

                    _rubriquePeriodeEnCours = ficheControl.GroupePrincipal;
                    _rubriqueSalarieEnCours = _ficheSalarie.Salarie.Groupe;
                }
                else
                {
                    // With no period shown, the employee's main group is the employee itself, and
                    // the period options are hidden.
                    _rbPeriodeEnCours.Visible = false;
                    _rbToutesPeriodesSalarieEnCours.Visible = false;
                    if (!_rbZoneEnCours.Checked)
                        _rbSalarieEnCours.Checked = true;

                    _rubriqueSalarieEnCours = ficheControl.GroupePrincipal;
                }
            }
            else
            {                
                _rbPeriodeEnCours.Visible = false;
                _rbToutesPeriodesSalarieEnCours.Visible = false;
                _rbSalarieEnCours.Visible = false;
                _rbTousSalaries.Visible = false;
            }

            _ficheHonoraire = ficheControl as FicheDADSU_Honoraires;
            if (_ficheHonoraire != null)
            {
                _rbEtablissementHonoraireEnCours.Text = String.Format("L'établissement \"{0}\"", ficheControl.Titre);
                if (!_rbZoneEnCours.Checked)
                    _rbEtablissementHonoraireEnCours.Checked = true;

                _rubriqueEtablissementHonoraireEnCours = ficheControl.GroupePrincipal;
            }
            else
            {
                _rbEtablissementHonoraireEnCours.Visible = false;
                _rbTousEtablissementsHonoraire.Visible = false;
            }

            // Hides the group option in every case, even when its text and rubrique were set
            // above, so it never appears in the dialog.
            _rbGroupeEnCours.Visible = false;
        }

        /// <summary>
        /// Fourni la liste des rubriques devant être réinitialisées par rapport aux choix utilisateur.
        /// </summary>
        public ListeRubriquesBases RubriquesAReinitialiser()
        {
            // The else-if chain reads exactly one checked option; if none is checked, the result
            // is empty.
            ListeRubriquesBases result = new ListeRubriquesBases();

            #region zone
            if (_rbZoneEnCours.Checked)
            {
                result.Add(_rubriqueZoneEnCours);
            }
            #endregion

            #region groupe
            else if (_rbGroupeEnCours.Checked)
            {
                result.Add(_rubriqueGroupeEnCours);
            }
            #endregion

            #region établissement
            else if (_rbEtablissementEnCours.Checked)
            {
                result.Add(_rubriqueEtablissementEnCours);
            }
            else if (_rbTousEtablissements.Checked)
            {
                // Relies on this option being visible only on establishment screens, where
                // _ficheEtablissement is set; each establishment adds its Groupe.
                foreach (var etablissement in _ficheEtablissement.Etablissements)
                {
                    result.Add(etablissement.Groupe);
                }
            }
            #endregion

            #region salarié
            else if (_rbSalarieEnCours.Checked)
            {
                result.Add(_rubriqueSalarieEnCours);
            }
            else if (_rbTousSalaries.Checked)
            {
                // Adds the Groupe of every employee in _ficheSalarie.Salaries, which is set only
                // on employee screens.
                foreach (var salarie in _ficheSalarie.Salaries)
                {
                    result.Add(salarie.Groupe);
                }
            }
            #endregion

            #region période
            else if (_rbPeriodeEnCours.Checked)
            {
                result.Add(_rubriquePeriodeEnCours);
            }
            else if (_rbToutesPeriodesSalarieEnCours.Checked)
            {
                // Uses the same activity-then-inactivity test as the constructor, so the list
                // matches the kind of period named in the option's label; if neither is set, this
                // option was hidden.
                if (_ficheSalarie.Activite != null)
                {
                    foreach (var periode in _ficheSalarie.Activites)
                    {
                        result.Add(periode.Groupe);
                    }
                }
                else if (_ficheSalarie.Inactivite != null)
                {
                    foreach (var periode in _ficheSalarie.Inactivites)
                    {
                        result.Add(periode.Groupe);
                    }
                }
            }
            #endregion

            #region honoraire
            else if (_rbEtablissementHonoraireEnCours.Checked)
            {
                result.Add(_rubriqueEtablissementHonoraireEnCours);
            }
            else if (_rbTousEtablissementsHonoraire.Checked)
            {
                // Each fee-paying establishment of the fees screen adds its Groupe.
                foreach (var versant in _ficheHonoraire.Etablissements)
                {
                    result.Add(versant.Groupe);
                }
            }
            #endregion

            #region Toutes les zones de la déclaration
            else if (_rbTouteDéclaration.Checked)
            {
                // One rubrique, the emitter group, covers the whole declaration.
                result.Add(_rubriqueEmetteur);
            }
            #endregion
            // Rubriques are added in their collection order; nothing is deduplicated.
            return result;
        }

        /// <summary>
        /// Releases the designer's component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: every option is docked to the top of _pnChoix, and they are added in
        /// the reverse of their on-screen order. The Location values show the label at the top,
        /// then zone, group, period, all periods, employee, all employees, establishment, all
        /// establishments, fee establishment, all fee establishments, and whole declaration.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnChoix = new PaiePanelNew();
            this._rbTouteDéclaration = new PaieRadioButton();
            this._rbTousEtablissementsHonoraire = new PaieRadioButton();
            this._rbEtablissementHonoraireEnCours = new PaieRadioButton();
            this._rbTousEtablissements = new PaieRadioButton();
            this._rbEtablissementEnCours = new PaieRadioButton();
            this._rbTousSalaries = new PaieRadioButton();
            this._rbSalarieEnCours = new PaieRadioButton();
            this._rbToutesPeriodesSalarieEnCours = new PaieRadioButton();
            this._rbPeriodeEnCours = new PaieRadioButton();
            this._rbGroupeEnCours = new PaieRadioButton();
            this._rbZoneEnCours = new PaieRadioButton();
            this._lbChoix = new PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this._pnChoix.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnChoix);
            this.PnFicheContainer.Size = new System.Drawing.Size(649, 255);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(669, 255);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 255);
            this.PnActions.Size = new System.Drawing.Size(669, 50);
            // 
            // _pnChoix
            // 
            this._pnChoix.Controls.Add(this._rbTouteDéclaration);
            this._pnChoix.Controls.Add(this._rbTousEtablissementsHonoraire);
            this._pnChoix.Controls.Add(this._rbEtablissementHonoraireEnCours);
            this._pnChoix.Controls.Add(this._rbTousEtablissements);
            this._pnChoix.Controls.Add(this._rbEtablissementEnCours);
            this._pnChoix.Controls.Add(this._rbTousSalaries);
            this._pnChoix.Controls.Add(this._rbSalarieEnCours);
            this._pnChoix.Controls.Add(this._rbToutesPeriodesSalarieEnCours);
            this._pnChoix.Controls.Add(this._rbPeriodeEnCours);
            this._pnChoix.Controls.Add(this._rbGroupeEnCours);
            this._pnChoix.Controls.Add(this._rbZoneEnCours);
            this._pnChoix.Controls.Add(this._lbChoix);
            this._pnChoix.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoix.Location = new System.Drawing.Point(1, 1);
            this._pnChoix.Name = "_pnChoix";
            this._pnChoix.Padding = new System.Windows.Forms.Padding(10);
            this._pnChoix.Size = new System.Drawing.Size(646, 252);
            this._pnChoix.TabIndex = 0;
            // 
            // _rbTouteDéclaration
            // 
            this._rbTouteDéclaration.AutoSize = true;
            this._rbTouteDéclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbTouteDéclaration.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbTouteDéclaration.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbTouteDéclaration.Location = new System.Drawing.Point(10, 260);
            this._rbTouteDéclaration.Name = "_rbTouteDéclaration";
            this._rbTouteDéclaration.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbTouteDéclaration.Size = new System.Drawing.Size(626, 18);
            this._rbTouteDéclaration.TabIndex = 8;
            this._rbTouteDéclaration.TabStop = true;
            this._rbTouteDéclaration.Text = "Toute la déclaration";
            this._rbTouteDéclaration.UseVisualStyleBackColor = true;
            // 
            // _rbTousEtablissementsHonoraire
            // 
            this._rbTousEtablissementsHonoraire.AutoSize = true;
            this._rbTousEtablissementsHonoraire.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbTousEtablissementsHonoraire.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbTousEtablissementsHonoraire.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbTousEtablissementsHonoraire.Location = new System.Drawing.Point(10, 242);
            this._rbTousEtablissementsHonoraire.Name = "_rbTousEtablissementsHonoraire";
            this._rbTousEtablissementsHonoraire.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbTousEtablissementsHonoraire.Size = new System.Drawing.Size(626, 18);
            this._rbTousEtablissementsHonoraire.TabIndex = 10;
            this._rbTousEtablissementsHonoraire.TabStop = true;
            this._rbTousEtablissementsHonoraire.Text = "Tous les établissements";
            this._rbTousEtablissementsHonoraire.UseVisualStyleBackColor = true;
            // 
            // _rbEtablissementHonoraireEnCours
            // 
            this._rbEtablissementHonoraireEnCours.AutoSize = true;
            this._rbEtablissementHonoraireEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbEtablissementHonoraireEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEtablissementHonoraireEnCours.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbEtablissementHonoraireEnCours.Location = new System.Drawing.Point(10, 224);
            this._rbEtablissementHonoraireEnCours.Name = "_rbEtablissementHonoraireEnCours";
            this._rbEtablissementHonoraireEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbEtablissementHonoraireEnCours.Size = new System.Drawing.Size(626, 18);
            this._rbEtablissementHonoraireEnCours.TabIndex = 9;
            this._rbEtablissementHonoraireEnCours.TabStop = true;
            this._rbEtablissementHonoraireEnCours.Text = "Etablissement en cours";
            this._rbEtablissementHonoraireEnCours.UseVisualStyleBackColor = true;
            // 
            // _rbTousEtablissements
            // 
            this._rbTousEtablissements.AutoSize = true;
            this._rbTousEtablissements.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbTousEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbTousEtablissements.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbTousEtablissements.Location = new System.Drawing.Point(10, 206);
            this._rbTousEtablissements.Name = "_rbTousEtablissements";
            this._rbTousEtablissements.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbTousEtablissements.Size = new System.Drawing.Size(626, 18);
            this._rbTousEtablissements.TabIndex = 7;
            this._rbTousEtablissements.TabStop = true;
            this._rbTousEtablissements.Text = "Tous les établissements";
            this._rbTousEtablissements.UseVisualStyleBackColor = true;
            // 
            // _rbEtablissementEnCours
            // 
            this._rbEtablissementEnCours.AutoSize = true;
            this._rbEtablissementEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbEtablissementEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEtablissementEnCours.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbEtablissementEnCours.Location = new System.Drawing.Point(10, 188);
            this._rbEtablissementEnCours.Name = "_rbEtablissementEnCours";
            this._rbEtablissementEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbEtablissementEnCours.Size = new System.Drawing.Size(626, 18);
            this._rbEtablissementEnCours.TabIndex = 6;
            this._rbEtablissementEnCours.TabStop = true;
            this._rbEtablissementEnCours.Text = "Etablissement en cours";
            this._rbEtablissementEnCours.UseVisualStyleBackColor = true;
            // 
            // _rbTousSalaries
            // 
            this._rbTousSalaries.AutoSize = true;
            this._rbTousSalaries.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbTousSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbTousSalaries.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbTousSalaries.Location = new System.Drawing.Point(10, 170);
            this._rbTousSalaries.Name = "_rbTousSalaries";
            this._rbTousSalaries.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbTousSalaries.Size = new System.Drawing.Size(626, 18);
            this._rbTousSalaries.TabIndex = 5;
            this._rbTousSalaries.TabStop = true;
            this._rbTousSalaries.Text = "Tous les salariés";
            this._rbTousSalaries.UseVisualStyleBackColor = true;
            // 
            // _rbSalarieEnCours
            // 
            this._rbSalarieEnCours.AutoSize = true;
            this._rbSalarieEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbSalarieEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbSalarieEnCours.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbSalarieEnCours.Location = new System.Drawing.Point(10, 152);
            this._rbSalarieEnCours.Name = "_rbSalarieEnCours";
            this._rbSalarieEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbSalarieEnCours.Size = new System.Drawing.Size(626, 18);
            this._rbSalarieEnCours.TabIndex = 3;
            this._rbSalarieEnCours.TabStop = true;
            this._rbSalarieEnCours.Text = "Salarié en cours";
            this._rbSalarieEnCours.UseVisualStyleBackColor = true;
            // 
            // _rbToutesPeriodesSalarieEnCours
            // 
            this._rbToutesPeriodesSalarieEnCours.AutoSize = true;
            this._rbToutesPeriodesSalarieEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbToutesPeriodesSalarieEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbToutesPeriodesSalarieEnCours.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbToutesPeriodesSalarieEnCours.Location = new System.Drawing.Point(10, 134);
            this._rbToutesPeriodesSalarieEnCours.Name = "_rbToutesPeriodesSalarieEnCours";
            this._rbToutesPeriodesSalarieEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbToutesPeriodesSalarieEnCours.Size = new System.Drawing.Size(626, 18);
            this._rbToutesPeriodesSalarieEnCours.TabIndex = 2;
            this._rbToutesPeriodesSalarieEnCours.TabStop = true;
            this._rbToutesPeriodesSalarieEnCours.Text = "Toutes les périodes du salarié en cours";
            this._rbToutesPeriodesSalarieEnCours.UseVisualStyleBackColor = true;
            // 
            // _rbPeriodeEnCours
            // 
            this._rbPeriodeEnCours.AutoSize = true;
            this._rbPeriodeEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbPeriodeEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbPeriodeEnCours.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbPeriodeEnCours.Location = new System.Drawing.Point(10, 116);
            this._rbPeriodeEnCours.Name = "_rbPeriodeEnCours";
            this._rbPeriodeEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbPeriodeEnCours.Size = new System.Drawing.Size(626, 18);
            this._rbPeriodeEnCours.TabIndex = 1;
            this._rbPeriodeEnCours.TabStop = true;
            this._rbPeriodeEnCours.Text = "Période en cours";
            this._rbPeriodeEnCours.UseVisualStyleBackColor = true;
            // 
            // _rbGroupeEnCours
            // 
            this._rbGroupeEnCours.AutoSize = true;
            this._rbGroupeEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbGroupeEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbGroupeEnCours.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbGroupeEnCours.Location = new System.Drawing.Point(10, 98);
            this._rbGroupeEnCours.Name = "_rbGroupeEnCours";
            this._rbGroupeEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbGroupeEnCours.Size = new System.Drawing.Size(626, 18);
            this._rbGroupeEnCours.TabIndex = 11;
            this._rbGroupeEnCours.TabStop = true;
            this._rbGroupeEnCours.Text = "Groupe en cours";
            // 
            // _rbZoneEnCours
            // 
            this._rbZoneEnCours.AutoSize = true;
            this._rbZoneEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbZoneEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbZoneEnCours.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._rbZoneEnCours.Location = new System.Drawing.Point(10, 80);
            this._rbZoneEnCours.Name = "_rbZoneEnCours";
            this._rbZoneEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._rbZoneEnCours.Size = new System.Drawing.Size(626, 18);
            this._rbZoneEnCours.TabIndex = 0;
            this._rbZoneEnCours.TabStop = true;
            this._rbZoneEnCours.Text = "Zone en cours";
            // 
            // _lbChoix
            // 
            this._lbChoix.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbChoix.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbChoix.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbChoix.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbChoix.Location = new System.Drawing.Point(10, 10);
            this._lbChoix.Name = "_lbChoix";
            this._lbChoix.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this._lbChoix.Size = new System.Drawing.Size(626, 70);
            this._lbChoix.TabIndex = 4;
            this._lbChoix.Text = "Les zones qui ont été modifiées reprendront les valeurs fournies par le logiciel de paie.\r\n\r\nVoulez-vous réinitialiser :";
            // 
            // DADSUReinitialiser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 365);
            this.Name = "DADSUReinitialiser";
            this.Text = "DADSUReinitialiser";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this._pnChoix.ResumeLayout(false);
            this._pnChoix.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
