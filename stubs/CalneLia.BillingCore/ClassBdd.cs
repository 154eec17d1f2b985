// Stands in for CalneLia.BillingCore.FileCopier.ClassBdd of the billing core library.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CalneLia.BillingCore.Database;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// The helpers of a copy, set up from its data: the Coala settings, the SQL structures, the
    /// texts of errors, the temporary files and the dates.
    /// </summary>
    public class ClassBdd
    {
        private readonly DatasCopyFilesOdbcGI2 datas;

        public ClassBdd(ref DatasCopyFilesOdbcGI2 datas)
        {
            this.datas = datas;
        }

        public CoalaIni CoalaIni { get; private set; }

        public CoalaIniSql CoalaIniSql { get; private set; }

        public CopyLibrary CopyLibrary { get; private set; }

        public CopyLibraries CopyLibraries { get; private set; }

        public LibraryDateTime LibraryDateTime { get; private set; }

        /// <summary>
        /// Makes the helpers and links them to the data.
        /// </summary>
        public void SetClassBdd()
        {
            CoalaIni = new CoalaIni(datas);
            CoalaIniSql = new CoalaIniSql(datas);
            CopyLibrary = new CopyLibrary();
            CopyLibraries = new CopyLibraries();
            LibraryDateTime = new LibraryDateTime();
            datas.ClassBdd = this;
        }
    }

    /// <summary>
    /// The Coala settings of the copy.
    /// </summary>
    public class CoalaIni
    {
        private readonly DatasCopyFilesOdbcGI2 datas;

        public CoalaIni(DatasCopyFilesOdbcGI2 datas)
        {
            this.datas = datas;
        }

        /// <summary>
        /// Name of the settings file of the Coala program: its folder's coala.ini.
        /// </summary>
        public string szRenvCalculeNameIniCoalaExe()
        {
            return Path.Combine(datas.PathCoalaRacineCoalaExeFrm ?? string.Empty, "coala.ini");
        }

        /// <summary>
        /// True when the program runs from a development folder (one named "Debug").
        /// </summary>
        public bool GetEnDevGI()
        {
            return (datas.PathCoalaRacineCoalaExeFrm ?? string.Empty).TrimEnd('\\', '/').EndsWith("Debug", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The folder of the temporary files of the local bases, made when missing.
        /// </summary>
        public string szPathLocalBasesTemporaryFiles()
        {
            string folder = datas.PathTemporaryFiles ?? Path.GetTempPath();
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>
    /// The SQL structures of the site.
    /// </summary>
    public class CoalaIniSql
    {
        private readonly DatasCopyFilesOdbcGI2 datas;

        public CoalaIniSql(DatasCopyFilesOdbcGI2 datas)
        {
            this.datas = datas;
        }

        /// <summary>
        /// Reads the .sql files of the site's local\bases\sql folder: table name, script.
        /// </summary>
        public void LoadAllStruSqlSvr(ref Dictionary<string, string> structures)
        {
            structures = new Dictionary<string, string>();
            string folder = Path.Combine(datas.PathLocalBases ?? string.Empty, "sql");
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.sql"))
                structures[Path.GetFileNameWithoutExtension(file)] = File.ReadAllText(file);
        }
    }

    /// <summary>
    /// Texts of the errors of a copy.
    /// </summary>
    public class CopyLibrary
    {
        public string FormateException(string message, Exception ex, string complement)
        {
            return message + " : " + ex.Message + (string.IsNullOrEmpty(complement) ? string.Empty : " (" + complement + ")");
        }
    }

    /// <summary>
    /// Names of the temporary files.
    /// </summary>
    public class CopyLibraries
    {
        /// <summary>
        /// A new name of JSON file: the prefix, the date and time, a unique part.
        /// </summary>
        public string szRenvFileTempoJson(string prefix)
        {
            return prefix + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N") + ".json";
        }
    }

    /// <summary>
    /// Dates of the invoices.
    /// </summary>
    public class LibraryDateTime
    {
        /// <summary>
        /// The date of a text yyyy-mm-dd, null when it is none.
        /// </summary>
        public DateTime? vRenvoieDateWithAAAAMMJJWithTiret(string text)
        {
            DateTime d;
            if (DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return null;
        }

        /// <summary>
        /// The first day of the month of the date.
        /// </summary>
        public DateTime? vRechDateDebMois(DateTime? date)
        {
            return date == null ? null : new DateTime(date.Value.Year, date.Value.Month, 1);
        }
    }
}
