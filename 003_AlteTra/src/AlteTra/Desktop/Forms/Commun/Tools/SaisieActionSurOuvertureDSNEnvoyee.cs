/*
 * Modal OK/Cancel dialog offering three mutually exclusive actions on a sent declaration: consult
 * it, modify it, or cancel and replace it. The three flags start false and are filled from the
 * radio buttons only in the OK handler, so a caller reading them after any other close sees all
 * three false.
 */
using System;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class SaisieActionSurOuvertureDSNEnvoyee : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
    {
        public bool IsActionConsulter { get; set; }
        public bool IsActionModifier { get; set; }
        public bool IsActionAnnulerRemplacer { get; set; }


        /// <summary>
        /// Chains to the public constructor with a null owner.
        /// </summary>
        private SaisieActionSurOuvertureDSNEnvoyee()
            : this(null)
        {

        }

        public SaisieActionSurOuvertureDSNEnvoyee(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner): base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();
            ShowHeader = false;
            this.Title = "Action sur une Déclaration";
            // Preselecting consult means OK always reports a choice.
            rbConsulterDSN.Checked = true;
            this.IsActionConsulter = false;
            this.IsActionModifier = false;
            this.IsActionAnnulerRemplacer = false;
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // The three buttons sit in the same group box, so exactly one of these flags becomes
            // true.
            this.IsActionConsulter = rbConsulterDSN.Checked;
            this.IsActionModifier = rbModiferDSN.Checked;
            this.IsActionAnnulerRemplacer = rbAnnulerRemplacerDSN.Checked;
        }


    }
}
