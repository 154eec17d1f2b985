// Stands in for CalneLia.BillingCore.FileCopier.FacturXGenerator of the billing core library.
using System.Diagnostics;
using System.IO;
using CalneLia.BillingCore.Database;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// What the Factur-X tool is asked to do.
    /// </summary>
    public enum EnumOriginTraitementFacturX
    {
        AVOIR_CLIENT_OR_AVOIR_FOURNISSEUR,
        PRODUCTION_FACTURES,
        EXTRACTION_XML_FROM_FACTURX
    }

    /// <summary>
    /// What the Factur-X tool answered.
    /// </summary>
    public class ElectraResults
    {
        public string InformationsFacturX { get; set; }
    }

    /// <summary>
    /// Runs FacturXGen.exe of the program's folder on an invoice and keeps what it writes.
    /// </summary>
    public class FacturXGenerator
    {
        private readonly DatasCopyFilesOdbcGI2 datas;
        private readonly EnumOriginTraitementFacturX origine;
        private readonly string numeroFacture;
        private readonly string fichier;

        public FacturXGenerator(ref DatasCopyFilesOdbcGI2 datas, ref ClassBdd classBdd, EnumOriginTraitementFacturX origine, string numeroFacture, string fichier)
        {
            this.datas = datas;
            this.origine = origine;
            this.numeroFacture = numeroFacture;
            this.fichier = fichier;
        }

        public ElectraResults ElectraResults { get; } = new ElectraResults();

        public void OpenTraitementsFactureElectronique()
        {
            string exe = Path.Combine(datas.PathCoalaRacineCoalaExeFrm ?? string.Empty, "FacturXGen.exe");
            if (!File.Exists(exe))
                throw new FileNotFoundException("FacturXGen.exe introuvable", exe);
            ProcessStartInfo psi = new ProcessStartInfo(exe, "\"" + origine + "\" \"" + numeroFacture + "\" \"" + fichier + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (Process p = Process.Start(psi))
            {
                ElectraResults.InformationsFacturX = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
        }
    }
}
