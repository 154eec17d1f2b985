/*
 * Modal dialog with OK and Cancel that asks how much of an MSA declaration to reinitialise. The
 * choice depends on which fiche control is active. The constructor hides every scope radio button,
 * then tests the control's current zone and its concrete type. It shows and pre-checks only the
 * scopes that fit that control. The radio buttons are public fields, so code outside the class can
 * read which one is checked.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Model.DeclarationMSA;

namespace AlteTra.Desktop.Forms.MSA.Tools
{
    internal class DTSMSAReinitialiser : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
    {
        private AlteTra.Model.DeclarationMSA.DeclarationDtsMsaBase _declarationElt;

        // via le control on sait quel type de fiche est en surbrillance
        // on affiche ensuite les boutons de choix.     
        private readonly FicheMSA_Etablissement _ficheEtablissement;
        /// <summary>
        /// Each of these fiche fields holds the cast result of the constructor's control, so at
        /// most one of them is non-null.
        /// </summary>
        private readonly FicheMSA_Emetteur _ficheEmetteur;
        private readonly FicheMSA_Salarie _ficheSalarie;

        private DTSMSAReinitialiser()
            : this(null, null)
        {

        }

        /// <summary>
        /// ficheControl is dereferenced right away, so it must not be null.
        /// </summary>
        public DTSMSAReinitialiser(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner, 
                                   MSAFicheControl ficheControl)
            : base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            // The radio buttons are created here, so this must run before the constructor sets
            // their text, visibility or checked state.
            InitializeComponent();

            Title = "Réinitialisation";
            Titre = "";

            _declarationElt = ficheControl.ElementDeclarationEnCours;

            // sauf on est sur les fiches telles que étab - emetteur - salarie on affiche que la zone en cours.
            // pour les autres fiches autres fonctions. 
            RbZoneEnCours.Visible = false;
            RbTouteDéclaration.Visible = false;
            RbEtablissementEnCours.Visible = false;
            RbSalarieEnCours.Visible = false;
            RbEltSalarieEnCours.Visible = false;

            // on definit le mode radio par défaut            
            if (ficheControl.CurrentZone != null)
            {
                // The zone option is offered only when the current zone is an MSA_Edit. Once it is
                // checked, it stays the default, because each later branch checks its own button
                // only if RbZoneEnCours is unchecked.
                MSA_Edit _edit = ficheControl.CurrentZone as MSA_Edit;
                if (_edit != null)
                {
                    RbZoneEnCours.Text = String.Format("La zone de saisie en cours \"{0}\"", _edit.LibelleZone);
                    RbZoneEnCours.Checked = true;
                    RbZoneEnCours.Visible = true;
                }
            }

            // The emitter fiche offers only the whole declaration, plus the zone if one was found,
            // and then returns early.
            _ficheEmetteur = ficheControl as FicheMSA_Emetteur;
            if (_ficheEmetteur != null)
            {
                if (!RbZoneEnCours.Checked)
                    RbTouteDéclaration.Checked = true;
                RbTouteDéclaration.Visible = true;

                return;
            }

            #region FicheMSA_Etablissement


            _ficheEtablissement = ficheControl as FicheMSA_Etablissement;
            if (_ficheEtablissement != null)
            {
                // The establishment label uses ficheControl.Libelle, while the employee label
                // below uses _ficheSalarie.Libelle.
                RbEtablissementEnCours.Text = String.Format("L'établissement \"{0}\"", ficheControl.Libelle);
                if (!RbZoneEnCours.Checked)
                    RbEtablissementEnCours.Checked = true;
                RbTouteDéclaration.Visible = true;
                RbEtablissementEnCours.Visible = true;
                return;
            }
            else
                RbEtablissementEnCours.Visible = false;

            #endregion

            // The employee fiche adds the employee level to the declaration and establishment
            // levels.
            _ficheSalarie = ficheControl as FicheMSA_Salarie;
            if (_ficheSalarie != null)
            {
                RbSalarieEnCours.Text = String.Format("Le salarié \"{0}\"", _ficheSalarie.Libelle);
                if (!RbZoneEnCours.Checked)
                    RbSalarieEnCours.Checked = true;
                RbTouteDéclaration.Visible = true;
                RbEtablissementEnCours.Visible = true;
                RbSalarieEnCours.Visible = true;

                return;
            }

            #region FicheMSA_ListeElt_Salaries

            //cas liste elt salaries est pur il n'y a pas de comparaison de type possible dans DtsMSAElementSalaries
            // donc du comparaison de presentationType.
            if (!RbZoneEnCours.Checked)
                RbEltSalarieEnCours.Checked = true;
            RbTouteDéclaration.Visible = true;
            RbEtablissementEnCours.Visible = true;
            RbSalarieEnCours.Visible = true;
            RbEltSalarieEnCours.Visible = true;
                
            #endregion
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>        
        protected override void Dispose(bool disposing)
        {
            // components is null when no designer container was assigned, so the check avoids a
            // null dereference.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnChoix = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.RbTouteDéclaration = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.RbEtablissementEnCours = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.RbSalarieEnCours = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.RbEltSalarieEnCours = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.RbZoneEnCours = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._lbChoix = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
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
            this.PnFicheContainer.Size = new System.Drawing.Size(649, 230);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(669, 230);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 230);
            this.PnActions.Size = new System.Drawing.Size(669, 50);
            // 
            // _pnChoix
            // 
            this._pnChoix.Controls.Add(this.RbTouteDéclaration);
            this._pnChoix.Controls.Add(this.RbEtablissementEnCours);
            this._pnChoix.Controls.Add(this.RbSalarieEnCours);
            this._pnChoix.Controls.Add(this.RbEltSalarieEnCours);
            this._pnChoix.Controls.Add(this.RbZoneEnCours);
            this._pnChoix.Controls.Add(this._lbChoix);
            this._pnChoix.Dock = System.Windows.Forms.DockStyle.Fill;            
            this._pnChoix.Location = new System.Drawing.Point(1, 1);
            this._pnChoix.Name = "_pnChoix";
            this._pnChoix.Padding = new System.Windows.Forms.Padding(10);
            this._pnChoix.Size = new System.Drawing.Size(646, 227);
            this._pnChoix.TabIndex = 0;            
            // 
            // RbTouteDéclaration
            // 
            this.RbTouteDéclaration.AutoSize = true;
            this.RbTouteDéclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbTouteDéclaration.Font = new System.Drawing.Font("Tahoma", 9.00000F);
            this.RbTouteDéclaration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.RbTouteDéclaration.Location = new System.Drawing.Point(10, 152);
            this.RbTouteDéclaration.Name = "RbTouteDéclaration";
            this.RbTouteDéclaration.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.RbTouteDéclaration.Size = new System.Drawing.Size(626, 18);
            this.RbTouteDéclaration.TabIndex = 8;
            this.RbTouteDéclaration.TabStop = true;
            this.RbTouteDéclaration.Text = "Toute la déclaration";
            this.RbTouteDéclaration.UseVisualStyleBackColor = true;
            // 
            // RbEtablissementEnCours
            // 
            this.RbEtablissementEnCours.AutoSize = true;
            this.RbEtablissementEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbEtablissementEnCours.Font = new System.Drawing.Font("Tahoma", 9.00000F);
            this.RbEtablissementEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.RbEtablissementEnCours.Location = new System.Drawing.Point(10, 134);
            this.RbEtablissementEnCours.Name = "RbEtablissementEnCours";
            this.RbEtablissementEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.RbEtablissementEnCours.Size = new System.Drawing.Size(626, 18);
            this.RbEtablissementEnCours.TabIndex = 6;
            this.RbEtablissementEnCours.TabStop = true;
            this.RbEtablissementEnCours.Text = "Etablissement en cours";
            this.RbEtablissementEnCours.UseVisualStyleBackColor = true;
            // 
            // RbSalarieEnCours
            // 
            this.RbSalarieEnCours.AutoSize = true;
            this.RbSalarieEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbSalarieEnCours.Font = new System.Drawing.Font("Tahoma", 9.00000F);
            this.RbSalarieEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.RbSalarieEnCours.Location = new System.Drawing.Point(10, 116);
            this.RbSalarieEnCours.Name = "RbSalarieEnCours";
            this.RbSalarieEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.RbSalarieEnCours.Size = new System.Drawing.Size(626, 18);
            this.RbSalarieEnCours.TabIndex = 3;
            this.RbSalarieEnCours.TabStop = true;
            this.RbSalarieEnCours.Text = "Salarié en cours";
            this.RbSalarieEnCours.UseVisualStyleBackColor = true;
            // 
            // RbEltSalarieEnCours
            // 
            this.RbEltSalarieEnCours.AutoSize = true;
            this.RbEltSalarieEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbEltSalarieEnCours.Font = new System.Drawing.Font("Tahoma", 9.00000F);
            this.RbEltSalarieEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.RbEltSalarieEnCours.Location = new System.Drawing.Point(10, 98);
            this.RbEltSalarieEnCours.Name = "RbEltSalarieEnCours";
            this.RbEltSalarieEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.RbEltSalarieEnCours.Size = new System.Drawing.Size(626, 18);
            this.RbEltSalarieEnCours.TabIndex = 12;
            this.RbEltSalarieEnCours.TabStop = true;
            this.RbEltSalarieEnCours.Text = "Changement de situation ou rémunération en cours";
            this.RbEltSalarieEnCours.UseVisualStyleBackColor = true;
            // 
            // RbZoneEnCours
            // 
            this.RbZoneEnCours.AutoSize = true;
            this.RbZoneEnCours.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbZoneEnCours.Font = new System.Drawing.Font("Tahoma", 9.00000F);
            this.RbZoneEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.RbZoneEnCours.Location = new System.Drawing.Point(10, 80);
            this.RbZoneEnCours.Name = "RbZoneEnCours";
            this.RbZoneEnCours.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.RbZoneEnCours.Size = new System.Drawing.Size(626, 18);
            this.RbZoneEnCours.TabIndex = 0;
            this.RbZoneEnCours.TabStop = true;
            this.RbZoneEnCours.Text = "Zone en cours";
            // 
            // _lbChoix
            // 
            this._lbChoix.AutoEllipsis = true;
            this._lbChoix.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbChoix.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbChoix.Font = new System.Drawing.Font("Tahoma", 9.00000F);
            this._lbChoix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbChoix.Location = new System.Drawing.Point(10, 10);
            this._lbChoix.Name = "_lbChoix";
            this._lbChoix.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this._lbChoix.Size = new System.Drawing.Size(626, 70);
            this._lbChoix.TabIndex = 4;
            this._lbChoix.Text = "Les zones qui ont été modifiées reprendront les valeurs fournies par le logiciel" +
                " de paie.\r\n\r\nVoulez-vous réinitialiser :";            
            // 
            // DTSMSAReinitialiser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 340);
            this.Name = "DTSMSAReinitialiser";
            this.Text = "DADSUReinitialiser";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnChoix.ResumeLayout(false);
            this._pnChoix.PerformLayout();
            this.ResumeLayout(false);
        }        

        #endregion

        private System.ComponentModel.IContainer components;

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnChoix;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbChoix;

        /// <summary>
        /// Each radio button is a public field so that its Checked state can be read from outside
        /// the class.
        /// </summary>
        public AlteTra.Desktop.Forms.Tools.PaieRadioButton RbZoneEnCours;
        public AlteTra.Desktop.Forms.Tools.PaieRadioButton RbTouteDéclaration;
        public AlteTra.Desktop.Forms.Tools.PaieRadioButton RbEtablissementEnCours;
        public AlteTra.Desktop.Forms.Tools.PaieRadioButton RbSalarieEnCours;
        public AlteTra.Desktop.Forms.Tools.PaieRadioButton RbEltSalarieEnCours;
    }
}
