/*
 * Modal dialog warning that a declaration has control errors. Its OK button, relabelled "Envoyer",
 * stays disabled until the user ticks the checkbox agreeing to send despite the anomalies. The
 * "Rapport" button hands the stored declaration and blocage to the control helper to display the
 * errors.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Model.DeclarationDADSU;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    internal partial class DADSUErreursControle : PaieFicheModale
    {
        #region Constructeurs
        /// <summary>
        /// Passes null for every argument, so no helper, declaration or blocage is stored.
        /// </summary>
        private DADSUErreursControle() : this(null, null, null, null)
        {
        }

        public DADSUErreursControle(PaieForm owner, DADSUCTLHelper dadsuCTLHelper, IDADSU dadsu, Blocage blocage)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();

            _blocage = blocage;
            Title = "Erreurs ...";
            ShowHeader = false;
            _dadsuCTLHelper = dadsuCTLHelper;
            _dadsu = dadsu;
            _ckContinuer.Checked = false;
        }

        /// <summary>
        /// Runs after base.OnLoad, so the disabled state and "Envoyer" label are set after anything
        /// the base class sets during load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Désactivation du bouton OK tant que pas de retour à true pour la check-box _ckContinuer
            BtOK.Enabled = false;
            BtOK.Text = "Envoyer";
        }
        #endregion

        #region Méthodes événements

        private void _ckContinuer_CheckedChanged(object sender, EventArgs e)
        {
            // OK follows the checkbox both ways, so unticking it disables sending again.
            BtOK.Enabled = _ckContinuer.Checked;
        }

        private void _btRapport_Click(object sender, EventArgs e)
        {
            // This dialog is passed as the owner of the error display.
            _dadsuCTLHelper.AfficheErreurs(this, _dadsu, _blocage);
        }
        #endregion Méthodes événements

        #region Variables privées.
        /// <summary>
        /// Helper de contrôle de DADSU
        /// </summary>
        private readonly DADSUCTLHelper _dadsuCTLHelper;

        /// <summary>
        /// Déclaration en cours
        /// </summary>
        private readonly IDADSU _dadsu;

        /// <summary>
        /// Passed unchanged to AfficheErreurs.
        /// </summary>
        private readonly Blocage _blocage;

        #endregion
    }
}
