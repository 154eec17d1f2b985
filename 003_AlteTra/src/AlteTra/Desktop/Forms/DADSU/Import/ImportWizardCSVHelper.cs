#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using Valdera.Kernel.Core;

#endregion

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    /// <summary>
    /// Helper pour l'importation de CSV pour les grilles et l'aperçu
    /// </summary>
  internal class ImportWizardCSVHelper
  {
    #region Private Methods

    /// <summary>
    /// Remplit la collections avec les lignes du fichier
    /// </summary>
    /// <param name="importWizardHandler"></param>
    /// <param name="hasLineHeader"></param>
    /// <returns></returns>
    private static List<ImportTextToRowWrapper> _Content2DataSource(ImportWizardHandler importWizardHandler, bool hasLineHeader)
    {
      var rows = new List<ImportTextToRowWrapper>();
      var dataN = 0;

      foreach (var fileContentLine in importWizardHandler.AllLines)
      {
        var wrapper = new Dictionary<string, ImportWizardHandler.FieldRowData>();

        var wrapperN = 0;
        foreach (string fileContentField in fileContentLine)
        {
          // Columns are looked up by position in HeaderFields; fields of a line beyond the first
          // line's field count have no header name and are left out of the preview.
          if (wrapperN >= importWizardHandler.HeaderFields.Count)
          {
            break;
          }
          var name = importWizardHandler.HeaderFields[wrapperN];
          // Header names are unique for the first line, so Add does not fail on duplicate keys for
          // normal rows.
          wrapper.Add(name, new ImportWizardHandler.FieldRowData(fileContentField));
          wrapperN++;
        }

       // With a header line, the first line (dataN 0) is skipped so the column names do not appear
       // as a data row.
       if (!hasLineHeader)
       {
         rows.Add(new ImportTextToRowWrapper(wrapper));
        }
       else if (dataN > 0)
       {
          rows.Add(new ImportTextToRowWrapper(wrapper));
       }
        dataN++;
     }

      return rows;
    }

    #endregion

    #region Methods internal

    /// <summary>
    /// Convertion de la ligne de donnée en tableau de list
    /// 1er élément, les champs -> header
    /// 2em élément les datas
    /// </summary>
    /// <param name="separators"></param>
    /// <param name="textIdentifier"></param>
    /// <param name="hasLineHeader"></param>
    /// <param name="importWizardHandler"></param>
    internal static void InitAllLines(string separators, string textIdentifier, bool hasLineHeader, ImportWizardHandler importWizardHandler)
    {
      importWizardHandler.AllLines.Clear();
      importWizardHandler.HeaderFields.Clear();

      // Splitting on '\n' only leaves any '\r' at the end of the last field of each line, and
      // blank lines are dropped, so line indexes count non-empty lines only.
      var strLines = importWizardHandler.FileContentPreview.Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
      var strLineN = 0;
      foreach (var strLine in strLines)
      {
        // Each character of separators is a separator on its own, e.g. ";," splits "a;b,c" into
        // three fields; quoted fields containing a separator are still split.
        var allWords = strLine.Split((separators).ToCharArray(), StringSplitOptions.None);

        if (!string.IsNullOrEmpty(textIdentifier))
        {
          var words = new List<string>();
          foreach (var word in allWords)
          {
            // Trim removes the text identifier characters only at the ends, e.g. with '"' the
            // field "\"abc\"" becomes "abc".
            var strWord = word.Trim(textIdentifier.ToCharArray());
            words.Add(strWord);
          }

          allWords = words.ToArray();
        }

        //1er élément du tableau
        if (strLineN == 0)
        {
          //Override Header, si l'entre en tant que header du CSV est sélectionné
          //Sinon on ajoute le nome du champ avec leur index
          //F1, F2, F3.....FN
          if (hasLineHeader)
          {
              // colN is 1-based, so a blank or duplicate header in the third column becomes "F3",
              // matching the names used when there is no header.
              int colN = 1;
              foreach (var word in allWords)
              {
                string name = word;
                // Renaming blanks and duplicates keeps header names unique, since they become
                // dictionary keys and grid column names.
                if (string.IsNullOrEmpty(name) || importWizardHandler.HeaderFields.Contains(name))
                {
                  name = "F" + colN;
                }
                importWizardHandler.HeaderFields.Add(name);
                colN++;
                
              }
            }
            else //nom des champs avec leur index
            {
              int colN = 1;
              foreach (var word in allWords)
              {
                importWizardHandler.HeaderFields.Add("F" + colN++);
              }
            }
        }

        {
          var words = new List<string>();
          words.AddRange(allWords);
          // The header line is also stored in AllLines, so data starts at index 1 when
          // hasLineHeader is true.
          importWizardHandler.AllLines.Add(words);
        }
        strLineN++;
      }
    }

    /// <summary>
    /// Affiche le fichier CSV sous forme de grille
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="importWizardHandler"></param>
    /// <param name="hasHeader"></param>
    internal static void BuildCSVGridPreview(GridEX grid, ImportWizardHandler importWizardHandler, bool hasHeader)
    {
      //Le Form n'est pas créé  ou n'est pas encore afficher
      if (grid.InvokeRequired)
      {
        // Invoke is synchronous, so the caller waits for the grid to be rebuilt on the UI thread
        // before continuing.
        grid.Invoke(new _BuildCSVGridPreviewDelegate(BuildCSVGridPreview), new object[] { grid, importWizardHandler, hasHeader });
        return;
      }
      
        try
        {
          //Effacent les columns et la source de données précedente
          grid.RootTable.Columns.Clear();
          // The old data source is dropped before columns are rebuilt so the grid does not bind
          // stale rows to the new structure.
          grid.DataSource = null;
          //remplit la source de données
          var datas = _Content2DataSource(importWizardHandler, hasHeader);

          //ajoute les columns dans la grille
          foreach (string field in importWizardHandler.HeaderFields)
          {
            var fieldName = string.IsNullOrEmpty(field) ? "" : field;
            importWizardHandler.AddColumn(grid.RootTable, fieldName, field);
          }

          grid.DataSource = datas;
          grid.RetrieveStructure(false);
        }
        catch (Exception ex)
        {
          // Any failure is only logged; the grid is then left cleared or partly built.
          UbiLog.Exception(ex);
        }
     
    }

    /// <summary>
    /// Retourne les valeurs en fonction du premier élément dans le fichier CSV
    /// </summary>
    /// <param name="lineNumber"></param>
    /// <param name="importWizardHandler"></param>
    /// <returns></returns>
    internal static List<ImportWizardHandler.FieldRowData> GetEmptyFieldValues(int lineNumber, ImportWizardHandler importWizardHandler)
    {
      // An index past the end returns an empty list instead of throwing.
      if (lineNumber >= importWizardHandler.AllLines.Count)
      {
        return new List<ImportWizardHandler.FieldRowData>();
      }

      List<string> lineData = importWizardHandler.AllLines[lineNumber];
      var lines = new List<ImportWizardHandler.FieldRowData>();
      foreach (var val in lineData)
      {
        lines.Add(new ImportWizardHandler.FieldRowData(val));
      }

      return lines;
    }

    /// <summary>
    /// Retourne un bloc de ligne à partir du num de ligne sélectionner
    /// </summary>
    /// <param name="firstDataLine"></param>
    /// <param name="importWizardHandler"></param>
    /// <returns></returns>
    internal static List<List<string>> GetLinesFrom(int firstDataLine, ImportWizardHandler importWizardHandler)
    {
      var importDatas = new List<List<string>>();
      // A start index equal to the line count passes this check but the loop then adds nothing, so
      // the result is empty in both cases.
      if (importWizardHandler.AllLines.Count < firstDataLine)
      {
        return importDatas;
      }

      for (int iData = 0; (iData < importWizardHandler.AllLines.Count); iData++)
      {
        if (iData >= firstDataLine)
        {
          importDatas.Add(importWizardHandler.AllLines[iData]);
        }
      }

      return importDatas;
    }

   #endregion

    #region Delegate

    private delegate void _BuildCSVGridPreviewDelegate(GridEX grid, ImportWizardHandler importWizardHandler, bool hasHeader);

    #endregion

  }
}
