/*
 * Reports facts about the running program. Name, version and dates are read from the program file
 * itself. Updates, the IDDN and the file names of the licence texts are read from the PRODUIT
 * section, and a missing key yields an empty string or the bare program folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>
    /// Product information of the running program: name, version and dates from its file, the
    /// rest from section PRODUIT of coala.ini:
    /// MISES_A_JOUR=installed updates, IDDN=short IDDN number,
    /// CGU=licence agreement file, LICENCES_TIERS=third-party licences file (both in the program folder).
    /// </summary>
    public class ProductInfoManager : IProductInfoMngtBusiness
    {
        private const string SectionProduit = "PRODUIT";

        public static readonly ProductInfoManager Instance = new ProductInfoManager();

        private static string ProgramFile
        {
            // Falls back to the executing assembly when GetEntryAssembly returns null, as it does
            // when no managed program started the process.
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location; }
        }

        private static string ProgramFolderFile(string key)
        {
            // A missing key combines to the program folder itself.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CoalaIniHelper.ReadKeySection(key, SectionProduit) ?? string.Empty);
        }

        public string GetProductName()
        {
            return FileVersionInfo.GetVersionInfo(ProgramFile).ProductName;
        }

        public string GetProductVersion()
        {
            return FileVersionInfo.GetVersionInfo(ProgramFile).ProductVersion;
        }

        public string GetProductDate()
        {
            // Short date in the current culture, from the file's last write time.
            return File.GetLastWriteTime(ProgramFile).ToShortDateString();
        }

        public string GetProductUpdates()
        {
            return CoalaIniHelper.ReadKeySection("MISES_A_JOUR", SectionProduit) ?? string.Empty;
        }

        public string GetEndUserLicenceAgreementFile()
        {
            return ProgramFolderFile("CGU");
        }

        public string GetSetupDate()
        {
            // Taken from the file's creation time, formatted like GetProductDate.
            return File.GetCreationTime(ProgramFile).ToShortDateString();
        }

        public string GetProductInterDepositDigitalNumber()
        {
            return CoalaIniHelper.ReadKeySection("IDDN", SectionProduit) ?? string.Empty;
        }

        public string GetThirdPartyComponentsLicenses()
        {
            string file = ProgramFolderFile("LICENCES_TIERS");
            // When the key is missing the path is the folder, for which File.Exists is false, so
            // an empty string comes back; a missing file does the same.
            return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }
    }
}
