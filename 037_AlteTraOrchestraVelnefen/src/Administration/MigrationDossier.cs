/*
 * Imports an exported payroll folder into a company database and tracks the product's migration
 * state. Migration marks the product MigrationEnCours and commits that flag on its own. It then
 * reuses the client's first company database, or registers a new one and attaches a first user
 * read from BaseSQL.xml. It hands the work to the payroll RepriseCielManager while the thread's
 * TypeTraitement is EnRepriseCiel. A finally block resets the thread mode and writes back the
 * earlier state, or MigrationFaite after a full import. ValidationMigration then settles the state
 * and, on validation, flags open bulletins for recalculation.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.RepriseCiel;
using AlteTra.Model.Salaries;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using System;
using System.Data;
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static class MigrationDossier
    {
        /// <summary>
        /// Deletes earlier import history and, unless uniquementPDF is set, the imported employees,
        /// establishments and profile variables. All deletions share one transaction scope, and
        /// Commit is reached only if every Delete returns.
        /// </summary>
        private static void CleanFichiers(IPaieOrchestraMainManager mainManager, IBaseSociete baseSociete, bool uniquementPDF)
        {
            // on supprime toutes les reprises de dossiers et salariés s'il y en a déjà eu une reprise auparavant
            IPaieMainManager manager = mainManager.GetPaieMainManager(baseSociete);

            using (UbiTransactionScope tr = new UbiTransactionScope(manager))
            {
                foreach (var item in manager.RepriseCielManager.GetAllRepriseDossierHistoriques())
                {
                    item.Delete();
                }

                foreach (var item in manager.RepriseCielManager.GetAllRepriseSalarieHistoriques())
                {
                    item.Delete();
                }

                // With uniquementPDF true, only the two history lists are emptied and the payroll
                // data already in the base is kept.
                if (!uniquementPDF)
                {
                    foreach (var item in manager.PlanPaieManager.GetAllElementProfilVariables())
                    {
                        // Only variables of the Salarie and Bulletin profile types are removed;
                        // variables of any other profile type survive the purge.
                        if (item.TypeProfil == TypeProfilEnum.Salarie || item.TypeProfil == TypeProfilEnum.Bulletin)
                        {
                            item.Delete();
                        }
                    }

                    foreach (var item in manager.SalariesManager.GetAllSalaries())
                    {
                        item.Delete();
                    }

                    // The principal establishment reference is cleared before the establishments
                    // are deleted, so the company is not left pointing at a removed row.
                    if (manager.DossierManager.Societe != null)
                    {
                        manager.DossierManager.Societe.IdEtablissementPrincipal = null;
                    }
                    foreach (var item in manager.DossierManager.GetAllEtablissements())
                    {
                        item.Delete();
                    }
                }

                tr.Commit();
            }
        }

        /// <summary>
        /// Builds a user from the first row of the UTILISATEUR table in
        /// folderRoot\iDProduit\BaseSQL.xml, for example C:\M\42\BaseSQL.xml for root C:\M and
        /// product 42. It returns null when that table is absent, when the mail is empty after
        /// trimming, or when a user with that mail already exists.
        /// </summary>
        private static IUtilisateur GetNewUtilisateur(IPaieOrchestraMainManager mainManager, string folderRoot, string iDProduit)
        {
            XmlDataDocument bo = new XmlDataDocument();
            bo.DataSet.ReadXml(folderRoot + "\\" + iDProduit + "\\BaseSQL.xml", XmlReadMode.Auto);
            foreach (DataTable dt in bo.DataSet.Tables)
            {
                // la table UTILISATEUR
                if (dt.TableName == "UTILISATEUR")
                {
                    string mail = "";
                    string mdp = "";
                    string nom = "";
                    string prenom = "";
                    string telephone = "";
                    // i follows the column position so that ItemArray[i] reads the value of the
                    // column being matched.
                    int i = 0;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (dc.ColumnName == "MAIL")
                            mail = dt.Rows[0].ItemArray[i] as string ?? "";
                        if (dc.ColumnName == "MOT_DE_PASSE")
                            mdp = dt.Rows[0].ItemArray[i] as string ?? "";
                        if (dc.ColumnName == "NOM")
                            nom = dt.Rows[0].ItemArray[i] as string ?? "";
                        if (dc.ColumnName == "PRENOM")
                            prenom = dt.Rows[0].ItemArray[i] as string ?? "";
                        if (dc.ColumnName == "TELEPHONE")
                            telephone = dt.Rows[0].ItemArray[i] as string ?? "";
                        ++i;
                    }
                    if (!string.IsNullOrEmpty(mail))
                        mail = mail.Trim();
                    // Re-tested after trimming so that a whitespace-only address, "  " becoming
                    // "", does not create a user.
                    if (!string.IsNullOrEmpty(mail))
                    {
                        IUtilisateur bob = mainManager.AdministrationManager.GetUtilisateurByEmail(mail);
                        if (bob == null)
                        {
                            bob = mainManager.AdministrationManager.CreateUtilisateur();
                            bob.Email = mail;
                            // The plain password from the export is stored only in the form
                            // returned by UbiPassword.EncryptPassword.
                            bob.MotPasse = UbiPassword.EncryptPassword(mdp);
                            bob.Nom = nom;
                            bob.Prenom = prenom;
                            bob.Telephone = telephone;
                            bob.TypeUtilisateur = TypeUtilisateur.ProprietaireClientAD;
                            return bob;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs at most one migration per product: an unknown product or one already flagged
        /// MigrationEnCours returns without doing anything. Errors are reported through errors, not
        /// thrown, for UbiException failures.
        /// </summary>
        internal static void Migration(IPaieOrchestraMainManager mainManager, bool uniquementPdf, long IDProduit, TypeMigrationCiel typeMigration, UbiErrorContainer errors)
        {
            IIsisProduit item = mainManager.IsisCielManager.GetIsisProduitBySK(IDProduit);
            if (item != null && item.MigrationCiel != TypeMigrationEnum.MigrationEnCours)
            {

                // oldVar is what the finally block writes back; it moves to MigrationFaite only
                // after a full, non-PDF import.
                TypeMigrationEnum oldVar = item.MigrationCiel;

                // Committed before the long import so that a second call sees MigrationEnCours and
                // is turned away by the guard above.
                using (UbiTransactionScope txOrchestraScope = new UbiTransactionScope(mainManager))
                {
                    item.MigrationCiel = TypeMigrationEnum.MigrationEnCours;
                    txOrchestraScope.Commit();
                }

                try
                {
                    PaieVariablesThread.TypeTraitement = TypeTraitementEnum.EnRepriseCiel;
                    Guid? baseSocieteId;
                    IBaseSociete newBaseSociete = null;
                    if (item.ClientPaie != null)
                    {
                        // Récupération de la base de societe
                        baseSocieteId = item.ClientPaie.BasesSocietes[0].InstanceId;
                        newBaseSociete = mainManager.AdministrationManager.GetBaseSociete(baseSocieteId.Value);
                        CleanFichiers(mainManager, newBaseSociete, uniquementPdf);
                        UbiErrorContainer transfertErrors = new UbiErrorContainer();

                        // The plan copy runs only for TransfertPlanPaie and copies from the
                        // reference base into the target base. Its transfertErrors are kept local
                        // and are not merged into errors.
                        if (typeMigration == TypeMigrationCiel.TransfertPlanPaie)
                            mainManager.AdministrationManager.TransfertPlanDePaie(TypeApplication.Paie, mainManager.AdministrationManager.ParametrageOrchestra.BaseSocieteReference.InstanceId, newBaseSociete.InstanceId, TypeTransfert.TransfertOrchestre, ref transfertErrors, "reprise", new UbiDate(), null);

                    }
                    else
                        if (!uniquementPdf)
                    {
                        // Creation de base de societes pour chaque dossier en prennant le premier 
                        TypeMarque typeMarque = TypeMarque.Partner;
                        string idOrdusRessource = null;
                        // creation d'une base société vierge avec lien dossier ciel
                        // Le premier utilisateur est le premier créé.
                        baseSocieteId = mainManager.AdministrationManager.Inscription(TypeApplication.Paie, IDProduit, item.ClientCiel.RaisonSociale, item.ClientCiel.Adresse1, item.ClientCiel.Adresse2, item.ClientCiel.CodePostal, item.ClientCiel.Ville, TypeCivilite.Monsieur, null, null, null, null, idOrdusRessource, typeMarque);
                        // Recuperation de la base société que l'on vient de créer.
                        if (baseSocieteId != null)
                        {
                            newBaseSociete = mainManager.AdministrationManager.GetBaseSociete(baseSocieteId.Value);
                            // Creation du premier utilisateur.
                            using (UbiTransactionScope txOrchestraScope = new UbiTransactionScope(mainManager))
                            {
                                var newUtilisateur = GetNewUtilisateur(mainManager, PaieOrchestraSettingsHelper.OrchestraMigrationCielFolder, item.IDProduit.ToString());
                                if (newUtilisateur != null)
                                {
                                    // The new user becomes the client's principal user and gets an
                                    // association row, both committed with this scope. A null user
                                    // leaves the base without one.
                                    newBaseSociete.ClientPaie.ClientSage.IdUtilisateurPrincipal = newUtilisateur.InstanceId;
                                    IAssociationUtilisateurClientSage association = mainManager.AdministrationManager.CreateAssociationUtilisateurClientSage();
                                    association.IdClientSage = newBaseSociete.ClientPaie.ClientSage.InstanceId;
                                    association.IdUtilisateur = newUtilisateur.InstanceId;
                                }
                                txOrchestraScope.Commit();
                            }
                        }
                    }

                    if (newBaseSociete != null)
                    {
                        if (item.ClientPaie.GetIsisProduitActif() == null)
                        {
                            errors.AddError(@"Attention produit inactif");
                        }
                        // errors is passed by ref, so the payroll import appends its messages to
                        // the caller's container.
                        mainManager.GetPaieMainManager(newBaseSociete).RepriseCielManager.Migration(PaieOrchestraSettingsHelper.OrchestraMigrationCielFolder, item.IDProduit.ToString(), uniquementPdf, ref errors);
                        if (uniquementPdf == false)
                        {
                            oldVar = TypeMigrationEnum.MigrationFaite;
                        }

                    }
                }
                catch (UbiException exception)
                {
                    if (exception.ErrorContainer == null)
                    {
                        // Without an error container, the message and the direct inner message are
                        // recorded both in errors and in the import log.
                        errors.AddError(exception.Message);
                        PaieLogRepriseCiel.Add(exception.Message);
                        if (exception.InnerException != null)
                        {
                            errors.AddError(exception.InnerException.Message);
                            PaieLogRepriseCiel.Add(exception.InnerException.Message);
                        }
                    }
                    else
                    {
                        foreach (UbiError error in exception.ErrorContainer.Errors)
                        {
                            // Entries of any severity other than Error are dropped and are neither
                            // returned nor logged.
                            if (error.Severity == UbiError.SeverityEnum.Error)
                            {
                                errors.Add(error);
                                PaieLogRepriseCiel.Add(error.Message);
                            }
                        }
                    }
                }
                finally
                {
                    // Runs on success and on failure, so the product never stays MigrationEnCours
                    // after this call and the thread returns to Normal.
                    PaieVariablesThread.TypeTraitement = TypeTraitementEnum.Normal;
                    using (UbiTransactionScope txOrchestraScope = new UbiTransactionScope(mainManager))
                    {
                        item.MigrationCiel = oldVar;
                        txOrchestraScope.Commit();
                    }
                }
            }

        }

        /// <summary>
        /// validation true moves the product to MigrationValidee and flags every post with a
        /// BulletinEnCours for recalculation. false puts it back to MigrationFaite. The payroll
        /// scope is committed inside the product scope, before it.
        /// </summary>
        internal static void ValidationMigration(IPaieOrchestraMainManager mainManager, long IDProduit, bool validation)
        {
            IIsisProduit item = mainManager.IsisCielManager.GetIsisProduitBySK(IDProduit);
            if (item != null)
            {
                using (UbiTransactionScope txOrchestraScope = new UbiTransactionScope(mainManager))
                {
                    if (validation)
                    {
                        item.MigrationCiel = TypeMigrationEnum.MigrationValidee;
                        if (item.ClientPaie != null)
                        {
                            IPaieMainManager paieManager = item.ClientPaie.BasesSocietes[0].PaieMainManager;
                            using (UbiTransactionScope txPaieScope = new UbiTransactionScope(paieManager))
                            {
                                foreach (var salariePoste in item.ClientPaie.BasesSocietes[0].PaieMainManager.SalariesManager.GetAllSalariePostes())
                                {
                                    if (salariePoste.BulletinEnCours != null)
                                    {
                                        salariePoste.BulletinEnCours.FlagueARecalculer();
                                    }
                                }
                                txPaieScope.Commit();
                            }
                        }
                    }
                    else
                    {
                        item.MigrationCiel = TypeMigrationEnum.MigrationFaite;
                    }
                    txOrchestraScope.Commit();
                }
            }
        }
    }
}
