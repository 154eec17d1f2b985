/*
 * Detail page for one establishment of the declaration, shown through the BindingSource. Setting
 * Etablissement rebinds the page. LoadFiche then syncs the do-not-send checkbox with the stored
 * flag. The box stays visible only when the flag is already set or another establishment has the
 * same Nic. Ticking the box writes the flag back; inside the wizard, it also marks updates and
 * refreshes the wizard's list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Model.Main;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class FicheDADSU_Etablissement : DADSUFicheControl
    {
        private FEtablissement _etablissement;

        #region Propriétés
        
        public FEtablissement Etablissement
        {
            get { return _etablissement; }
            set
            {
                _etablissement = value;
                // Rebinds the shared BindingSource so bound controls follow the new establishment.
                BindingSource.DataSource = _etablissement;
            }
        }

        public List<FEtablissement> Etablissements
        {
            // Fetched anew from the declaration on each access, not cached.
            get { return DADSUPaieManager.Dadsu.GetAllEtablissements(); }
        }

        #endregion

        #region Constructeur

        public FicheDADSU_Etablissement()
        {
            InitializeComponent();
        }

        #endregion

        #region Gestion de la fiche

        public override string Titre
        {
            get
            {
                if (Etablissement == null)
                {
                    return "Etablissement";
                }
                return Etablissement.RaisonSociale;
            }
        }

        protected override DADSUFicheControl CreateVueChoixRubriques()
        {
            // The new view is given the same establishment instance, not a duplicate.
            return new FicheDADSU_Etablissement {Etablissement = Etablissement};
        }

        /// <summary>
        /// Etablissement must be set before loading; a null one throws at its first use below.
        /// </summary>
        public override void LoadFiche()
        {
            base.LoadFiche();
            _ckNePasEnvoyer.Checked = Etablissement.NePasEnvoyer;
            _ckNePasEnvoyer.Visible = true;
            if (!Etablissement.NePasEnvoyer)
            {
                bool hasDuplicate = false;
                // Linear scan of all establishments. ReferenceEquals skips the page's own instance
                // so it does not count as its own duplicate. For example, two establishments
                // sharing one Nic keep the box visible on both pages.
                foreach (FEtablissement fEtablissement in Etablissements)
                {
                    if (! ReferenceEquals(fEtablissement, Etablissement)
                        && fEtablissement.Nic.CompareNullableProperty(Etablissement.Nic) == 0)
                    {
                        hasDuplicate = true;
                        break;
                    }
                }
                if (!hasDuplicate)
                {
                    _ckNePasEnvoyer.Visible = false;
                }
            }
        }

        private void _ckNePasEnvoyer_CheckedChanged(object sender, System.EventArgs e)
        {
            // Setting Checked from LoadFiche to the stored value passes this test unchanged, so
            // merely loading a page never flags updates.
            if (Etablissement.NePasEnvoyer != _ckNePasEnvoyer.Checked)
            {
                Etablissement.NePasEnvoyer = _ckNePasEnvoyer.Checked;
                if (AssistantDadsu != null)
                {
                    AssistantDadsu.Updates = true;
                    AssistantDadsu.RefreshListe();
                }
            }
        }
        #endregion
    }
}
