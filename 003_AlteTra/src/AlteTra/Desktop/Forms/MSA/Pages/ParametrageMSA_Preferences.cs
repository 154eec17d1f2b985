/*
 * Preferences page of the MSA settings, with three check boxes bound to a single
 * SocieteBindingObject. The PE41 SIRET box is usable only in LUCEA mode: whenever the LUCEA box
 * changes or finishes binding, or the PE41 box finishes loading, _initControls enables PE41 from
 * the LUCEA state and clears it when LUCEA is off.
 */
using AlteTra.Desktop.Forms.Tools.Templates;
using System;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
    internal partial class ParametrageMSA_Preferences : PaieMultiPage_Page
    {
        #region Constructeurs

        public ParametrageMSA_Preferences()
        {
            InitializeComponent();
        }
        #endregion
        #region Propriétés
        public override string Titre
        {
            get
            {
                return "Préférences";
            }
        }
        #endregion Propriétés
        #region Méthodes publiques
        public override void LoadDataSources()
        {
            this.FindForm();
            // Loads the single company record into the binding source that the check boxes read
            // from.
            _bindingSourcePagePreference.SelectSingleton();
            _ckMSAModeLUCEA.BindingComplete += new EventHandler(_ckMSAModeLUCEA_BindingComplete);
            _ckAvecSIRET_PE41.AfterLoad += new EventHandler(_ckAvecSIRET_PE41_AfterLoad);
        }


        private void _ckMSAModeLUCEA_BindingComplete(object sender, EventArgs e)
        {
            _initControls(_ckMSAModeLUCEA.Checked);
        }

        private void _ckAvecSIRET_PE41_AfterLoad(object sender, EventArgs e)
        {
            _initControls(_ckMSAModeLUCEA.Checked);
        }

        private void _initControls(bool modeLUCEA)
        {
            //gestion necessaire si l'utilisateur décoche puis fait un annuler
            if (!modeLUCEA)
            {
                this._ckAvecSIRET_PE41.Checked = false;
            }
            // Example: unchecking LUCEA unchecks PE41 and greys it out; checking LUCEA again
            // enables PE41 but leaves it unchecked.
            this._ckAvecSIRET_PE41.Enabled = modeLUCEA;
        }

        /// <summary>
        /// No validation rule applies, so the page always accepts its input.
        /// </summary>
        public override bool SaisieValide()
        {
            return true;
        }

        #endregion

        private void _ckMSAModeLUCEA_CheckedChanged(object sender, EventArgs e)
        {
            _initControls(((AlteTra.Desktop.Forms.Tools.PaieCheckBox)sender).Checked);
        }
    }
}
