using System;
using Janus.Windows.Ribbon;
using AlteTra.Velnefen.Main;
using AlteTra.Desktop.Forms.Commun.Pages;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.SageUpdate;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Orchestra.Model.Administration;
using Sage.Common.Tools.Configuration;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal class MenuAideHelper
    {
        public delegate void FiltreActionsDelegate(bool lineSelected);

        private readonly PaieForm _form;

        private readonly FiltreActionsDelegate _filtreActions;

        private bool _isDSN = false;
        private bool _isPASRAU = false;

        public DropDownCommand btDesactivationContratsSociaux;
        public DropDownCommand btNettoyageContratsSociaux;
        public DropDownCommand btDesactivationCaisseUrssaf;
        public static DropDownCommand btExportDSN;
        public static DropDownCommand btDeclarationsArchivees;
        public static DropDownCommand btMaintenance;
        public static DropDownCommand btMaintenanceSalarie;
        public static DropDownCommand btMaintenanceContratTravail;


        private void initialiseTypeDeclaration(PaieForm pf)
        {
            AlteTra.Desktop.Forms.DSN.Pages.DSN_SuiviDeclarations f = pf as Desktop.Forms.DSN.Pages.DSN_SuiviDeclarations;
            if (f != null)
            {
                _isPASRAU = f.DsnPASRAU;
                _isDSN = true;
            }
            else
            {
                _isDSN = false;
                _isPASRAU = false;
            }
        }

        public MenuAideHelper(PaieForm form, DropDownCommand btAideMenu, FiltreActionsDelegate filtreActions)
        {
            _form = form;
            _filtreActions = filtreActions;
            _initialiseMenuAide(btAideMenu);
        }

        private bool _isDebug
        {
#if DEBUG
            get { return true; }
#else
            get { return false; }
#endif
        }

        void btAPropos_Click(object sender, CommandEventArgs e)
        {
            using (APropos frm = new APropos(_form))
                frm.ShowDialog();
        }

        void btPurge_Click(object sender, CommandEventArgs e)
        {
            Purge.AfficheModale(_form);
        }

        void btDeclarationsArchivees_Click(object sender, CommandEventArgs e)
        {
            DeclarationsArchivees.AfficheModale(_form);
        }

        void btMaintenanceSalaries_Click(object sender, CommandEventArgs e)
        {
            Maintenance.AfficheModale(_form);
        }

        void btMaintenanceContratsTravail_Click(object sender, CommandEventArgs e)
        {
            MaintenanceContratsTravail.AfficheModale(_form);
        }

        void btActivitePartielle_Click(object sender, CommandEventArgs e)
        {
            ActivitePartielleSalarie.AfficheModale(_form, _form.CurrentPaieMainManager);
        }

        void btAide_Click(object sender, CommandEventArgs e)
        {
            string urlAide;

            //accès à l'aide en ligne (manuel de référence)
            urlAide = "https://aide-en-ligne.example/";
            var frm = new WebBrowserForm(urlAide);
            frm.Text = "Manuel de référence";
            frm.Show(_form);
        }

        void btModeAvance_Click(object sender, CommandEventArgs e)
        {
            using (ModeAvance frm = new ModeAvance(_form))
                frm.ShowDialog();
            if (_filtreActions != null)
                _filtreActions(false);
        }

        void btSuppressionBulletins_Click(object sender, CommandEventArgs e)
        {
            SuppressionBulletins.AfficheModale(_form, null);
        }

        void btSuppressionContratsTravail_Click(object sender, CommandEventArgs e)
        {
            SuppressionContratsTravail.AfficheModale(_form, null);
        }

        private void btDesactivationContratsSociaux_Click(object sender, CommandEventArgs e)
        {
            DesactivationContratsSociaux.AfficheModale(_form, null);
        }

        private void btNettoyageContratsSociaux_Click(object sender, CommandEventArgs e)
        {
            NettoyageContratsEtablissement.AfficheModale(_form);
        }

        private void btDesactivationCaisseUrssaf_Click(object sender, CommandEventArgs e)
        {
            DesactivationCaissesUrssaf.AfficheModale(_form);
        }

        void btSuppressionSalaries_Click(object sender, CommandEventArgs e)
        {
            SuppressionSalaries.AfficheModale(_form);
        }

        void btExportDSN_Click(object sender, CommandEventArgs e)
        {
            initialiseTypeDeclaration(_form);
            ExportDSN.AfficheModale(_form, _isPASRAU);

        }

        void btSageUpdate_Click(object sender, CommandEventArgs e)
        {
            using (EaiSageUpdateHelper update = new EaiSageUpdateHelper())
                update.DownloadUpdatesIfAny(_form, false, true);
        }

        void _btGenererDucs_Click(object sender, EventArgs e)
        {
            using (DUCSPapierGeneration frm = new DUCSPapierGeneration())
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DSNDucsHelper.GenereDUCS(_form.CurrentPaieMainManager, frm.CodeEtablissement, frm.Debut, frm.Fin, frm.FichierDUCSTotal, frm.FichierDUCSDetail);
                    PaieMessageBoxHelper.PaieMessageBox(_form, "Génération Ducs terminée.");
                                        
                }
        }

        public static void SetMenuExportDSNVisiblePS()
        {
            btExportDSN.Visible = (!PaieSettings.EstMarqueOptions_ExpertComptable || PaieSettings.Autorise_DSNDepot);
        }

        public static void SetMenuDeclarationArchiveVisible()
        {
            btDeclarationsArchivees.Visible = (PaieCacheContainer.GetTypeSGBD(Valdera.Kernel.Meta.UbiCache.DatabaseDialect) != TypeSGBD.SqlServer);
        }
        public static void SetMenuMaintenanceVisible()
        {
            btMaintenance.Visible = PaieSettings.ModeMaintenance;
        }

        void _initialiseMenuAide(DropDownCommand btAideMenu)
        {
            DropDownCommand _btAide = new DropDownCommand();
            DropDownCommand _btModeAvance = new DropDownCommand();
            DropDownCommand _btUtilitairesMenu = new DropDownCommand();
            DropDownCommand btSuppressionBulletins = new DropDownCommand();
            DropDownCommand btSuppressionContratTravails = new DropDownCommand();
            DropDownCommand btPurge = new DropDownCommand();
            btDeclarationsArchivees = new DropDownCommand();
            btMaintenance = new DropDownCommand();
            btMaintenanceSalarie = new DropDownCommand();
            btMaintenanceContratTravail = new DropDownCommand();
            DropDownCommand btActivitePartielle = new DropDownCommand();
            DropDownCommand btSuppressionSalaries = new DropDownCommand();
            btExportDSN = new DropDownCommand();
            btDesactivationContratsSociaux = new DropDownCommand();
            btNettoyageContratsSociaux = new DropDownCommand();
            btDesactivationCaisseUrssaf = new DropDownCommand();
            DropDownCommand _btGenererDucs = new DropDownCommand();
            DropDownCommand btSageUpdate = new DropDownCommand();
            DropDownCommand _btAPropos = new DropDownCommand();
            SeparatorCommand _separatorCommand2 = new SeparatorCommand();
            SeparatorCommand _separatorCommand1 = new SeparatorCommand();
            if (!HelperSystemConfig.IsDsOnline)
            {
                btAideMenu.Commands.AddRange(new CommandBase[] { _btAide, _separatorCommand1, _btModeAvance, _btUtilitairesMenu, _btGenererDucs, _separatorCommand2, _btAPropos });
            }
            else
            {
                btAideMenu.Commands.AddRange(new CommandBase[] { _separatorCommand1, _btUtilitairesMenu, _btGenererDucs, _separatorCommand2 });
            }

            //
            // _btAide
            //
            _btAide.Key = "_btAide";
            _btAide.Name = "_btAide";
            _btAide.SuperTipSettings.ImageListProvider = _btAide;
            _btAide.Text = "Aide";
            _btAide.Click += this.btAide_Click;
            //
            // _separatorCommand1
            //
            _separatorCommand1.Key = "separatorCommand1";
            _separatorCommand1.Name = "separatorCommand1";
            //
            // _btModeAvance
            //
            _btModeAvance.Key = "_btModeAvance";
            _btModeAvance.Name = "_btModeAvance";
            _btModeAvance.SuperTipSettings.ImageListProvider = _btModeAvance;
            _btModeAvance.Text = "Mode avancé";
            _btModeAvance.Click += this.btModeAvance_Click;
            if (!HelperSystemConfig.IsDsOnline)
            {
                _btUtilitairesMenu.Commands.AddRange(new CommandBase[] { btSuppressionBulletins, btSuppressionContratTravails, btDesactivationContratsSociaux, btNettoyageContratsSociaux, btDesactivationCaisseUrssaf, btSuppressionSalaries, btPurge, btDeclarationsArchivees, btActivitePartielle, btExportDSN, btMaintenance });
            }
            else
            {
                _btUtilitairesMenu.Commands.AddRange(new CommandBase[] { btSuppressionBulletins, btSuppressionContratTravails, btDesactivationContratsSociaux, btNettoyageContratsSociaux, btDesactivationCaisseUrssaf, btSuppressionSalaries, btPurge, btDeclarationsArchivees, btExportDSN });
            }

            //
            // _btUtilitairesMenu
            //
            _btUtilitairesMenu.Key = "btUtilitairesMenu";
            _btUtilitairesMenu.Name = "btUtilitairesMenu";
            _btUtilitairesMenu.SuperTipSettings.ImageListProvider = _btUtilitairesMenu;
            _btUtilitairesMenu.Text = "Utilitaires";
            //
            // btSuppressionBulletins
            //
            btSuppressionBulletins.Key = "btSuppressionBulletins";
            btSuppressionBulletins.Name = "btSuppressionBulletins";
            btSuppressionBulletins.SuperTipSettings.ImageListProvider = btSuppressionBulletins;
            btSuppressionBulletins.Text = "Suppression des bulletins";
            btSuppressionBulletins.Click += this.btSuppressionBulletins_Click;
            //
            // btSuppressionContratTravails
            //
            btSuppressionContratTravails.Key = "btSuppressionContratTravails";
            btSuppressionContratTravails.Name = "btSuppressionContratTravails";
            btSuppressionContratTravails.SuperTipSettings.ImageListProvider = btSuppressionContratTravails;
            btSuppressionContratTravails.Text = "Suppression des contrats de travail";
            btSuppressionContratTravails.Click += this.btSuppressionContratsTravail_Click;
            //
            // btDesactivationContratsSociaux
            //
            btDesactivationContratsSociaux.Key = "btDesactivationContratsSociaux";
            btDesactivationContratsSociaux.Name = "btDesactivationContratsSociaux";
            btDesactivationContratsSociaux.SuperTipSettings.ImageListProvider = btDesactivationContratsSociaux;
            btDesactivationContratsSociaux.Text = "Désactivation des contrats sociaux";
            btDesactivationContratsSociaux.Click += this.btDesactivationContratsSociaux_Click;
            //
            // btNettoyageContratsSociaux
            //
            btNettoyageContratsSociaux.Key = "btNettoyageContratsSociaux";
            btNettoyageContratsSociaux.Name = "btNettoyageContratsSociaux";
            btNettoyageContratsSociaux.SuperTipSettings.ImageListProvider = btNettoyageContratsSociaux;
            btNettoyageContratsSociaux.Text = "Suppression des données contrats sociaux";
            btNettoyageContratsSociaux.Click += this.btNettoyageContratsSociaux_Click;
            btNettoyageContratsSociaux.Visible = (PaieSettings.EstMarqueOptions_PME || _isDebug);
            // 
            // btDesactivationCaisseUrssaf
            // 
            btDesactivationCaisseUrssaf.Key = "btDesactivationCaisseUrssaf";
            btDesactivationCaisseUrssaf.Name = "btDesactivationCaisseUrssaf";
            btDesactivationCaisseUrssaf.SuperTipSettings.ImageListProvider = btDesactivationCaisseUrssaf;
            btDesactivationCaisseUrssaf.Text = "Désactivation des caisses URSSAF/DGFiP";
            btDesactivationCaisseUrssaf.Click += this.btDesactivationCaisseUrssaf_Click;
            // 
            // btSuppressionSalaries
            // 
            btSuppressionSalaries.Key = "btSuppressionSalaries";
            btSuppressionSalaries.Name = "btPurge";
            btSuppressionSalaries.SuperTipSettings.ImageListProvider = _btModeAvance;
            btSuppressionSalaries.Text = "Suppression des salariés";
            btSuppressionSalaries.Click += this.btSuppressionSalaries_Click;
            //
            // btPurge
            //
            btPurge.Key = "btPurge";
            btPurge.Name = "btPurge";
            btPurge.SuperTipSettings.ImageListProvider = _btModeAvance;
            btPurge.Text = "Purge des données";
            btPurge.Click += this.btPurge_Click;
            //
            // btDeclarationsArchivees
            //
            btDeclarationsArchivees.Key = "btDeclarationsArchivees";
            btDeclarationsArchivees.Name = "btPurge";
            btDeclarationsArchivees.SuperTipSettings.ImageListProvider = _btModeAvance;
            btDeclarationsArchivees.Text = "Déclarations archivées";
            btDeclarationsArchivees.Click += this.btDeclarationsArchivees_Click;
            //
            // btMaintenance
            //
            btMaintenance.Commands.AddRange(new CommandBase[] { btMaintenanceSalarie, btMaintenanceContratTravail });
            btMaintenance.Key = "btMaintenance";
            btMaintenance.Name = "btMaintenance";
            btMaintenance.SuperTipSettings.ImageListProvider = _btModeAvance;
            btMaintenance.Text = "Maintenance";

            //
            // btMaintenanceSalarie
            //
            btMaintenanceSalarie.Key = "btMaintenanceSalarie";
            btMaintenanceSalarie.Name = "btMaintenanceSalarie";
            btMaintenanceSalarie.SuperTipSettings.ImageListProvider = _btModeAvance;
            btMaintenanceSalarie.Text = "Salariés";
            btMaintenanceSalarie.Click += this.btMaintenanceSalaries_Click;
            //
            // btMaintenanceContratTravail
            //
            btMaintenanceContratTravail.Key = "btMaintenanceContratTravail";
            btMaintenanceContratTravail.Name = "btMaintenanceContratTravail";
            btMaintenanceContratTravail.SuperTipSettings.ImageListProvider = _btModeAvance;
            btMaintenanceContratTravail.Text = "Contrats de travail";
            btMaintenanceContratTravail.Click += this.btMaintenanceContratsTravail_Click;
            //
            // btActivitePartielle
            //
            btActivitePartielle.Key = "btActivitePartielle";
            btActivitePartielle.Name = "btActivitePartielle";
            btActivitePartielle.SuperTipSettings.ImageListProvider = _btModeAvance;
            btActivitePartielle.Text = "Activité partielle Salarié (DSN mensuelles)";
            btActivitePartielle.Click += this.btActivitePartielle_Click;
            btActivitePartielle.Visible = PaieSettings.EstMarqueOptions_ExpertComptable || PaieSettings.Marque == TypeMarque.Sage || SctConfiguration.GetBooleanValue("AccesActivitePartielle", false);

            //
            // btExportDSN
            //
            btExportDSN.Key = "btExportDSN";
            btExportDSN.Name = "btExportDSN";
            btExportDSN.SuperTipSettings.ImageListProvider = btExportDSN;
            btExportDSN.Text = "Exporter DSN";
            btExportDSN.Click += this.btExportDSN_Click;
            //
            // _btGenererDucs
            //
            _btGenererDucs.Key = "btGenererDucs";
            _btGenererDucs.Name = "btGenererDucs";
            _btGenererDucs.SuperTipSettings.ImageListProvider = _btGenererDucs;
            _btGenererDucs.Text = "Generation Ducs";
            _btGenererDucs.Click += this._btGenererDucs_Click;
            _btGenererDucs.Visible = SctConfiguration.GetBooleanValue("TestDUCSPapier", false);
            //
            // _separatorCommand2
            //
            _separatorCommand2.Key = "separatorCommand2";
            _separatorCommand2.Name = "separatorCommand2";
            if (!HelperSystemConfig.IsDsOnline)
            {
                //
                // btSageUpdate
                //
                btSageUpdate.Key = "btSageUpdate";
                btSageUpdate.Name = "btSageUpdate";
                btSageUpdate.SuperTipSettings.ImageListProvider = btSageUpdate;
                btSageUpdate.Text = "Télécharger les mises à jour";
                btSageUpdate.Click += this.btSageUpdate_Click;
            }
            //
            // _btAPropos
            //
            _btAPropos.Key = "_btAPropos";
            _btAPropos.Name = "_btAPropos";
            _btAPropos.SuperTipSettings.ImageListProvider = _btAPropos;
            _btAPropos.Text = "A propos de...";
            _btAPropos.Click += btAPropos_Click;
            if (PaieSettings.EstSageUpdateActif == false)
            {
                btSageUpdate.Visible = false;
            }
        }
    }

}
