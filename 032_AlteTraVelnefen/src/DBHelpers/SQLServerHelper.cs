/*
 * Wraps T-SQL fragments in guard blocks and returns each result as a new StringBuilder, leaving
 * the inputs unchanged. AddIfExistsTable and AddIfExistsColumns run a statement through exec only
 * when the table, and every listed column, appear in sysobjects and syscolumns. AddInsertOrUpdate
 * chooses between an update and an insert depending on whether matching rows exist.
 * _echappeLitteral doubles single quotes in names placed inside quoted literals.
 */
using System.Text;

namespace AlteTra.Velnefen.DBHelpers
{
    internal static class SQLServerHelper
    {
        /// <summary>
        /// Doubling quotes keeps a name inside its SQL literal, e.g. O'Brien becomes O''Brien; a
        /// null name stays null and concatenates as an empty string.
        /// </summary>
        private static string _echappeLitteral(string valeur)
        {
            return valeur == null ? null : valeur.Replace("'", "''");
        }

        internal static StringBuilder AddIfExistsTable(string nomTable, StringBuilder requete)
        {
            StringBuilder retour = new StringBuilder();
            retour.AppendLine("if exists (select * from sysobjects where name = '" + _echappeLitteral(nomTable) + "')");
            retour.AppendLine("begin");
            // The statement becomes the string argument of exec, so any single quote inside
            // requete must already be doubled by the caller; it is not escaped here.
            retour.AppendLine("exec('");
            retour.AppendLine(requete.ToString());
            retour.AppendLine("')");
            retour.AppendLine("end");
            return retour;
        }

        internal static StringBuilder AddInsertOrUpdate(string nomTable, string where, StringBuilder insert, StringBuilder update)
        {
            StringBuilder retour = new StringBuilder();
            // Null or empty where tests whether the table holds any row at all; nomTable and where
            // are inserted as raw SQL text, not through _echappeLitteral.
            if (string.IsNullOrEmpty(where))
            {
                retour.AppendLine("if exists (select * from " + nomTable + ")");
            }
            else
            {
                retour.AppendLine("if exists (select * from " + nomTable + " where " + where + ")");
            }
            retour.AppendLine("begin");
            retour.AppendLine(update.ToString());
            retour.AppendLine("end");
            retour.AppendLine("else");
            retour.AppendLine("begin");
            retour.AppendLine(insert.ToString());
            retour.AppendLine("end");
            return retour;
        }

        internal static StringBuilder AddIfExistsColumns(string nomTable, string[] columns, StringBuilder requete)
        {

            StringBuilder retour = new StringBuilder();
            retour.AppendLine("if exists (select * from sysobjects where name = '" + _echappeLitteral(nomTable) + "')");
            retour.AppendLine("begin");
            // Each column opens one nested if/begin, and the loop below closes each with one end;
            // with two columns that gives two nested checks and two ends before the table's end.
            // An empty array leaves only the table check.
            foreach (var column in columns)
            {
                retour.AppendLine("if exists (select C.* from syscolumns C, sysobjects O where C.id = O.id and O.name = '" + _echappeLitteral(nomTable) + "' and C.name = '" + _echappeLitteral(column) + "')");
                retour.AppendLine("begin");
            }
            retour.AppendLine("exec('");
            retour.AppendLine(requete.ToString());
            retour.AppendLine("')");
            foreach (var column in columns)
            {
                retour.AppendLine("end");
            }
            retour.AppendLine("end");

            return retour;
        }
    }
}
