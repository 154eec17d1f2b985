/*
 * Lists the checked rows of a GridEX as tab-indented "code - libellé" lines and writes them into a
 * PaieTextBox, either replacing its text or appending to it. The code and label come from the
 * row's data when it is an ICalculDSN or an ElementCalculDSN. Any other checked row still counts
 * and prints with an empty code and label, because string.Format renders null as empty.
 */
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using System.Data;
using System.Text;

namespace AlteTra.Desktop.Forms.DSN.Tools;

internal static class DSNReportTools
{
    /// <summary>
    /// A negative max means no limit. For example, with max 2 and three checked rows, the third row
    /// raises the counter to 3, which exceeds 2, so the loop stops after two lines. With max 0,
    /// only the optional header is written.
    /// </summary>
    public static void UpdateListRubriquesSelectionnees(PaieTextBox tb, GridEXRow[] rows, int max, bool clearTextBox, bool avecEntete)
    {
        int nbSelectionnees = 0;
        StringBuilder stringBuilder = new StringBuilder();
        if (avecEntete)
        {
            stringBuilder.AppendLine("Rubriques sélectionnées : ");
        }
        foreach (GridEXRow gridEXRow in rows)
        {
            if (gridEXRow.CheckState == RowCheckState.Checked)
            {
                nbSelectionnees++;
                string code = null;
                string libelle = null;
                ICalculDSN calculDSN = gridEXRow.DataRow as ICalculDSN;
                if (calculDSN != null)
                {
                    code = calculDSN.Code;
                    libelle = calculDSN.Libelle;
                }
                else
                {
                    ElementCalculDSN elementCalculDSN = gridEXRow.DataRow as ElementCalculDSN;
                    if (elementCalculDSN != null)
                    {
                        code = elementCalculDSN.Code;
                        libelle = elementCalculDSN.Libelle;
                    }
                }
                // The counter is incremented before this test, so the row that goes over the limit
                // is counted but never printed.
                if (max >= 0 && nbSelectionnees > max)
                {
                    break;
                }
                stringBuilder.AppendLine(FormatLigneMemoRubriquesSelectionnees(code, libelle));
            }
        }
        if (clearTextBox)
        {
            tb.Text = stringBuilder.ToString();
            return;
        }
        // Appends directly after the existing text, with no separator added.
        tb.Text += stringBuilder.ToString();
    }

    public static string FormatLigneMemoRubriquesSelectionnees(string code, string libelle)
    {
        return string.Format("\t{0} - {1}", code, libelle);
    }
}
