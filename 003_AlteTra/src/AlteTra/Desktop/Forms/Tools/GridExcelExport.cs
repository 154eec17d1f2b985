using System.IO;
using System.Linq;
using System.Text;
using Janus.Windows.GridEX;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Export of a grid's visible columns and rows as text that Excel opens: one line per row,
    /// the captions first, cells separated by tabs (for Excel as for the tab-separated CSV).
    /// </summary>
    internal static class GridExcelExport
    {
        public enum SeparatorFileType
        {
            Excel,
            CSVTab,
            XML
        }

        public static SeparatorFileType FileTypeToExport { get; set; }

        public static void Export(string fileName, GridEX grille, SeparatorFileType type)
        {
            const string separateur = "\t";
            GridEXColumn[] colonnes = grille.RootTable.Columns.Cast<GridEXColumn>().Where(c => c.Visible).OrderBy(c => c.Position).ToArray();
            using (var writer = new StreamWriter(fileName, false, Encoding.Default))
            {
                writer.WriteLine(string.Join(separateur, colonnes.Select(c => c.Caption)));
                foreach (GridEXRow row in grille.GetDataRows())
                    writer.WriteLine(string.Join(separateur, colonnes.Select(c => row.Cells[c].Text)));
            }
        }
    }
}
