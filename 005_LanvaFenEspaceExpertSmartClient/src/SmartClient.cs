/*
 * Synchronizes the local program folder from a shared site folder when that folder is reachable,
 * then launches either a protocol link or the locally installed mirevan.exe. Main reads the
 * command-line flags and loads the drive table and the Site path from a Coala ini file chosen by
 * the user's directory groups. When the site's assembly folder exists, Main runs
 * UpdateEspaceExpert behind a splash window and then calls LanceExecutable. UpdateEspaceExpert
 * compares the installed .NET Framework release with the one mirevan.exe targets, checks that
 * changed local files can be opened for writing, and copies differing files and folders into the
 * startup directory. Static fields carry state between these steps: Disques must be loaded before
 * Site is resolved, and splash must exist before UpdateEspaceExpert touches its progress bar.
 */
using System;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows.Forms;
using CalneLia.Installation;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Collections;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using SmartClient.GeSfa;
using System.Runtime.Versioning;
using System.Reflection;
using System.Linq;
using LanvaFen.Tools;

namespace LanvaFen.EspaceExpert.SmartClient
{
    /// <summary>
    /// All members are static and share the fields below, so the methods depend on Main having set
    /// those fields first.
    /// </summary>
    static class SmartClient
    {
        /// <summary>
        /// Tableau de correspondance pour le site / disque.
        /// </summary>
        private static Hashtable oDisques = null;
        /// <summary>
        /// Startup delay in milliseconds, taken from the value after -wait; zero skips the sleep.
        /// </summary>
        private static int delai = 0;
        /// <summary>
        /// False when -fonction is passed; the splash is then never shown, though it is still
        /// created and its progress bar still updated.
        /// </summary>
        private static bool withSplash;
        /// <summary>
        /// True when -update is passed, so Main only synchronizes files and launches nothing
        /// afterwards.
        /// </summary>
        private static bool withUpdate;
        /// <summary>
        /// Set in Main when the site assembly folder holds Core.stp; only then does
        /// UpdateEspaceExpert compare the two Core.stp files.
        /// </summary>
        private static bool withCoreStp;
        /// <summary>
        /// Prefix that routes the first argument to the protocol branch of LanceExecutable; it is
        /// inserted unescaped into a regular expression, where its characters all match literally.
        /// </summary>
        private static string SageGeProtocol = "sagege://";
        /// <summary>
        /// Cache for CheminCoalaIni; every return path sets it, so the group lookup runs at most
        /// once per process.
        /// </summary>
        private static string cheminCoalaIni = null;

        /// <summary>
        /// Tableau de correspondance pour le site / disque.
        /// </summary>
        public static Hashtable Disques
        {
            // Null until InitializeDisques runs; InitializeSite and the copy step in
            // UpdateEspaceExpert both read it, so it must be loaded first.
            get { return oDisques; }
        }

        /// <summary>
        /// Chemin du fichier CoalaIni calculé à partir de la racine du groupe de l'utilisateur si il existe.
        /// &#xA;Sinon, coala.ini par défaut.
        /// </summary>
        /// <returns>Le chemin du fichier ini.</returns>
        public static string CheminCoalaIni()
        {
            // The first result is kept for the whole process, so later group membership changes
            // are not seen.
            if(cheminCoalaIni != null)
                return cheminCoalaIni;

            // Collects the lowercased names of the .ini files in the startup folder, leaving out
            // coala.ini because it serves only as the fallback.
            List<string> iniFiles = new List<string>();
            DirectoryInfo dir = new DirectoryInfo(Application.StartupPath);
            foreach (FileInfo iniFile in dir.GetFiles())
            {
                string fileName = iniFile.Name.ToLower();
                if (fileName.EndsWith(".ini"))
                {
					// Names are lowercased, so the group lookup below lowercases the group names
					// too. The first group in CurrentUserGroups order that
					// has an ini file wins.
					if(fileName != "coala.ini") iniFiles.Add(fileName);
				}
            }
			// With no group-specific ini file present, the directory group lookup is skipped
			// entirely.
			if(iniFiles.Count == 0)
			{
                cheminCoalaIni = Path.Combine(Application.StartupPath, "coala.ini");
                return cheminCoalaIni;
            }
			// Example: groups [Compta, Paie] with files paie.ini and compta.ini give
			// StartupPath\Compta.ini, and the returned path keeps the group name's own casing.
			List<string> ActiveDirectoryGroups = ActiveDirectoryHelper.CurrentUserGroups;
			foreach(string group in ActiveDirectoryGroups)
			{
				if(iniFiles.Contains(group.ToLower() + ".ini"))
				{
					cheminCoalaIni = Path.Combine(Application.StartupPath, group + ".ini");
					return cheminCoalaIni;
				}
			}
			// No group matched a file, so the default coala.ini path is returned even if that file
			// does not exist.
			cheminCoalaIni = Path.Combine(Application.StartupPath, "coala.ini");
			return cheminCoalaIni;
		}

        /// <summary>
        /// Propriété en lecture seule qui retourne le répertoire du site Coala.
        /// </summary>
        public static string Site
        {
            // Set only by InitializeSite; it stays null when the ini value has no colon, and
            // Connecte then reports false.
            get;
            private set;
        }

        /// <summary>
        /// Reads the site key of the given section and maps it to a local path through the Disques
        /// table, so InitializeDisques must already have run for the same section.
        /// </summary>
        private static void InitializeSite(string section)
        {
            IniFile iniFile = new IniFile(CheminCoalaIni());
            string value = iniFile.IniReadValue(section, "site");
            string site = null;

            if (value.Contains(":"))
            {
                // Only the text between the first and second colon is kept. Example:
                // 'S:/coala/site' gives '/coala/site', and a Disques entry with key '/coala' and
                // value 'C:\Coala' turns it into 'C:\Coala/site'.
                site = value.Split(':')[1];
                // Each mapping is applied as a plain substring replacement over the whole string,
                // in the hashtable's enumeration order.
                IDictionaryEnumerator oEnumerator = Disques.GetEnumerator();
                while (oEnumerator.MoveNext())
                    site = site.Replace(oEnumerator.Key.ToString(), oEnumerator.Value.ToString());
            }
            // CONFIGURATION falls back to PORTABLE when its site is missing or absent on disk; the
            // PORTABLE result is accepted as it is, so the recursion stops after one level.
            if (section == "CONFIGURATION")
            {
                // Disques is reloaded from PORTABLE before the PORTABLE site is resolved, because
                // the site text is mapped with whatever table is current.
                if (site == null || !System.IO.Directory.Exists(site))
                {
                    InitializeDisques("PORTABLE");
                    InitializeSite("PORTABLE");
                    return;
                }
            }

            Site = site;
        }

        /// <summary>
        /// Rebuilds the drive table from the section's Disques key and replaces any earlier table,
        /// so the PORTABLE fallback discards the CONFIGURATION mappings.
        /// </summary>
        private static void InitializeDisques(string section)
        {
            IniFile iniFile = new IniFile(CheminCoalaIni());
            oDisques = new Hashtable();

            // Entries are separated by semicolons; empty entries, such as the one after a trailing
            // semicolon, are skipped below.
            string[] listeChemins = iniFile.IniReadValue(section, "Disques").Split(';');
            foreach (string cheminDisque in listeChemins)
            {
                if (cheminDisque != "")
                {
                    // The first space separates the key from the value, and the remaining parts
                    // are joined again so the value may contain spaces. Example: '/coala C:\My
                    // Data' gives key '/coala' and value 'C:\My Data'; an entry without a space
                    // gives an empty value.
                    string[] Disque = cheminDisque.Split(' ');
                    string key = Disque[0];
                    string value = string.Join(" ", Disque, 1, (Disque.Length - 1));
                    // Hashtable.Add throws on a duplicate key, so a repeated key aborts
                    // initialization with an exception that is thrown outside Main's try block.
                    oDisques.Add(key, value);
                }
            }
        }

        /// <summary>
        /// Propriété en lecture seule qui retourne la version d'internet explorer.
        /// </summary>
        /// <returns>La version, ou 0.0 si pas d'information</returns>
        static Version GetVersionIE()
        {
            // The key is opened read-only and disposed after use; if the key is missing, the
            // method falls through to version 0.0.
            using (RegistryKey versionKey = 
                Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\"))
            {
                if (versionKey != null)
                {
                    // svcVersion is preferred, and Version is read only when svcVersion is absent
                    // or empty. Example: '11.0.9600.19036' parses to Major 11, which passes the
                    // check of 10 in LanceExecutable.
                    var version = versionKey.GetValue("svcVersion", "").ToString();
                    if (String.IsNullOrEmpty(version))
                        version = versionKey.GetValue("Version", "").ToString();

                    Version parsed;
                    // Version.TryParse accepts two to four numeric parts, so an unparsable string
                    // also ends in 0.0.
                    if (Version.TryParse(version, out parsed))
                        return parsed;
                }
            }

            return new Version(0, 0);
        }

        /// <summary>
        /// Propriété en lecture seule indiquant si l'application est connectée à Coala.
        /// </summary>
        /// <returns>Vrai si l'application est connectée à Coala, faux sinon</returns>
        static private bool Connecte()
        {
            // Directory.Exists returns false for a null Site, so an unresolved site counts as not
            // connected.
            return Directory.Exists(Site);
        }

        /// <summary>
        /// Méthode de lancement d'un export application .
        /// </summary>
        /// <param name="args">la chaîne de commande de l'exécutable.</param>
        public static void LanceExecutable(string[] args)
        {
            Regex sageGeRegex = new Regex("^" + SageGeProtocol + "(.*)");
            // Only the first argument is tested; with no arguments, Match.Empty has Success false
            // and selects the installed-executable branch.
            Match match = args.Length > 0 ? sageGeRegex.Match( args[0].ToString() ) : Match.Empty;
            if (match.Success)
            {
                // GeSfaQuery receives both the prefix and the full link, and its Auth0 value is
                // what decides below whether a session is already running.
                var query = new GeSfaQuery(SageGeProtocol, args[0]);
                try
                {
                    ProgramManager pm = new ProgramManager();

                    GeSfaSessionInfo geSfaSessionInfo;
                    // A running session receives the link as a command over its HTTP port, so no
                    // second program is started.
                    if (pm.IsProgramRunning(query.Auth0, out geSfaSessionInfo))
                    {
                        var port = geSfaSessionInfo.HttpPort;
                        // A session with no known port cannot be reached, so this error ends in
                        // the message box below.
                        if (port == null)
                        {
                            throw new Exception("Can't find http port");
                        }

                        ProgramDriver driver = new ProgramDriver();
                        // The asynchronous send is waited on synchronously; ConfigureAwait(false)
                        // lets its continuation run on a pool thread instead of needing this
                        // blocked thread when a UI synchronization context is present.
                        driver.SendCommand(port.Value, query).ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    else
                    {
                        pm.LaunchProgram(query);
                    }
                }
                catch (Exception e)
                {
                    // Exceptions with an empty message are dropped without showing any message
                    // box.
                    if (!string.IsNullOrEmpty(e.Message))
                        MessageBox.Show(e.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // version installée du smartclient
            else
            {
                // Every first argument that is not a sagege link lands here, and the whole
                // argument list is passed on to mirevan.exe.
                string pathInstalled = Application.StartupPath + "/mirevan.exe";

                // Code commun à l'exe SmartClient et à l'App du Dock (PopUp dossier)
                GlobalContext.RepertoireSite = Site;
                GlobalContext.EstDisqueUnix = true;
                // EstLocal is the inverse of Connecte, so it is true when the site directory
                // cannot be reached.
                GlobalContext.EstLocal = !Connecte();

                // A null rights result stops the launch before the prerequisite check.
                if (CoalaHelper.GetGestionDroitsCoala() == null)
                {
                    MessageBox.Show("Droits null...", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Launching requires the IE version read from the registry to be 10 or more, and
                // mirevan.exe (the lowercase name the update copies it under) to be present next to this executable.
                if (GetVersionIE().Major >= 10 && System.IO.File.Exists(pathInstalled))//version min (utilisée par la pop-up)
                    ExecuteCommand(pathInstalled, string.Join(" ", args));
                else
                    MessageBox.Show("Impossible de lancer le programme\n\nVotre ordinateur ne respecte pas les prérequis.\nVous devez disposer de la version d'Internet Explorer 10 minimum.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts the process and returns at once without waiting for it; the return value is
        /// always 0.
        /// </summary>
        public static int ExecuteCommand(string cmd, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(cmd);
            info.CreateNoWindow = true;
            info.Arguments = args;
            System.Diagnostics.Process.Start(info);
            return 0;
        }

        /// <summary>
        /// Windows Forms and its message boxes need a single-threaded apartment on the main thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            List<string> list = new List<string>(args);

            #region Initialization variables

            withSplash = !list.Contains("-fonction"); //En mode Fonction, on a pas de Splash
            withUpdate = list.Contains("-update"); //Le SmartClient doit il se mettre à jour
            withCoreStp = false;
            // A value must follow -wait and parse as an integer; otherwise the index or
            // Int32.Parse throws before any try block.
            if (list.Contains("-wait"))
            {
                delai = Int32.Parse(list[list.IndexOf("-wait") + 1]);
            }

            #endregion //Initialization variables

            // Example: -wait 2000 pauses two seconds before anything else runs.
            if (delai > 0)
            {
                System.Threading.Thread.Sleep(delai);
            }

            #region Excluded files
            // Ajout fichiers à ne pas mettre à jour.
            excludedFiles = new ArrayList();
            // The names are lowercase because every lookup in excludedFiles uses lowercased file
            // names.
            excludedFiles.Add("_estamp_");
            excludedFiles.Add("assembly.tar");
            excludedFiles.Add("espaceexpertclient.exe");
            #endregion //Excluded files

            // The order matters: InitializeSite maps its value through the table that
            // InitializeDisques loads.
            InitializeDisques("CONFIGURATION");
            InitializeSite("CONFIGURATION");

            //Emplacement Source depuis lequelle récupérer les .dll
            dirSrc = new DirectoryInfo(Site + "/bin/EspaceExpert/Assembly");

            //Verif si connecte espaceExpert
            if (!Connecte() || !dirSrc.Exists)
            {
                // With no reachable site or assembly folder, no update is attempted, and the
                // launch uses whatever is installed locally.
                LanceExecutable(args);
            }
            else
            {
                try
                {
                    //Mise à jour de smartClient
                    splash = new Splash();
                    // The splash is created even when it stays hidden, because UpdateEspaceExpert
                    // drives its progress bar in every case.
                    if (withSplash)
                    {
                        splash.Show();
                    }
                    // Lets the splash paint before the synchronous update blocks the thread.
                    Application.DoEvents();

                    if (File.Exists(Site + "/bin/EspaceExpert/Assembly" + "/Core.stp"))
                    {
                        withCoreStp = true;
                    }

                    // The result is false only when the framework check fails; identical Core.stp
                    // files and copy errors still return true.
                    bool bReussite = UpdateEspaceExpert();

                    if (withSplash)
                    {
                        splash.Close();
                    }

                    // With -update the program stops after synchronizing, even on success.
                    if (!withUpdate && bReussite)
                    {
                        LanceExecutable(args);
                    }
                }
                catch (Exception)
                {
                    // Any exception from the splash, the update or the launch ends here with a
                    // generic message.
                    Console.WriteLine("Une erreur s'est produite. Merci de contacter votre administrateur.");
                    MessageBox.Show("Une erreur s'est produite. Merci de contacter votre administrateur.");
                }
            }
        }

        #region Synchronisation de fichiers

        /// <summary>
        /// Code permettant la mise à jour de l'espace export
        /// Mise à jour de l'exécutable et des librairies associées
        /// </summary>
        static System.IO.DirectoryInfo dirSrc = null;
        /// <summary>
        /// Set to the startup folder at copy time; every synchronized file goes to this folder.
        /// </summary>
        static System.IO.DirectoryInfo dirDst = null;
        /// <summary>
        /// Returns false only when the installed framework is older than the one mirevan.exe
        /// targets or its version cannot be checked; the caller then skips the launch.
        /// </summary>
        static public bool UpdateEspaceExpert()
        {
            // Reused as a flag: false means the Core.stp files match and the whole update is
            // skipped, yet the method still returns true at the end.
            bool bReussite = true;

            //Si le fichier de personnalisation Core.stp est identique alors on ne met pas a jour!
            if (withCoreStp)
            {
                System.IO.FileInfo fiSmart = new System.IO.FileInfo(Application.StartupPath + "/Core.stp");
                System.IO.FileInfo fiEE = new System.IO.FileInfo(Site + "/bin/EspaceExpert/Assembly" + "/Core.stp");
                // Both files must exist; otherwise the comparison is skipped and the update runs.
                if (fiSmart.Exists && fiEE.Exists)
                {
                    string texteSmart = null;
                    string texteEE = null;
                    System.IO.StreamReader srSmart;
                    System.IO.StreamReader srEE;

                    srSmart = new System.IO.StreamReader(fiSmart.FullName);
                    srEE = new System.IO.StreamReader(fiEE.FullName);
                    // A read failure leaves one text null, which makes the files count as
                    // different below, so the update runs.
                    try
                    {
                        texteSmart = srSmart.ReadToEnd();
                        texteEE = srEE.ReadToEnd();
                    }
                    catch
                    { }
                    finally
                    {
                        srSmart.Close();
                        srEE.Close();
                    }

                    // The files are compared by full text content, not by timestamp.
                    if (texteSmart != null && texteEE != null && texteSmart == texteEE)
                    {
                        // On ne fait pas la mise à jour
                        bReussite = false;
                    }
                }
            }

            if (bReussite)
            {
                try
                {
                    string sLink = "https://support.example/fiche-framework-net";

                    // Runs before any copy: if the installed release is below the one mirevan.exe
                    // targets, the user may open the help page, and the update and the launch are
                    // abandoned.
                    if (!IsTheFrameworkUpToDate())
                    {
                        if (MessageBox.Show("Un composant de votre ordinateur doit être actualisé (Microsoft Framework .NET)." + Environment.NewLine +
                            "Génération Expert nécessite obligatoirement que ce composant soit à jour." + Environment.NewLine + Environment.NewLine +
                            "Voulez-vous consulter la fiche expliquant comment mettre à jour le composant Microsoft Framework .NET ?",
                            "Erreur Version Framework", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(sLink);
                        }

                        return false;
                    }

                    // A second check that does not block: below 528040, the value
                    // TransformVersionToReleaseNumber gives for 4.8, the user is only warned and
                    // the update continues.
                    if (GetFrameworkInstalled() < 528040)
                    {
                        if (MessageBox.Show("Un composant de votre ordinateur doit être actualisé (Microsoft Framework .NET) avant la mise à jour de juin de Génération Experts." + Environment.NewLine +
                            "ATTENTION! A partir de cette mise à jour, votre produit ne pourra plus s'ouvrir tant que ce composant ne sera pas à jour." + Environment.NewLine + Environment.NewLine +
                            "Voulez-vous consulter la fiche expliquant comment mettre à jour le composant Microsoft Framework .NET ?",
                            "Information Version Framework", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(sLink);
                        }
                    }
                }
                catch (InstallationException e)
                {
                    // InstallationException means that mirevan.exe is missing from the site folder
                    // or could not be copied to the temp folder.
                    MessageBox.Show(e.Message, "Erreur Installation Version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                catch (FrameworkException e)
                {
                    // FrameworkException covers every failure to read or map the target framework,
                    // because IsTheFrameworkUpToDate wraps its inner errors in it.
                    MessageBox.Show(e.Message, "Erreur Framework Version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //Emplacement de destination où copier les dll
                dirDst = new DirectoryInfo(Application.StartupPath);
                //Récupérer fichiers dlls sur en local
                FileInfo[] filedlls = dirSrc.GetFiles();
                // The names from both folders are lowercased below so that the membership tests
                // ignore case.
                FileInfo[] fileUnix = dirDst.GetFiles();
                System.Collections.ArrayList arrayFileInfoSrc = new System.Collections.ArrayList();
                System.Collections.ArrayList arrayFileInfoDst = new System.Collections.ArrayList();
                // Will hold the lowercased names that exist in both folders and are not excluded;
                // only these files can already be open locally.
                System.Collections.ArrayList arrayFileDiffFileInfoSrc = new System.Collections.ArrayList();
                bool Ok = true;

                //Array source
                foreach (FileInfo si in filedlls)
                {
                    arrayFileInfoSrc.Add(si.Name.ToLower());
                }
                //Array dest
                foreach (FileInfo sin in fileUnix)
                {
                    arrayFileInfoDst.Add(sin.Name.ToLower());
                }
                //FileInfo différent entre les répertoire source & destination pour synchronisation des fichiers
                //compare src avec dest, évite les exceptions lors des tests...
                foreach (string elementListSource in arrayFileInfoSrc)
                {
                    // A file that exists only at the source cannot be locked locally yet, so only
                    // files present on both sides get a write check.
                    if (arrayFileInfoDst.Contains(elementListSource)
                        && !excludedFiles.Contains(elementListSource))
                    {
                        arrayFileDiffFileInfoSrc.Add(elementListSource.ToLower());
                    }
                }

                //On verifie que tous nos fichier sont disponibles en écriture
                foreach (string sele in arrayFileDiffFileInfoSrc)
                {
                    FileInfo fi1 = new FileInfo(Site + "/bin/EspaceExpert/Assembly" + "/" + sele);
                    FileInfo fi2 = new FileInfo(Application.StartupPath + "/" + sele);
                    // Only files that will actually be replaced are tested; equal timestamps mean
                    // no copy and no lock test.
                    if (fi1.LastWriteTime != fi2.LastWriteTime)
                    {
                        // With 2 retries, a locked file is tried three times, one second apart,
                        // before the update stops.
                        if (!TryOpenWrite(fi2, 2))
                        {
                            // si un fichier est indisponible, on arrète tout
                            Ok = false;
                            // Ok stays false, so the copy step is skipped, and the method still
                            // returns true.
                            if (withSplash) splash.Close();
                            MessageBox.Show("Problème de mise à jour. Merci de vérifier que l'application n'est pas déjà lancée." + Environment.NewLine + "Le fichier " + fi2.FullName + " n'est pas accessible en écriture");
                            break;
                        }
                    }
                }

                //Copier fichier les dlls à partir du répertoire source vers la destination si pas existant
                if (Ok && oDisques.Count > 0)
                {
                    // The copy runs only when the write check passed and the drive table has at
                    // least one entry, so an empty Disques section disables copying.
                    string AssemblyTempFolder = "";
                    DirectoryInfo di = null;
                    AssemblyTempFolder = Site + "/bin/EspaceExpert/Assembly";
                    if (Directory.Exists(AssemblyTempFolder))
                    {
                        di = new DirectoryInfo(AssemblyTempFolder);
                        // The maximum is the entry count plus one, so after one increment per
                        // entry the bar ends one step short of full.
                        splash.progressBar1.Maximum = di.GetFileSystemInfos().Length + 1;
                        splash.progressBar1.Minimum = 0;
                        splash.progressBar1.Value = 0;

                        foreach (FileSystemInfo fsi in di.GetFileSystemInfos())
                        {
                            try
                            {
                                // On update la barre de progression.
                                splash.progressBar1.Value++;
                                if (withSplash)
                                {
                                    splash.Refresh();
                                }
                                // Exclusions are matched on lowercased names, which is why
                                // excludedFiles holds lowercase entries.
                                if (!excludedFiles.Contains(fsi.Name.ToLower()))
                                {
                                    // Subfolders are mirrored into a lowercase-named local folder
                                    // through RecursiveCopy.
                                    if ((fsi.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                                    {
                                        string tempFolder = Application.StartupPath + "/" + fsi.Name.ToLower();
                                        DirectoryInfo dirSource = new DirectoryInfo(fsi.FullName);
                                        DirectoryInfo dirDest = new DirectoryInfo(tempFolder);
                                        RecursiveCopy(dirSource, dirDest);
                                    }
                                    else
                                    {
                                        FileInfo fi2 = new FileInfo(Application.StartupPath + "/" + fsi.Name);
                                        // Copies when the local file is missing or its timestamp
                                        // differs in either direction, so an older site file also
                                        // replaces a newer local one.
                                        if (!fi2.Exists || fsi.LastWriteTime != fi2.LastWriteTime)
                                        {
                                            // The local name is lowercased, and any existing file
                                            // there is overwritten.
                                            System.IO.File.Copy(fsi.FullName, Application.StartupPath + "/" + fsi.Name.ToLower(), true);
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // si un fichier est indisponible, on arrète tout
                                if (withSplash) splash.Close();
                                MessageBox.Show("Erreur de copie. Merci de vérifier que l'application n'est pas déjà lancée. " + e.Message);
                                // The first failing entry stops the loop; returning true lets Main
                                // launch with the files copied so far.
                                return true;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Opens the file for writing and closes it without writing, to test whether another
        /// process holds it; FileInfo.OpenWrite does not truncate, so the content is unchanged.
        /// </summary>
        public static bool TryOpenWrite(FileInfo info, int retries = 2)
        {
            try
            {
                using (var _ = info.OpenWrite())
                {
                    //rien à faire là ... 
                }
            }
            catch (IOException)
            {
                // Only IOException, the usual result of a sharing lock, is retried, with one
                // second between attempts. Example: retries 2 leads to attempts with 2, 1 and 0
                // retries left, about two seconds of waiting in total.
                if (retries > 0)
                {
                    System.Threading.Thread.Sleep(1000);
                    return TryOpenWrite(info, (retries = retries - 1));
                }

                return false;
            }
            catch
            {
                // Any other failure, such as denied access, returns false at once with no retry.
                return false;
            }

            return true;
        }


        /// <summary>
        /// Mirrors a folder tree and creates missing destination folders; unlike the top-level
        /// loop, it applies no exclusions and keeps names as they are.
        /// </summary>
        private static void RecursiveCopy(DirectoryInfo sourcedirectory, DirectoryInfo destDirectory)
        {
            if (!destDirectory.Exists)
            {
                destDirectory.Create();
            }

            //Copier les fichiers
            FileInfo[] files = sourcedirectory.GetFiles();
            foreach (FileInfo file in files)
            {
                FileInfo filedest = new FileInfo(Path.Combine(destDirectory.FullName, file.Name));
                // Same rule as for top-level files: copy when the file is missing or its last
                // write time differs at all.
                if (!filedest.Exists || file.LastWriteTime != filedest.LastWriteTime)
                {
                    System.IO.File.Copy(file.FullName, filedest.FullName, true);
                }
            }

            //Copier les sous-repertoires
            DirectoryInfo[] directorys = sourcedirectory.GetDirectories();
            // The recursion is depth-first, and each subfolder is created on entry by the Exists
            // check above.
            foreach (DirectoryInfo folder in directorys)
            {
                DirectoryInfo folderdest = new DirectoryInfo(Path.Combine(destDirectory.FullName, folder.Name));
                RecursiveCopy(folder, folderdest);
            }
        }

        #endregion  //Synchronisation de fichiers

        /// <summary>
        /// Ajout fichiers à ne pas mettre à jour
        /// </summary>
        private static ArrayList excludedFiles;

        /// <summary>
        /// Splash d'affichage durant la mise à jour.
        /// </summary>
        private static Splash splash;

        #region FrameworkVersion

        /// <summary>
        /// Compares the installed .NET Framework release with the one mirevan.exe in the site
        /// folder declares in its TargetFrameworkAttribute; failures come out as
        /// InstallationException or FrameworkException.
        /// </summary>
        private static bool IsTheFrameworkUpToDate()
        {
            string path = Path.Combine(Site, "bin", "EspaceExpert", "Assembly", "mirevan.exe");
            // The assembly is inspected from a copy in the temp folder, so the load touches the
            // copy rather than the file in the site folder.
            string cachedPath = Path.Combine(Path.GetTempPath(), "mirevan.exe");
            if (!File.Exists(path))
                throw new InstallationException();
            
            if (File.Exists(cachedPath))
                File.Delete(cachedPath);
            
            try
            {
                // Copy errors are rethrown as InstallationException, keeping the original message.
                File.Copy(path, cachedPath, true);
            }
            catch (Exception ex)
            {
                throw new InstallationException(ex.Message);
            }
            
            try
            {
                // ReflectionOnlyLoadFrom reads metadata without running the assembly, and
                // GetCustomAttributesData is used because attributes cannot be instantiated in a
                // reflection-only load.
                var attribute = Assembly
                    .ReflectionOnlyLoadFrom(cachedPath)
                    .GetCustomAttributesData()
                    .FirstOrDefault(attr => attr.AttributeType == typeof(TargetFrameworkAttribute));
                if (attribute != null && attribute.ConstructorArguments.Any())
                {
                    // Example: '.NETFramework,Version=v4.7.2' parses to Version 4.7.2, which maps
                    // to 461808; the framework counts as current when the registry Release is at
                    // least that value.
                    var version = new FrameworkName((string)attribute.ConstructorArguments[0].Value);
                    var intVersion = TransformVersionToReleaseNumber(version.Version);
                    return GetFrameworkInstalled() >= intVersion;
                }
                
                // This exception is thrown inside the try, so the catch below wraps it again, just
                // as it wraps errors from TransformVersionToReleaseNumber.
                throw new FrameworkException("Impossible de récupérer la version du framework du fichier " + path + ".");
            }
            catch (Exception e)
            {
                throw new FrameworkException("Impossible de récupérer la version du framework du fichier " + path + ".", e);
            }
        }

        private static int GetFrameworkInstalled()
        {
            // Registry.GetValue returns null when the key is absent and the default 0 when only
            // the value is missing, so both cases give 0.
            object value = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release",0);
            if (value != null)
            {
                return (int)value;
            }

            return 0;
        }

        /// <summary>
        /// Voir la documentation https://docs.microsoft.com/en-us/dotnet/framework/migration-guide/how-to-determine-which-versions-are-installed
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private static int TransformVersionToReleaseNumber(Version version)
        {
            // The checks run from most to least specific, so each three-part version is tested
            // before its two-part fallback. Example: 4.7 has Build -1 and falls past the 4.7.2 and
            // 4.7.1 tests to 460798; any 4.8 build matches here.
            if (version.Major == 4 && version.Minor == 8)
                return 528040;

            if (version.Major == 4 && version.Minor == 7 && version.Build == 2)
                return 461808;

            if (version.Major == 4 && version.Minor == 7 && version.Build == 1)
                return 461308;

            if (version.Major == 4 && version.Minor == 7)
                return 460798;

            if (version.Major == 4 && version.Minor == 6 && version.Build == 2)
                return 394802;

            if (version.Major == 4 && version.Minor == 6 && version.Build == 1)
                return 394254;

            if (version.Major == 4 && version.Minor == 6)
                return 393295;
            
            if (version.Major == 4 && version.Minor == 5 && version.Build == 2)
                return 379893;
            
            if (version.Major == 4 && version.Minor == 5 && version.Build == 1)
                return 378675;
            
            if (version.Major == 4 && version.Minor == 5)
                return 378389;

            // A major version other than 4, or a 4.x minor outside 5 to 8, ends here and becomes a
            // FrameworkException in the caller.
            throw new FrameworkException($"Framework {version.Major}.{version.Minor}.{version.Build} non géré.");
        }

        #endregion
    }
}
