/*
 * Answers dotted-path lookups into per-table JSON documents read from agricole\{table}.json under
 * the site's local bases folder and cached for the life of the process. FindValue returns one
 * field as text, and FindValues formats chosen attributes of each object in an array. Both walk
 * the path recursively: array elements are picked by Nom or by an explicit [key=value] segment,
 * and objects whose classe is Historique are replaced by their value at the given date. Any
 * exception becomes #Erreur.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using configurerCoalaClass = CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass;

namespace CalneLia.Kernel.StatsAgricoles
{
    public class StatsAgricolesHelper
    {
        /// <summary>
        /// Cache keyed by lower-cased table name. A table whose file is missing is stored as an
        /// empty object, so a file added later is not read while the process runs.
        /// </summary>
        private static Dictionary<string, JObject> stats = new Dictionary<string, JObject>();

        private static JObject Stats(string tableName)
        {
            string key = tableName.ToLower();
            // The lock covers loading as well as lookup, so concurrent requests for the same table
            // read its file once.
            lock (stats)
            {
                if (!stats.ContainsKey(key))
                {
                    // d'abord recherche fichier local
                    string path = Path.Combine(configurerCoalaClass._RepertoireSiteLocal() ?? "", "local", "bases",
                        "agricole", tableName + ".json");
                    // The site-local directory is tried first, and a null setting there yields a
                    // relative local\bases path. When that file is absent, the main site directory
                    // is used.
                    if (!File.Exists(path))
                        path = Path.Combine(configurerCoalaClass._RepertoireSite(), "local", "bases",
                            "agricole", tableName + ".json");

                    if (File.Exists(path))
                    {
                        using (FileStream s = new FileStream(path, FileMode.Open, FileAccess.Read,FileShare.Read))
                        using (StreamReader sr = new StreamReader(s))
                        using (JsonReader reader = new JsonTextReader(sr))
                            stats[key] = JObject.Load(reader);
                    }
                    else
                        stats[key] = new JObject();
                }
                return stats[key];
            }
        }

        public static string FindValue(string table, string variable, int date)
        {
            try
            {
                // Empty segments, as in "a..b" or a trailing dot, give an empty string rather than
                // an error.
                LinkedList<string> path = new LinkedList<string>(variable.Split('.'));
                if (path.Any(s => s.Length == 0))
                    return "";
                // E.g. "prim1.PRMCPT" reads field PRMCPT of sub-object prim1, and "tab.X.PRMCPT"
                // reads PRMCPT of the element of array tab whose Nom is X.
                return FindValueInObject(Stats(table), path.First, date);
            }
            catch
            {
                return "#Erreur";
            }
        }

        public static string FindValues(string table, string variable, string atts, int uneDate, bool syntaxNazim)
        {
            try
            {
                LinkedList<string> path = new LinkedList<string>(variable.Split('.'));
                JArray collection = FindArrayInObject(Stats(table), path.First, uneDate);
                if (collection == null)
                    return "";

                StringBuilder result = new StringBuilder();
                // Attribute names are separated by ';' and read from each array element; a missing
                // attribute becomes an empty string.
                string[] atributes = atts.Split(';');

                // The loop casts each element to JObject, so a non-object element throws and the
                // whole result becomes #Erreur.
                foreach (JObject o in collection)
                {
                    IEnumerable<string> values = atributes.Select(v => ((string)o[v]) ?? "");
                    // E.g. attributes "A;B" over {A:1,B:2} and {A:3}: syntaxNazim gives "1#2;3#;",
                    // otherwise "1;2\r\n3;\r\n".
                    if (syntaxNazim)
                    {
                        result.Append(string.Join("#", values));
                        result.Append(";");
                    }
                    else
                    {
                        result.Append(string.Join(";", values));
                        result.Append("\r\n");
                    }
                }
                return result.ToString();
            }
            catch
            {
                return "#Erreur";
            }
        }

        //
        // parcourt l'objet o récursivement avec l'expression path
        //
        private static string FindValueInObject(JObject o, LinkedListNode<string> path, int uneDate)
        {
            // A null object comes from ExtractHistory finding no value for the date, or from a
            // selector match being absent.
            if (o == null) return "";
            if (path == null) return ""; // syntax error

            if (path.Next == null)
            {
                // dernier élément dans l'expression path : forcément un champ

                JObject obj = o;
                // A Historique object at the last step is first replaced by its value for the
                // date.
                if (((string)obj["classe"]) == "Historique")
                    obj = ExtractHistory(obj, uneDate);

                JToken val = obj[path.Value];
                // Arrays come back as compact JSON, and other tokens go through the string cast.
                if (val == null)
                    return "";
                else if (val is JArray)
                    return (val as JArray).ToString(Formatting.None);
                else
                    return (string)val;
            }
            else
            {
                // plus d'élément dans l'expression path...

                JToken subObj = o[path.Value];
                if (subObj is JArray)
                {
                    // ...c'est une collection. Ex: prim1.prim2.PRMCPT

                    path = path.Next;
                    string key, value;
                    // A segment like [Code=12] selects by key Code and value 12. Any other
                    // segment, including one of two characters or fewer, is matched against Nom.
                    if (path.Value.StartsWith("[") && path.Value.Length > 2)
                    {
                        string test = path.Value.Substring(1, path.Value.Length - 2);
                        int pos = test.IndexOf('=');
                        key = test.Substring(0, pos);
                        value = test.Substring(pos + 1);
                    }
                    else
                    {
                        key = "Nom";
                        value = path.Value;
                    }

                    // Non-object elements are skipped, and only the first match is used; the
                    // string comparison is ordinal and case-sensitive.
                    JObject subO = subObj.FirstOrDefault(x => x is JObject && ((string)((JObject)x)[key]) == value) as JObject;
                    if (subO == null)
                        return "";

                    // The segment used as the selector has already been consumed, so the recursion
                    // resumes after it.
                    return FindValueInObject(subO, path.Next, uneDate);
                }
                else if (subObj is JObject)
                {
                    // ... c'est un sous-objet. Ex: prim1.PRMCPT
                    JObject subO = subObj as JObject;
                    if (subO != null)
                    {
                        // Intermediate Historique objects are resolved for the date before the
                        // walk descends into them.
                        if (((string)subO["classe"]) == "Historique")
                            subO = ExtractHistory(subO, uneDate);
                    }

                    return FindValueInObject(subO, path.Next, uneDate);
                }
                else
                {
                    // A scalar or missing token before the path ends gives an empty string.
                    return "";
                }
            }
        }

        /// <summary>
        /// Same walk as FindValueInObject, but the final segment must name an array; anything else,
        /// or any failed step, yields null.
        /// </summary>
        private static JArray FindArrayInObject(JObject o, LinkedListNode<string> path, int uneDate)
        {
            if (o == null) return null;
            if (path == null) return null; // syntax error

            if (path.Next == null)
            {
                JObject obj = o;
                if (((string)obj["classe"]) == "Historique")
                    obj = ExtractHistory(obj, uneDate);

                return obj[path.Value] as JArray;
            }
            else
            {
                // plus d'élément dans l'expression path...

                JToken subObj = o[path.Value];
                if (subObj is JArray)
                {
                    path = path.Next;
                    string key, value;
                    if (path.Value.StartsWith("["))
                    {
                        string test = path.Value.Substring(1, path.Value.Length - 2);
                        int pos = test.IndexOf('=');
                        key = test.Substring(0, pos);
                        value = test.Substring(pos + 1);
                    }
                    else
                    {
                        key = "Nom";
                        value = path.Value;
                    }

                    JObject subO = subObj.FirstOrDefault(x => x is JObject && ((string)((JObject)x)[key]) == value) as JObject;
                    if (subO == null)
                        return null;

                    return FindArrayInObject(subO, path.Next, uneDate);
                }
                else if (subObj is JObject)
                {
                    // ... c'est un sous-objet. Ex: prim1.PRMCPT
                    JObject subO = subObj as JObject;
                    if (subO != null)
                    {
                        if (((string)subO["classe"]) == "Historique")
                            subO = ExtractHistory(subO, uneDate);
                    }

                    return FindArrayInObject(subO, path.Next, uneDate);
                }
                else
                {
                    return null;
                }
            }
        }

        //----------------------------------------------------------------------------------

        private static JObject ExtractHistory(JObject o, int uneDate)
        {
            // StartDate goes through CoalaDateTime.DecalerNbMois with -(MonthInterval - 1), e.g.
            // -2 for an interval of 3; a date before the result gives null.
            int startDate = ((string)o["StartDate"]).AsDateGOO();
            int intervalle = int.Parse((string)o["MonthInterval"]);
            startDate = CoalaDateTime.DecalerNbMois(startDate, -(intervalle - 1));
            if (uneDate < startDate)
                return null;

            JArray values = o["Values"] as JArray;
            // Values are scanned in stored order, and the first entry whose Date is on or after
            // uneDate wins. With end-of-quarter dates March and June, a May date takes the June
            // entry; a date after every entry gives null.
            foreach(JObject val in values)
            {
                int dateVal = ((string)val["Date"]).AsDateGOO();
                if(uneDate <= dateVal)
                {
                    return val["Value"] as JObject;
                }
            }
            return null;
        }
    }
}
