using System;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Description résumée de ListeParametragesCalculDSIJ.
    /// </summary>
    internal class ListeParametragesCalculDSIJ
        : ListeParametragesCalculDonnee
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Parameterless constructor for the Windows Forms designer; it passes a null owner to the
        /// real constructor.
        /// </summary>
        private ListeParametragesCalculDSIJ()
            : this(null)
        {
        }

        /// <summary>
        /// The binding type handed to the base decides which rows the list shows; it must stay
        /// CalculDSIJBindingObject for this page to list DSIJ calculation settings.
        /// </summary>
        public ListeParametragesCalculDSIJ(PaieForm owner)
            : base(owner, typeof(CalculDSIJBindingObject))
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
            // Set after InitializeComponent so the page title replaces anything the designer code
            // assigns.
            Titre = "Calculs DSIJ";
        }

        protected override System.Type Ecran
        {
            get
            {
                // Screen type opened from this list to edit one setting; it must name the detail
                // form matching CalculDSIJBindingObject.
                return typeof(AlteTra.Desktop.Forms.DSIJ.Pages.FicheParametrageCalculDSIJ);
            }
        }
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only on an explicit dispose, not
            // during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Forms
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ListeParametragesCalculDADSU";
        }
        #endregion
    }
}
