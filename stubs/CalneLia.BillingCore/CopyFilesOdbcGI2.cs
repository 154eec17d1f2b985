// Stands in for CalneLia.BillingCore.FileCopier.CopyFilesOdbcGI2 of the billing core library.
using System;
using System.Collections.Generic;
using System.IO;
using CalneLia.BillingCore.Database;
using CalneLia.Core.Log;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// The lists of files a copy takes: each is a text file of the program's folder naming one
    /// file a line.
    /// </summary>
    public enum EnumListFilesTxtCopyX86
    {
        Datas,
        SynchroMp100,
        BinOdbcGI2Exex86
    }

    /// <summary>
    /// Copies the files of a list from a source folder into the program's folder; the files
    /// that could not be copied are written in the log folder.
    /// </summary>
    public class CopyFilesOdbcGI2
    {
        private readonly DatasCopyFilesOdbcGI2 datas;
        private string source;
        private string dossierLog;

        public CopyFilesOdbcGI2(ref DatasCopyFilesOdbcGI2 datas, ref ClassBdd classBdd)
        {
            this.datas = datas;
        }

        /// <summary>
        /// True when a file of the last copy failed.
        /// </summary>
        public bool ErreurOnCopyFiles { get; private set; }

        public void SetAttributesExportDossierCoala(string dossierSource)
        {
            source = dossierSource;
        }

        public void SetAttributesBinOdbcGI2Exex86(string dossierSource)
        {
            source = dossierSource;
        }

        public void SetAttributesErreursLog(string dossier)
        {
            dossierLog = dossier;
        }

        public void CopierExportDossierCoala(EnumListFilesTxtCopyX86 liste)
        {
            Copier(liste);
        }

        public void CopierBinOdbcGI2Exex86(EnumListFilesTxtCopyX86 liste)
        {
            Copier(liste);
        }

        private void Copier(EnumListFilesTxtCopyX86 liste)
        {
            List<string> erreurs = new List<string>();
            string fichierListe = Path.Combine(datas.PathCoalaRacineCoalaExeFrm ?? string.Empty, liste + ".txt");
            if (!File.Exists(fichierListe))
                erreurs.Add("Liste introuvable : " + fichierListe);
            else
            {
                foreach (string ligne in File.ReadAllLines(fichierListe))
                {
                    string nom = ligne.Trim();
                    if (nom.Length == 0)
                        continue;
                    try
                    {
                        File.Copy(Path.Combine(source ?? string.Empty, nom), Path.Combine(datas.PathCoalaRacineCoalaExeFrm, nom), true);
                    }
                    catch (Exception ex)
                    {
                        erreurs.Add(nom + " : " + ex.Message);
                    }
                }
            }
            ErreurOnCopyFiles = erreurs.Count > 0;
            TransfererErrorsOnLogs(erreurs, liste.ToString(), datas.EnDevGIFrm);
        }

        /// <summary>
        /// Appends the errors kept by a SQL manager to erreurs.log of the log folder.
        /// </summary>
        public void TransfererErrorsOnLogs(AddTreatError erreurs, string prefixe, bool enDev)
        {
            if (erreurs.ExistsTreatError)
                TransfererErrorsOnLogs(new List<string>(erreurs.GetError().ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None)), prefixe, enDev);
        }

        /// <summary>
        /// Appends the errors to erreurs.log of the log folder, each after the prefix; in a
        /// development folder they also go to the console.
        /// </summary>
        public void TransfererErrorsOnLogs(List<string> erreurs, string prefixe, bool enDev)
        {
            if (erreurs == null || erreurs.Count == 0 || string.IsNullOrEmpty(dossierLog))
                return;
            Directory.CreateDirectory(dossierLog);
            using (StreamWriter w = File.AppendText(Path.Combine(dossierLog, "erreurs.log")))
            {
                foreach (string e in erreurs)
                {
                    w.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + prefixe + " " + e);
                    if (enDev)
                        Console.WriteLine(prefixe + " " + e);
                }
            }
        }
    }
}
