/*
 * Asks the user to confirm a reset through a modal OK/Cancel form titled "Réinitialiser".
 * AfficheModale creates the form, shows it as a dialog and disposes it afterwards. It returns true
 * only when the dialog closes with OK. Any other dialog result gives false, as does a form that is
 * already disposed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.CICE.Tools
{
    /// <summary>
    /// Formulaire de confirmation et de saisie de l'exercice.
    /// </summary>
    internal class CICEReinitialisation : PaieFicheModale
    {
        private IContainer components;

        #region Constructeurs

        /// <summary>
        /// Constructeur pour Designer.
        /// </summary>
        private CICEReinitialisation() : this(null)
        {
        }

        private CICEReinitialisation(PaieForm owner) : base(TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();
            Text = @"CICE";
            Titre = @"Réinitialiser";
        }

        #endregion

        #region Fonctions

        public static bool AfficheModale(PaieForm owner)
        {
            using (var frm = new CICEReinitialisation(owner))
            {
                if (frm == null || frm.IsDisposed)
                    return false;
                // Only DialogResult.OK counts as confirmation; every other result is reported to
                // the caller as false.
                return frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "CICEReinitialiser";
        }

        #endregion
    }
}
