/*
 * Shows a list of honoraire-beneficiary records as a DSN form page and decides whether that page
 * appears for a given group of rubrics. Assigning HonorairesBeneficiaire rebinds the inherited
 * BindingSource and refreshes the display through ActualiseInfos(false). EstVisiblePage shows the
 * page for a null rubric. It also shows the page for any rubric whose Numero contains one of four
 * honoraire group codes, except that the exact S89_G00_32 beneficiary group must also be among
 * GroupesPrincipaux. The constructor hides the inherited PnPages panel.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Cahier.DSN;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Desktop.Forms.Tools.Controls;
using System.ComponentModel;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class FicheDSN_BeneficiaireHonoraire : DSNFicheControl
    {
        private List<FDSNHonoraireBeneficiaire> _honorairesBeneficiaire;

        public List<FDSNHonoraireBeneficiaire> HonorairesBeneficiaire
        {
            get { return _honorairesBeneficiaire; }
            set
            {
                _honorairesBeneficiaire = value;
                // The binding source is pointed at the new list object itself, so assigning a new
                // list is what rebinds the display.
                BindingSource.DataSource = _honorairesBeneficiaire;
                ActualiseInfos(false);
            }
        }

        /// <summary>
        /// Détermine si la page est visible pour un groupe
        /// </summary>
        public override bool EstVisiblePage(RubriqueGroupe rubrique)
        {
            // Containment rather than equality is tested here, so any Numero that embeds one of
            // the four group codes passes this first filter.
            if (rubrique != null
                && !rubrique.Numero.Contains(SxxConstantesDSN.Groupe_Beneficiaire_Honoraires_S89_G00_32)
                && !rubrique.Numero.Contains(SxxConstantesDSN.Groupe_Honoraires_S89_G00_33)
                && !rubrique.Numero.Contains(SxxConstantesDSN.Groupe_Honoraires_S89_G00_35)
                && !rubrique.Numero.Contains(SxxConstantesDSN.Groupe_Honoraires_S89_G00_43))
            {
                return false;
            }
            // This test uses exact equality, so only the beneficiary group itself, and not a
            // longer number containing it, must also be a main group.
            if (rubrique != null && rubrique.Numero == SxxConstantesDSN.Groupe_Beneficiaire_Honoraires_S89_G00_32 &&
                !GroupesPrincipaux.Contains(rubrique))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Constructeur par défaut pour le designer fenêtre
        /// </summary>
        private FicheDSN_BeneficiaireHonoraire()
            : this(null, NatureDSN.Normale)
        {
        }

        public FicheDSN_BeneficiaireHonoraire(PaieRibbonPage page, NatureDSN nature)
            : base(page)
        {
            // This runs after base(page), so the inherited PnTools, PanelContenuFiche, PnPages and
            // BindingSource already exist when their layout is overridden.
            InitializeComponent();
            //Retraits des différentes pages qui ne servent plus
            PnPages.Visible = false;
        }
        /// <summary>
        /// Titre
        /// </summary>
        public override string Titre { get { return "Honoraire"; } }

        #region Composants
        /// <summary>
        /// Clean up des resources
        /// </summary>
        /// <param name="disposing">true si les resources doivent être clean</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.BindingSource)).BeginInit();
            this.SuspendLayout();
            //
            // PnTools
            //
            this.PnTools.Location = new System.Drawing.Point(0, 61);
            //
            // PanelContenuFiche
            //
            this.PanelContenuFiche.Location = new System.Drawing.Point(0, 90);
            this.PanelContenuFiche.Size = new System.Drawing.Size(535, 60);
            //
            // PnPages
            //
            this.PnPages.Size = new System.Drawing.Size(535, 32);
            //
            // FicheDSN_BeneficiaireHonoraire
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDSN_BeneficiaireHonoraire";
            ((ISupportInitialize)(this.BindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
