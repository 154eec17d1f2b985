/*
 * A modal OK/Cancel dialog that shows the migration folder and, once confirmed, exports monthly
 * DSN declarations into it. AfficheModale loads the folder, file prefix, month count and period
 * from PaieSettings, builds the form and shows it. After the dialog closes, it writes an
 * interruption marker file unless BtOK_Click cleared _annulationTraitementMigration. ExporterDSN
 * keeps only DSNs with status Envoyee and selects them either by a number of recent months or by a
 * period string. It then builds one VueDSN per resulting DSN and hands them to
 * SaisieDSNHelper.EnvoieDSNs, writing NODS marker files for months that have no DSN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Diagnostics;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class MigrationCielCloud : PaieFicheModale
    {
        //Paramètres Migration CielCloud

        private string _pathMigration;
        /// <summary>
        /// Stored but not read by any code in this class.
        /// </summary>
        private string _prefixeFichierMigration;
        /// <summary>
        /// Number of distinct months to export, counting back from the newest; used only when
        /// _periodeDSNMigration is null.
        /// </summary>
        private int _nbMoisDSNMigration;
        /// <summary>
        /// Null means export the most recent months; otherwise "mm-yyyy" for one month or
        /// "mm-yyyy_mm-yyyy" for a range.
        /// </summary>
        private string _periodeDSNMigration;
        /// <summary>
        /// True means the run counts as interrupted; AfficheModale reads it after ShowDialog to
        /// decide whether to write DS_traitement_interrompu.txt.
        /// </summary>
        private bool _annulationTraitementMigration;

        /// <summary>
        /// Chains to the public constructor with a null owner, null strings and a zero month count.
        /// </summary>
        private MigrationCielCloud()
            : this(null, null, null, 0, null)
        { }

        public MigrationCielCloud(PaieForm owner, string pathMigration, string prefixeFichierMigration, int nbDSN, string periodeDSN)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();

            _pathMigration = pathMigration;
            _prefixeFichierMigration = prefixeFichierMigration;
            _nbMoisDSNMigration = nbDSN;
            _periodeDSNMigration = periodeDSN;
            // Starts as true so that closing the dialog without confirming OK still leaves the
            // interruption marker.
            _annulationTraitementMigration = true;

            ShowHeader = false;
            Title = "Migration vers VelnoVel";

            // Shows the target folder in the read-only multiline text box built by
            // InitializeComponent.
            _tbPathFiles.Text = _pathMigration;
        }

        public static void AfficheModale(PaieForm owner)
        {
            //récupération des infos migration
            string PathToGenerate = null;
            string PrefixeFichier = null;
            int NbDSNToGenerate = 0;
            string PeriodeDSNToGenerate = null;

            // The four locals are passed by ref and read back after the call; the form is built
            // from whatever values the call leaves in them.
            PaieSettings.GetInfosMigrationCiel(ref PathToGenerate, ref PrefixeFichier, ref NbDSNToGenerate, ref PeriodeDSNToGenerate);

            using (var filForm = new MigrationCielCloud(owner, PathToGenerate, PrefixeFichier, NbDSNToGenerate, PeriodeDSNToGenerate))
            {
                if (filForm == null || filForm.IsDisposed)
                {
                    return;
                }
                filForm.ShowDialog();

                // Still true when the user cancelled the dialog or declined the confirmation,
                // since only the confirmed path in BtOK_Click leaves it false.
                if (filForm._annulationTraitementMigration == true)
                {
                    filForm.GenererFichierTraitementMigrationAnnule();
                }
            }
        }


        /// <summary>
        /// Génère le fichier DS_traitement_interrompu.txt dans le répertoire en cours 
        /// avant la fermeture des écrans
        /// La migration Ciel Cloud s'en sert pour que le cloud ne tente pas de lire 
        /// les fichiers dans ce répertoire en cas d'anomalie dans l'export
        /// </summary>
        private void GenererFichierTraitementMigrationAnnule()
        {
            // Writes an empty file directly in _pathMigration; an existing file with that name is
            // overwritten.
            System.IO.File.WriteAllText(_pathMigration + @"\DS_traitement_interrompu.txt", string.Empty);
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // Cleared before the confirmation box so that a confirmed export, including one that
            // ends in NODS files, does not produce the interruption marker.
            _annulationTraitementMigration = false;

            if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Confirmez-vous le lancement de ce traitement ?") == System.Windows.Forms.DialogResult.OK)
            {
                ExporterDSN();
            }
            else
            {
                // Declining the confirmation restores the flag so AfficheModale writes the
                // interruption marker.
                _annulationTraitementMigration = true;
            }
        }

        /// <summary>
        /// Génération en masse des DS
        /// </summary>
        public void ExporterDSN()
        {
            //Les liste à utiliser
            List<VueDSN> vuesDSNList = new List<VueDSN>();
            // The full list is kept because replacement lookups below search all DSNs of a month,
            // not only those with status Envoyee.
            UbiList<IDSNMensuelle> allDsnMensuellesList = CurrentPaieMainManager.DeclarationDSNManager.GetAllDSNMensuelles();
            //On garde que les dsn mensuelles validées
            List<IDSNMensuelle> validatedDsnMensuellesList = allDsnMensuellesList.ToList().FindAll(dsn => dsn.Statut == StatutDSN.Envoyee);

            // Without a period, selection is by month count; the two period formats are handled in
            // the else branch.
            if (_periodeDSNMigration == null)
            {
                //On trie dans l'ordre décroissant pour prendre les dernières dsn mensuelles du client
                validatedDsnMensuellesList.Sort((dsn1, dsn2) => dsn2.Date.CompareTo(dsn1.Date));

                if (validatedDsnMensuellesList.Count > 0)
                {
                    // Counts distinct months seen so far; the first DSN's month is month 1.
                    int nbMois = 1;
                    UbiDate dateCourante = validatedDsnMensuellesList[0].Date;

                    //on ne prend que les XX DSN mensuelles
                    foreach (IDSNMensuelle dsnMensuelle in validatedDsnMensuellesList)
                    {
                        // The counter rises only when the date changes, so every DSN of an
                        // included month is processed. The newest month is always processed
                        // whatever _nbMoisDSNMigration is. Example with a limit of 2 and sorted
                        // dates March, March, February, January: February makes 2 and is kept,
                        // January makes 3 and stops the loop.
                        if (dsnMensuelle.Date != dateCourante)
                        {
                            dateCourante = dsnMensuelle.Date;
                            nbMois++;

                            if (nbMois > _nbMoisDSNMigration)
                            {
                                break;
                            }
                        }

                        string dateCriteria = CstDSNMensuelle.ScriptDateBetweenPeriode(dsnMensuelle.Date, dsnMensuelle.Date.EndOfMonth);
                        // Looks up the DSN to send among all DSNs whose date falls in the same
                        // calendar month as the current one.
                        IDSNMensuelle dsnRemplacement = DSNPaieHelper.GetLastDSNMensuelleAnnuleEtRemplace(allDsnMensuellesList.SuchThat(dateCriteria), dsnMensuelle);

                        // Several DSNs of one month can resolve to the same DSN, so a view is
                        // added only once per InstanceId.
                        if (vuesDSNList.Find(vue => vue.IdDeclarationSuivi.Equals(dsnRemplacement.InstanceId)) == null)
                        {
                            vuesDSNList.Add(new VueDSN(dsnRemplacement, CstDesign.StyleDLS, PaieDesktopManager.AutoriserArchivage, CurrentPaieMainManager));
                        }
                    }

                    SaisieDSNHelper.EnvoieDSNs(this, CurrentPaieMainManager, vuesDSNList, false, SaisieDSNHelper.TypeFluxDSN.MigrationCiel, null);
                    return;
                }
                else
                {
                    // No DSN with status Envoyee exists at all, so a single NODS.txt is written at
                    // the root of the folder.
                    GenererFichierNoDSNMigrationCielCloud();
                }
            }
            else 
            {
                //plusieurs dates dans la période
                if (_periodeDSNMigration.Contains('_'))
                {
                    // Range format "mm-yyyy_mm-yyyy": the part before the underscore is the first
                    // month, the part after it is the last.
                    string[] tab = _periodeDSNMigration.Split('_');
                    string periodeDebut = tab[0];
                    string periodeFin = tab[1]; //period fin

                    string[] moisDebPeriode = periodeDebut.Split('-');
                    string moisDebut = moisDebPeriode[0];
                    string anneeDebut = moisDebPeriode[1];

                    string[] moisFinPeriode = periodeFin.Split('-');
                    string moisFin = moisFinPeriode[0];
                    string anneeFin = moisFinPeriode[1];


                    // If any of the four parts is not a number, nothing is exported and no marker
                    // file is written.
                    if(int.TryParse(moisDebut, out int intMoisDebut) &&
                       int.TryParse(anneeDebut, out int intAnneeDebut) &&
                       int.TryParse(moisFin, out int intMoisFin) &&
                       int.TryParse(anneeFin, out int intAnneeFin))
                    {
                        UbiDate dateDebutPeriode = new UbiDate(intAnneeDebut, intMoisDebut, 1);
                        UbiDate dateFinPeriode = new UbiDate(intAnneeFin, intMoisFin, 1);
                        // Moved to the last day of the month so that DSNs dated any day in the
                        // final month pass the <= test.
                        dateFinPeriode = dateFinPeriode.EndOfMonth;

                        //si une liste d'établissements a été trouvée (Accès à la migration Ciel ->Validation de la migration )
                        //on récupère les dsn mensuelles des établissements concernés seulement
                        List<IDSNMensuelle> periodDsnMensuellesList;
                        // When establishments were chosen for export, only their DSNs are kept,
                        // and only those whose EstPASRAU matches ExportDSN.IsPASRAU.
                        if (ExportDSN.listEtabGuidExport != null && ExportDSN.listEtabGuidExport.Count > 0)
                        {
                            periodDsnMensuellesList = validatedDsnMensuellesList.FindAll(dsn => dsn.Date >= dateDebutPeriode && dsn.Date <= dateFinPeriode && ExportDSN.listEtabGuidExport.Contains(dsn.IdEtablissement) && dsn.EstPASRAU.Equals(ExportDSN.IsPASRAU));
                        }
                        else
                        {
                            periodDsnMensuellesList = validatedDsnMensuellesList.FindAll(dsn => dsn.Date >= dateDebutPeriode && dsn.Date <= dateFinPeriode);
                        }

                        //Liste des dates de la période à traiter
                        List<UbiDate> datesList = new List<UbiDate>();
                        int month = dateDebutPeriode.Month;
                        int year = dateDebutPeriode.Year;
                        UbiDate date = new UbiDate(year, month, 1);
                        // Lists the first day of every month in the range, wrapping to January of
                        // the next year. Example: start month 11 and end month 2 of the following
                        // year give months 11, 12, 1 and 2. PreEnvoiDSNs removes the months that
                        // have a DSN.
                        while (date <= dateFinPeriode)
                        {
                            datesList.Add(date);
                            month = month + 1;
                            if (month > 12)
                            {
                                month = 1;
                                year = year + 1;
                            }
                            date = new UbiDate(year, month, 1);
                        }
                        PreEnvoiDSNs(periodDsnMensuellesList, allDsnMensuellesList, vuesDSNList, datesList);
                        return;
                    }
                }
                else
                {
                    //un seul mois, format mm-yyyy
                    string[] moisEtAnnee = _periodeDSNMigration.Split('-');
                    string month = moisEtAnnee[0];
                    string year = moisEtAnnee[1];

                    if(int.TryParse(month, out int intMonth) && 
                       int.TryParse(year, out int intYear))
                    { 
                        // Single-month format "mm-yyyy": the month runs from its first to its last
                        // day.
                        UbiDate dateDebutPeriode = new UbiDate(intYear, intMonth, 1);
                        UbiDate dateFinPeriode = dateDebutPeriode.EndOfMonth;

                        //on récupère les dsn mensuelles du mois en cours seulement
                        List<IDSNMensuelle> periodDsnMensuellesList = validatedDsnMensuellesList.FindAll(dsn => dsn.Date >= dateDebutPeriode && dsn.Date <= dateFinPeriode);

                        if (periodDsnMensuellesList.Count > 0)
                        {
                            PreEnvoiDSNs(periodDsnMensuellesList, allDsnMensuellesList, vuesDSNList, null);
                            return;
                        }
                        else
                        {
                            // The requested month has no DSN with status Envoyee, so a dated NODS
                            // file is written in that month's subfolder.
                            GenererFichierNoDSNMigrationCielCloud(dateDebutPeriode);
                        }
                    }
                }
            }          
        }

        /// <summary>
        /// envoi des dsn de la période et génération des fichiers NODS pour les mois sans DSN
        /// </summary>
        /// <param name="dsnMensuellesMigrationList">Les dsn mensuelles validées</param>
        /// <param name="allDsnMensuellesList">Toutes les DSN mensuelles</param>
        /// <param name="vuesDSNList">Vues DSN pour envoi des déclarations</param>
        /// <param name="datesSansDSN">La liste de mois sans DSN (uniquement pour la période de migration)</param>
        private void PreEnvoiDSNs(List<IDSNMensuelle> dsnMensuellesMigrationList, UbiList<IDSNMensuelle> allDsnMensuellesList, List<VueDSN> vuesDSNList, List<UbiDate> datesSansDSN)
        {
            // These locals point to the same list objects as the parameters, so views added here
            // and dates removed here change the caller's lists.
            List<VueDSN> vuesDSNRegularisation = vuesDSNList;
            List<IDSNMensuelle> validatedDsnMensuellesList = dsnMensuellesMigrationList;
            UbiList<IDSNMensuelle> allDsnMensuellesListTmp = allDsnMensuellesList;

            if (validatedDsnMensuellesList.Count > 0)
            {
                foreach (IDSNMensuelle dsnMensuelle in validatedDsnMensuellesList)
                {
                    string dateCriteria = CstDSNMensuelle.ScriptDateBetweenPeriode(dsnMensuelle.Date, dsnMensuelle.Date.EndOfMonth);
                    // Same per-month lookup as ExporterDSN, searching all DSNs of the month so the
                    // DSN actually sent may differ from the one with status Envoyee.
                    IDSNMensuelle dsnRemplacement = DSNPaieHelper.GetLastDSNMensuelleAnnuleEtRemplace(allDsnMensuellesListTmp.SuchThat(dateCriteria), dsnMensuelle);

                    if (vuesDSNRegularisation.Find(vue => vue.IdDeclarationSuivi.Equals(dsnRemplacement.InstanceId)) == null)
                    {
                        vuesDSNRegularisation.Add(new VueDSN(dsnRemplacement, CstDesign.StyleDLS, PaieDesktopManager.AutoriserArchivage, CurrentPaieMainManager));
                    }

                    //on retire la date de la liste des DSN sans DSN
                    if (datesSansDSN?.Count > 0 && datesSansDSN.Find(date => date == dsnRemplacement.Date.BegOfMonth) != null)
                    {
                        // The dates in datesSansDSN are first days of months, so the sent DSN's
                        // month start is compared and removed; what remains are months without any
                        // DSN.
                        datesSansDSN.Remove(dsnRemplacement.Date.BegOfMonth);
                    }
                }
                
                // The send is called only when at least one DSN was selected; with an empty
                // selection only NODS files are produced.
                SaisieDSNHelper.EnvoieDSNs(this, CurrentPaieMainManager, vuesDSNRegularisation, false, SaisieDSNHelper.TypeFluxDSN.MigrationCiel, null);
            }

            // Null for the single-month case, so no NODS files come from this method there.
            if (datesSansDSN?.Count > 0)
            {
                foreach (UbiDate date in datesSansDSN)
                {
                    GenererFichierNoDSNMigrationCielCloud(date.BegOfMonth);
                }
            }
        }

        /// <summary>
        /// Without a date, writes NODS.txt at the root of the folder; with a date, writes a NODS
        /// file for that month and adds a line to the export report list.
        /// </summary>
        private void GenererFichierNoDSNMigrationCielCloud(UbiDate dateDSNMigration = null)
        {
            try
            {
                if (dateDSNMigration == null)
                {
                    //on genère un fichier NODS
                    System.IO.File.WriteAllText(_pathMigration + @"\NODS.txt", string.Empty);
                }
                else
                {
                    int month = dateDSNMigration.Month;
                    int year = dateDSNMigration.Year;
                    // The month is padded to two digits, so month 3 gives "03-" followed by the
                    // year. That string names both the subfolder and the file prefix.
                    string periode = month.ToString().PadLeft(2, '0') + "-" + year;

                    // The month subfolder is not created here; if it is missing, the write throws
                    // and the catch below drops the error, so no file is written.
                    System.IO.File.WriteAllText(_pathMigration + @"\" + periode + @"\" + periode + "_NODS.txt", string.Empty);

                    //spécifique à la migration de Ciel, ajoute un message d'alerte dans le compte-rendu
                    if (ExportDSN.listFichiersGeneres != null)
                    {
                        // The report entry is added only after the file write succeeds, because a
                        // failed write jumps straight to the catch.
                        ExportDSN.listFichiersGeneres.Add("Aucun export de la DSN de " + periode + " n'a été effectué. La déclaration n'est pas envoyée.");
                    }
                }
            }
            catch
            {
                //rien n'est fait, il n'y a pas de fichier NODS dans ce cas
            }
        }
    }
}
