/*
 * Reads a delimited text import file line by line and hands each selected line to
 * InsertTransaction, which derived classes implement. ConfigFilename picks the name of the
 * configuration resource from the import type. GetFieldValue gets one field from a raw line by
 * column position. ParseAndInsertData resets the counters, asks DoWeInsertThisLine about each
 * line, and reports any failure on a line without stopping the loop. It ends with the final
 * message and FinalAction.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class CSVStreamCommon : ImportStreamCommon
    {
        public CSVStreamCommon(MainImportHelper importHelper, MainImportHelper.ClassToImport classToImport) : base(importHelper, classToImport)
        {
        }

        public override string ConfigFilename
        {
 
            get 
            {
                // Each listed import type has its own grid configuration resource; Unknown and any
                // type not listed use the base class name.
                switch (ImportType)
                {
                    case MainImportHelper.ClassToImport.IBeneficiaireDADSU:
                        return "AlteTra.Velnefen.ImportPaie.FlatFileImport.CSVStreamBeneficiaires.xml";
                    case MainImportHelper.ClassToImport.IHonoraireDADSU:
                        return "AlteTra.Velnefen.ImportPaie.FlatFileImport.CSVStreamHonoraires.xml";

                    case MainImportHelper.ClassToImport.ISalarieActionsDSN:
                        return "AlteTra.Velnefen.ImportPaie.FlatFileImport.CSVStreamActionsDSN.xml";
                    case MainImportHelper.ClassToImport.ISalarieOptionsDSN:
                        return "AlteTra.Velnefen.ImportPaie.FlatFileImport.CSVStreamOptionsDSN.xml";
                    case MainImportHelper.ClassToImport.ISalarieBonsSouscriptionDSN:
                        return "AlteTra.Velnefen.ImportPaie.FlatFileImport.CSVStreamBonsSouscriptionDSN.xml";
                    case MainImportHelper.ClassToImport.ICotisationEtablissementDSN:
                        return "AlteTra.Velnefen.ImportPaie.FlatFileImport.CSVStreamCotisationsEtablissementDSN.xml"; 
                    case MainImportHelper.ClassToImport.Unknown:
                    default:
                        return base.ConfigFilename;
                }
            }
        }
        protected override string GetFieldValue(ImportColumn column, string line, DataRow row)
        {
            string value = null;
            // The line is split again for every column it is asked about, and each character of
            // SeparatorsString is a separator on its own, so ";," splits on either character.
            string[] tab = line.Split(GetImportModel().SeparatorsString.ToCharArray());
            // Position is nullable. With the line "a;b;c", Position 2 gives "c", while Position 3
            // or null gives null and a warning naming the column.
            if (column.Position != null && column.Position >= 0 && tab.Length > column.Position)
            {
                value = tab[column.Position.Value];
            }
            else
            {
                PrintWarning("Colonne absente : " + column.TitleKey);
            }
            return value;
        }

        public override void ParseAndInsertData(ImportModel importModel)
        {
            ImportModel = importModel;
            // The counter is zero-based and is incremented for every line read, including skipped
            // and failed ones. DoWeInsertThisLine therefore sees the physical line index, with the
            // first line at 0.
            CurrentLineNumber = 0;
            SuccessfullyInserted = 0;
            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing.
            using (FileStream fileStream = File.Open(ImportHelper.ImportFile.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (TextReader reader = new StreamReader(fileStream, Encoding.Default, true))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        if (DoWeInsertThisLine(importModel, CurrentLineNumber))
                        {
                            InsertTransaction(line);
                        }
                    }
                    catch (Exception e)
                    {
                        // The error is reported and the loop goes on to the next line, so one bad
                        // line does not stop the import.
                        PrintError(e.Message);
                    }

                    CurrentLineNumber++;
                }
                // Runs once, after the last line, inside the using block so the file is still
                // open.
                PrintFinalMessage();
                FinalAction();
            }
        }

    }
}
