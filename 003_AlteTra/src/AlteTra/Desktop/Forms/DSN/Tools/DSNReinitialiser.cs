/*
 * Shows a modal OK/Cancel dialog that asks which part of a DSN declaration should take back the
 * values supplied by the payroll software. The choices run from the current entry zone up to the
 * whole declaration. The constructor reads the DSNFicheControl it is given, hides the choices that
 * cannot apply to that sheet, keeps the rubrique behind each visible choice and pre-checks the
 * narrowest one. Once the dialog closes, the caller calls RubriquesAReinitialiser to get the
 * rubriques for the checked button. Only after that call is DoLoadFiche meaningful, because that
 * call is what sets it.
 */
using Janus.Windows.UI.Dock;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Tools;

internal class DSNReinitialiser : PaieFicheModale
{
    /// <summary>
    /// Stays false until RubriquesAReinitialiser runs, which sets it to true for every choice
    /// except the current zone.
    /// </summary>
    public bool DoLoadFiche { get; private set; }

    private readonly FicheDSN_Etablissement _ficheEtablissement;

    private readonly IFicheDSN_Salarie _ficheSalarie;

    private readonly RubriqueBase _rubriqueZoneEnCours;

    private readonly RubriqueBase _rubriqueGroupeEnCours;

    private readonly RubriqueBase _rubriqueEtablissementEnCours;

    private readonly RubriqueBase _rubriqueSalarieEnCours;

    private readonly RubriqueBase _rubriqueSalarieContratTravailEnCours;

    private readonly RubriqueBase _rubriqueEnvoi;

    /// <summary>
    /// True when the current zone is edited as a grid. In that case the group label says "tableau",
    /// the group button is the only one kept visible, and RubriquesAReinitialiser collects every
    /// group sharing the current group's number.
    /// </summary>
    private readonly bool _tableau;

    private System.ComponentModel.IContainer components;

    private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnChoix;

    private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbChoix;

    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbZoneEnCours;

    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbTouteDéclaration;

    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbEtablissementEnCours;

    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbTousSalaries;

    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbSalarieEnCours;

    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbGroupeEnCours;

    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbTousContratsTravail;

    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbContratTravailEnCours;

    private DSNReinitialiser()
        : this(null, null)
    {
    }

    public DSNReinitialiser(PaieForm owner, DSNFicheControl ficheControl)
        : base(PaieFiche.TypeFiche.OKAnnuler, owner)
    {
        InitializeComponent();
        base.Title = "Réinitialisation";
        Titre = "";
        // If there is no current zone, or it is read-only, the zone and group buttons are hidden,
        // so the default choice falls to the establishment or the employee further down.
        if (ficheControl.CurrentZone != null && !ficheControl.CurrentZone.Rubrique.LectureSeule)
        {
            _tableau = ficheControl.CurrentZone.StypeEdit == DADSU_Edit.StyleEdit.Grille;
            _rbZoneEnCours.Text = $"La zone de saisie en cours \"{ficheControl.CurrentZone.Rubrique.NumeroEtLabel}\"";
            _rbZoneEnCours.Checked = true;
            _rubriqueZoneEnCours = ficheControl.CurrentZone.Rubrique;
            // The zone rubrique's Parent is the group, or grid row, that contains it, and it
            // becomes the target of the group choice.
            _rbGroupeEnCours.Text = $"Le {(_tableau ? "tableau" : "groupe")} en cours \"{ficheControl.CurrentZone.Rubrique.Parent.NumeroEtLabel}\"";
            _rubriqueGroupeEnCours = ficheControl.CurrentZone.Rubrique.Parent;
        }
        else
        {
            _rbZoneEnCours.Visible = false;
            _rbGroupeEnCours.Visible = false;
        }
        // The rubrique behind "whole declaration" is captured for every kind of sheet.
        _rubriqueEnvoi = ficheControl.AssistantDsn.DsnPaieManager.Dsn.GetEnvoi().Groupe;
        _ficheEtablissement = ficheControl as FicheDSN_Etablissement;
        if (_ficheEtablissement != null)
        {
            _rbEtablissementEnCours.Text = $"L'établissement \"{ficheControl.Titre}\"";
            // A checked zone choice keeps priority as the default; otherwise the establishment is
            // pre-checked.
            if (!_rbZoneEnCours.Checked)
            {
                _rbEtablissementEnCours.Checked = true;
            }
            _rubriqueEtablissementEnCours = ficheControl.GroupePrincipal;
        }
        else
        {
            _rbEtablissementEnCours.Visible = false;
        }
        _ficheSalarie = ficheControl as IFicheDSN_Salarie;
        if (_ficheSalarie != null)
        {
            _rbSalarieEnCours.Text = $"Le salarié \"{_ficheSalarie.LabelSalarie}\"";
            _rubriqueSalarieEnCours = _ficheSalarie.Salarie.Groupe;
            if (_ficheSalarie.SalarieContratTravail != null)
            {
                _rbContratTravailEnCours.Text = _ficheSalarie.LabelContratTravail;
                _rbTousContratsTravail.Text = $"Les contrats de travail du salarié \"{_ficheSalarie.LabelSalarie}\"";
                _rubriqueSalarieContratTravailEnCours = _ficheSalarie.SalarieContratTravail.Groupe;
            }
            else
            {
                _rbContratTravailEnCours.Visible = false;
                _rbTousContratsTravail.Visible = false;
                // With no current contract, the current employee becomes the default unless the
                // zone is already checked.
                if (!_rbZoneEnCours.Checked)
                {
                    _rbSalarieEnCours.Checked = true;
                }
            }
        }
        else
        {
            _rbSalarieEnCours.Visible = false;
            _rbTousSalaries.Visible = false;
            _rbContratTravailEnCours.Visible = false;
            _rbTousContratsTravail.Visible = false;
        }
        // Runs last and overrides the visibility set above, so an editable zone that is not a grid
        // still hides the group choice.
        _rbGroupeEnCours.Visible = _tableau;
    }

    /// <summary>
    /// Walks the radio buttons in a fixed else-if order and returns the rubriques of the first
    /// checked one. For example, with the zone checked it returns a one-item list and DoLoadFiche
    /// ends false. If no button is checked, the list is empty and DoLoadFiche stays true.
    /// </summary>
    public ListeRubriquesBases RubriquesAReinitialiser()
    {
        DoLoadFiche = true;
        ListeRubriquesBases rubriques = new ListeRubriquesBases();
        if (_rbZoneEnCours.Checked)
        {
            rubriques.Add(_rubriqueZoneEnCours);
            DoLoadFiche = false;
        }
        else if (_rbGroupeEnCours.Checked)
        {
            if (_tableau)
            {
                // Scans the parent's GroupesEnfantsDuplicationOuSauvegarde, then its excluded
                // subgroups. Each group whose Numero equals the current group's is added, so every
                // instance with that number is reset, not only the current one.
                foreach (RubriqueGroupe item in _rubriqueGroupeEnCours.Parent.GroupesEnfantsDuplicationOuSauvegarde)
                {
                    if (_rubriqueGroupeEnCours.Numero == item.Numero)
                    {
                        rubriques.Add(item);
                    }
                }
                foreach (DSNRubriqueGroupePaie sousGroupe in (_rubriqueGroupeEnCours.Parent as DSNRubriqueGroupePaie).GetSousGroupesExclus())
                {
                    if (_rubriqueGroupeEnCours.Numero == sousGroupe.Numero)
                    {
                        rubriques.Add(sousGroupe);
                    }
                }
            }
            else
            {
                rubriques.Add(_rubriqueGroupeEnCours);
            }
        }
        else if (_rbEtablissementEnCours.Checked)
        {
            rubriques.Add(_rubriqueEtablissementEnCours);
        }
        else if (_rbSalarieEnCours.Checked)
        {
            rubriques.Add(_rubriqueSalarieEnCours);
        }
        else if (_rbTousSalaries.Checked)
        {
            // Adds the group of each employee the sheet lists, not only the current one.
            foreach (FDSNSalarie salarie in _ficheSalarie.Salaries)
            {
                rubriques.Add(salarie.Groupe);
            }
        }
        else if (_rbContratTravailEnCours.Checked)
        {
            rubriques.Add(_rubriqueSalarieContratTravailEnCours);
        }
        else if (_rbTousContratsTravail.Checked)
        {
            // Adds only the contracts of the current employee.
            foreach (FDSNContrat contrat in _ficheSalarie.Salarie.Contrats)
            {
                rubriques.Add(contrat.Groupe);
            }
        }
        else if (_rbTouteDéclaration.Checked)
        {
            rubriques.Add(_rubriqueEnvoi);
        }
        return rubriques;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Controls docked Top are laid out in reverse order of addition. That is why the label, added
    /// last, sits at the top and "Toute la déclaration", added first, sits at the bottom.
    /// </summary>
    private void InitializeComponent()
    {
        this._pnChoix = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
        this._rbTouteDéclaration = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
        this._rbEtablissementEnCours = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
        this._rbTousSalaries = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
        this._rbSalarieEnCours = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
        this._rbGroupeEnCours = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
        this._rbZoneEnCours = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
        this._lbChoix = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
        this._rbContratTravailEnCours = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
        this._rbTousContratsTravail = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
        this.PnFicheContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
        this.PnContenu.SuspendLayout();
        this.PnActions.SuspendLayout();
        this._pnChoix.SuspendLayout();
        this.SuspendLayout();
        // 
        // PnFicheContainer
        // 
        this.PnFicheContainer.Controls.Add(this._pnChoix);
        this.PnFicheContainer.Size = new System.Drawing.Size(649, 255);
        // 
        // BtOK
        // 
        this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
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
        this._pnChoix.Controls.Add(this._rbEtablissementEnCours);
        this._pnChoix.Controls.Add(this._rbTousSalaries);
        this._pnChoix.Controls.Add(this._rbSalarieEnCours);
        this._pnChoix.Controls.Add(this._rbTousContratsTravail);
        this._pnChoix.Controls.Add(this._rbContratTravailEnCours);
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
        this._rbTouteDéclaration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
        this._rbTouteDéclaration.Location = new System.Drawing.Point(10, 206);
        this._rbTouteDéclaration.Name = "_rbTouteDéclaration";
        this._rbTouteDéclaration.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
        this._rbTouteDéclaration.Size = new System.Drawing.Size(626, 18);
        this._rbTouteDéclaration.TabIndex = 8;
        this._rbTouteDéclaration.TabStop = true;
        this._rbTouteDéclaration.Text = "Toute la déclaration";
        this._rbTouteDéclaration.UseVisualStyleBackColor = true;
        // 
        // _rbEtablissementEnCours
        // 
        this._rbEtablissementEnCours.AutoSize = true;
        this._rbEtablissementEnCours.Dock = System.Windows.Forms.DockStyle.Top;
        this._rbEtablissementEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
        this._rbEtablissementEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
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
        this._rbTousSalaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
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
        this._rbSalarieEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
        this._rbSalarieEnCours.Location = new System.Drawing.Point(10, 152);
        this._rbSalarieEnCours.Name = "_rbSalarieEnCours";
        this._rbSalarieEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
        this._rbSalarieEnCours.Size = new System.Drawing.Size(626, 18);
        this._rbSalarieEnCours.TabIndex = 3;
        this._rbSalarieEnCours.TabStop = true;
        this._rbSalarieEnCours.Text = "Salarié en cours";
        this._rbSalarieEnCours.UseVisualStyleBackColor = true;
        // 
        // _rbGroupeEnCours
        // 
        this._rbGroupeEnCours.AutoSize = true;
        this._rbGroupeEnCours.Dock = System.Windows.Forms.DockStyle.Top;
        this._rbGroupeEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
        this._rbGroupeEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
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
        this._rbZoneEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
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
        this._lbChoix.AutoEllipsis = true;
        this._lbChoix.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
        this._lbChoix.Dock = System.Windows.Forms.DockStyle.Top;
        this._lbChoix.Font = new System.Drawing.Font("Tahoma", 9F);
        this._lbChoix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
        this._lbChoix.Location = new System.Drawing.Point(10, 10);
        this._lbChoix.Name = "_lbChoix";
        this._lbChoix.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
        this._lbChoix.Size = new System.Drawing.Size(626, 70);
        this._lbChoix.TabIndex = 4;
        this._lbChoix.Text = "Les zones qui ont été modifiées reprendront les valeurs fournies par le logiciel " +
    "de paie.\r\n\r\nVoulez-vous réinitialiser :";
        // 
        // _rbContratTravailEnCours
        // 
        this._rbContratTravailEnCours.AutoSize = true;
        this._rbContratTravailEnCours.Dock = System.Windows.Forms.DockStyle.Top;
        this._rbContratTravailEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
        this._rbContratTravailEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
        this._rbContratTravailEnCours.Location = new System.Drawing.Point(10, 116);
        this._rbContratTravailEnCours.Name = "_rbContratTravailEnCours";
        this._rbContratTravailEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
        this._rbContratTravailEnCours.Size = new System.Drawing.Size(626, 18);
        this._rbContratTravailEnCours.TabIndex = 12;
        this._rbContratTravailEnCours.TabStop = true;
        this._rbContratTravailEnCours.Text = "Contrat de travail en cours";
        this._rbContratTravailEnCours.UseVisualStyleBackColor = true;
        // 
        // _rbTousContratsTravail
        // 
        this._rbTousContratsTravail.AutoSize = true;
        this._rbTousContratsTravail.Dock = System.Windows.Forms.DockStyle.Top;
        this._rbTousContratsTravail.Font = new System.Drawing.Font("Tahoma", 9F);
        this._rbTousContratsTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
        this._rbTousContratsTravail.Location = new System.Drawing.Point(10, 134);
        this._rbTousContratsTravail.Name = "_rbTousContratsTravail";
        this._rbTousContratsTravail.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
        this._rbTousContratsTravail.Size = new System.Drawing.Size(626, 18);
        this._rbTousContratsTravail.TabIndex = 13;
        this._rbTousContratsTravail.TabStop = true;
        this._rbTousContratsTravail.Text = "Tous les contrats de travail du salarié";
        this._rbTousContratsTravail.UseVisualStyleBackColor = true;
        // 
        // DSNReinitialiser
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(669, 365);
        this.Name = "DSNReinitialiser";
        this.Text = "DADSUReinitialiser";
        this.PnFicheContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
        this.PnContenu.ResumeLayout(false);
        this.PnActions.ResumeLayout(false);
        this._pnChoix.ResumeLayout(false);
        this._pnChoix.PerformLayout();
        this.ResumeLayout(false);

    }
}
