#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using Valdera.Kernel.Core;

#endregion

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    /// <summary>
    /// Helper pour l'importation d'excel sous formes de grille et d'apreçu
    /// </summary>
  internal class ImportWizardExcelHelper
  {
    #region Methods internal


    internal static void InitAllLines(ImportWizardHandler wizardHandler, bool hasHeader)
    {
      wizardHandler.AllLines.Clear();
      wizardHandler.HeaderFields.Clear();

      var dataTable = ((ImportOleDbStreamCommon)
                       wizardHandler.CommonStream).GetDataTable(true);

      int rowN = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        var dataList = new List<string>();
        foreach (object cellData in row.ItemArray)
        {
          string data = "";
          if (cellData != null && !(cellData is DBNull))
          {
            data = cellData.ToString();
          } 
          dataList.Add(data);
        }
        wizardHandler.AllLines.Add(dataList);

        if (rowN == 0)
        {
          if (hasHeader)
          {
            // With a header, the first row is also kept in AllLines, and header names are taken
            // as-is: blanks and duplicates are not renamed as in the CSV helper.
            wizardHandler.HeaderFields.AddRange(dataList);
          }
          else
          {
          int inc = 1;
          foreach (var column in dataList)
          {
            // Without a header, columns are named F1..FN from the first row's cell count.
            wizardHandler.HeaderFields.Add("F" + inc++);
          }
          }
        }

        rowN++;
      }
    }

    /// <summary>
    /// Construit la preview grille du fichier excel sélectionner
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="wizardHandler"></param>
    /// <param name="hasHeader"></param>
    internal static void BuildGridPreview(GridEX grid, ImportWizardHandler wizardHandler, bool hasHeader)
    {
      if (grid.InvokeRequired)
      {
        grid.Invoke(new _BuildGridPreviewDelegate(BuildGridPreview), new object[] { grid, wizardHandler, hasHeader });
        return;
      }

      try
      {
        grid.RootTable.Columns.Clear();
        // The argument is the inverse of hasHeader, so the data table returned here differs from
        // the one read in InitAllLines.
        var dataTable = ((ExcelStreamCommon) wizardHandler.CommonStream).GetDataTable(!hasHeader);

        int nbCol = 1;
        foreach (string field in wizardHandler.HeaderFields)
        {
          // Grid columns are always keyed F1..FN by position, while the header text is passed on
          // separately as the caption.
          string name = "F" + nbCol;
          wizardHandler.AddColumn(grid.RootTable, name, field);
          nbCol++;
        }
        //Effacent la source de données précedente
        if (grid.DataSource != null && grid.DataSource is DataTable)
        {
          (grid.DataSource as DataTable).Rows.Clear();
          (grid.DataSource as DataTable).Clear();
          grid.DataSource = null;
        }
        grid.DataSource = dataTable;
      }
      catch (Exception ex)
      {
        UbiLog.Exception(ex);
      }
    }

    /// <summary>
    /// Libère le ressource de fichier excel
    /// </summary>
    /// <param name="wizardHandler"></param>
    public static void FreeDatas(ImportWizardHandler wizardHandler)
    {
      if (wizardHandler != null && wizardHandler.CommonStream is ExcelStreamCommon)
      {
        ((ExcelStreamCommon) wizardHandler.CommonStream).FreeDatas();
      }
    }

    /// <summary>
    /// Retourne les champs avec leur valeur ayant le même num de ligne
    /// </summary>
    /// <param name="lineNumber"></param>
    /// <param name="wizardHandler"></param>
    /// <returns></returns>
    internal static List<ImportWizardHandler.FieldRowData> GetEmptyFieldValues(int lineNumber,
                                                                               ImportWizardHandler wizardHandler)
    {
      DataTable dataTable = (
                      (ExcelStreamCommon)wizardHandler.CommonStream).GetDataTable(true);
      // lineNumber is not range-checked; an index past the last row throws.
      DataRow data = dataTable.Rows[lineNumber];
      var field = new List<ImportWizardHandler.FieldRowData>();
      foreach (object value in data.ItemArray)
      {
        string val = "";
          // Only string, DateTime and Double cells are converted; any other type, DBNull included,
          // gives an empty value.
          if (value is string)
          {
            val = (string) value;
          }
          else if (value is DateTime)
          {
            val = (value as DateTime?).ToString();
          }
          else if (value is Double)
          {
            val = (value as Double?).ToString();
          }

        field.Add(new ImportWizardHandler.FieldRowData(val));
        }

       return field;
    }

    /// <summary>
    /// Vérifie si le document excel est déjà ouvert par quelqu'un d'autre
    /// </summary>
    /// <param name="excelFilename"></param>
    /// <returns></returns>
    internal static bool IsWorkSheetAlreadyOpen(string excelFilename)
    {
      try
      {
        if (File.Exists(excelFilename))
        {
          // Opening for ReadWrite with ReadWrite sharing fails if another process holds the file
          // exclusively; the stream is closed immediately.
          using (new FileStream(excelFilename, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
          {
            //On peut travailler sur le document, on oublie le filestream pour pouvoir le fermer par la suite
          }
        }
      }
      catch (IOException ex)
      {
        // The mask keeps the low 16 bits of the HRESULT, which carry the Win32 error code; e.g.
        // 0x80070020 gives 32.
        int i = System.Runtime.InteropServices.Marshal.GetHRForException(ex) & ((1 << 16) - 1);
        //L'autre programme utilise le fichier car il est ouvert quelque part.
        //0x20 ou 32 -> ERROR_SHARING_VIOLATION
        return (i == 32); // 32 est le code pour fichier déjà ouvert
      }
      catch (UnauthorizedAccessException)
      {
        return false;
      }
      // A missing file, or an IOException with another error code, counts as not open.
      return false;
    }

    #endregion

    #region Delegate

    private delegate void _BuildGridPreviewDelegate(GridEX grid, ImportWizardHandler importWizardHandler, bool hasHeader);
    #endregion
  }
}
