using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDADSU;
using static AlteTra.Model.DeclarationDADSU.DADSUListeHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    /// <summary>
    /// Choice of the parts of the DADS-U report (issuer, declaration, employees, fees,
    /// establishments) and of the employee / establishment ranges, as the DSN selection does.
    /// </summary>
    internal class DADSUSelection : EditionDADSUSelection
    {
        private readonly CheckBox _ckEmetteur = new CheckBox { Text = "Emetteur", Checked = true, Dock = DockStyle.Top };
        private readonly CheckBox _ckDeclaration = new CheckBox { Text = "Déclaration", Checked = true, Dock = DockStyle.Top };
        private readonly CheckBox _ckSalaries = new CheckBox { Text = "Salariés", Checked = true, Dock = DockStyle.Top };
        private readonly PaieCBListe _cbSalariesDe = new PaieCBListe { Dock = DockStyle.Top };
        private readonly PaieCBListe _cbSalariesA = new PaieCBListe { Dock = DockStyle.Top };
        private readonly CheckBox _ckHonoraires = new CheckBox { Text = "Honoraires", Dock = DockStyle.Top };
        private readonly PaieCBListe _cbHonorairesDe = new PaieCBListe { Dock = DockStyle.Top };
        private readonly PaieCBListe _cbHonorairesA = new PaieCBListe { Dock = DockStyle.Top };
        private readonly CheckBox _ckEtablissements = new CheckBox { Text = "Etablissements", Checked = true, Dock = DockStyle.Top };
        private readonly PaieCBListe _cbEtablissementsDe = new PaieCBListe { Dock = DockStyle.Top };
        private readonly PaieCBListe _cbEtablissementsA = new PaieCBListe { Dock = DockStyle.Top };

        private DADSUSelection() : this(null, null, null) { }

        public DADSUSelection(PaieForm owner, DADSUPaieManager dadsuPaieManager, VueN4DS vueN4DS)
            : base(owner, EditionDADSUHelper.TypeExport.Tout)
        {
            // The message and the fees flag come from the stored declaration, else from the view.
            Message = dadsuPaieManager != null ? dadsuPaieManager.Dadsu.DADSUStockee.Message : vueN4DS.Message;
            _ckHonoraires.Checked = _ckHonoraires.Visible = dadsuPaieManager != null ? dadsuPaieManager.Dadsu.DADSUStockee.AvecHonoraires : vueN4DS.AvecHonoraires;
            _cbHonorairesDe.Visible = _cbHonorairesA.Visible = _ckHonoraires.Visible;
            foreach (var cb in new[] { _cbSalariesDe, _cbSalariesA })
            {
                cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
                cb.ValueMember = "Code";
            }
            foreach (var cb in new[] { _cbHonorairesDe, _cbHonorairesA, _cbEtablissementsDe, _cbEtablissementsA })
            {
                cb.DataSource = CurrentPaieMainManager.DossierManager.GetAllEtablissements();
                cb.ValueMember = "NIC";
            }
            PnChoixContainer.Controls.AddRange(new Control[] { _cbEtablissementsA, _cbEtablissementsDe, _ckEtablissements, _cbHonorairesA, _cbHonorairesDe, _ckHonoraires,
                _cbSalariesA, _cbSalariesDe, _ckSalaries, _ckDeclaration, _ckEmetteur });
        }

        public MessageDADSU Message { get; private set; }
        public bool Emetteur { get { return _ckEmetteur.Checked; } }
        public bool Declaration { get { return _ckDeclaration.Checked; } }
        public bool Salaries { get { return _ckSalaries.Checked; } }
        public string CodeSalarieDebut { get { return (string)_cbSalariesDe.Value; } }
        public string CodeSalarieFin { get { return (string)_cbSalariesA.Value; } }
        public bool Honoraires { get { return _ckHonoraires.Checked; } }
        public string NICHonoraireDebut { get { return (string)_cbHonorairesDe.Value; } }
        public string NICHonoraireFin { get { return (string)_cbHonorairesA.Value; } }
        public bool Etablissements { get { return _ckEtablissements.Checked; } }
        public string NICEtablissementDebut { get { return (string)_cbEtablissementsDe.Value; } }
        public string NICEtablissementFin { get { return (string)_cbEtablissementsA.Value; } }
    }
}
