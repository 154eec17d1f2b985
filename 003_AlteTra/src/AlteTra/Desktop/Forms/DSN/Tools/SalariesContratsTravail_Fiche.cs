/*
 * Edits a DSN employment contract record: the employee, contract dates and an end-of-contract
 * section, all bound to SalarieContratTravailDSNBindingObject. The constructor reads the
 * technical-spec XML for the current payroll version and feeds its S21.G00.62.002 value list to
 * the rupture-motive combo. The rupture date, last worked day and motive controls are disabled
 * each time they finish loading, so users cannot edit them here.
 */
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using System;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal partial class SalariesContratsTravail_Fiche : PaieFicheFromListe
    {
        #region Confidentialite
        /// <summary>
        /// Both confidentiality properties look the setting up again on every read instead of
        /// caching it.
        /// </summary>
        private Main.TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
        {
            get { return Main.PaieConfidentialite.GetTypeDeclarationConfidentialite(Main.PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle); }
        }

        private Main.TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
        {
            get { return Main.PaieConfidentialite.GetTypeDeclarationConfidentialite(Main.PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); }
        }
        #endregion

        private SalariesContratsTravail_Fiche() : this(null) { }

        public SalariesContratsTravail_Fiche(PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            Title = "DSN";
            Titre = "Contrat de travail";

            // The spec version comes from the current payroll manager. The XMLs are read before
            // the table is fetched, and the combo gets its class type and external source before
            // Load.
            DSNCahierTechnique _cahierTechnique = new DSNCahierTechnique(DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager));
            _cahierTechnique.LectureXMLs();
            SxxTable _tableS2102 = _cahierTechnique.GetTableByNumero("S21.G00.62.002");
            _cbMotifRupture.SetClasseTypeFromPaieObject(typeof(SxxTable));
            _cbMotifRupture.DataSourceExterne = _tableS2102.Valeurs;
            _cbMotifRupture.Load();

            _dpDateRupture.AfterLoad += _dpDateRupture_AfterLoad;
            _dpDJT.AfterLoad += _dpDJT_AfterLoad;
            _cbMotifRupture.AfterLoad += _cbMotifRupture_AfterLoad;

            // When monthly DSN confidentiality is authorised, the employee list gets no
            // restriction (null). Otherwise it is restricted by the event-DSN confidentiality
            // type.
            _cbSalarie.Confidentialite = _confidentialiteDSNMensuelle.Autorise ? null : _confidentialiteDSNEvenementielle;
        }

        private void _cbMotifRupture_AfterLoad(object sender, EventArgs e)
        {
            _cbMotifRupture.Enabled = false;
        }

        private void _dpDJT_AfterLoad(object sender, EventArgs e)
        {
            _dpDJT.Enabled = false;
        }

        private void _dpDateRupture_AfterLoad(object sender, EventArgs e)
        {
            _dpDateRupture.Enabled = false;
        }
    }
}
