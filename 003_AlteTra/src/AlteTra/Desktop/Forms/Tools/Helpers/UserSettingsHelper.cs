/*
 * Keeps per-user form values and grid column layouts in one XML settings file, under a single root
 * element. Callers load the document with GetUserXmlDocument, read or replace entries through the
 * Load and Save methods, then write it back with SaveSettingsFile; the two Save…Layout methods
 * change only the in-memory document. Each entry is a child of the root, found by its element name
 * and Nom attribute, and _nouvelElement empties an existing entry before it is refilled, so saving
 * replaces an entry instead of adding a second one. Form values are stored as text along with
 * their type name, while grid layouts are stored as a nested node serialized by GrillesLayout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Janus.Windows.GridEX;
using AlteTra.Model.Main;

namespace AlteTra.Desktop.Forms.Tools.Helpers
{
    /// <summary>
    /// The user's layouts (form values and grid columns) kept in paieds_user.xml, in the user
    /// settings folder: one Form element per form name, one Grilles element per form and grid suffix.
    /// </summary>
    internal static class UserSettingsHelper
    {
        /// <summary>
        /// Root element of every document built here; _nouvelElement also adds it to a document
        /// that has none.
        /// </summary>
        private const string _racine = "UserSettings";

        public static string GetPathAndNameSettingsFile()
        {
            return Path.Combine(PaieOutils.GetUserSettingsFolder(), "paieds_user.xml");
        }

        /// <summary>
        /// The saved document, or an empty one when there is none yet or it cannot be read.
        /// </summary>
        public static XmlDocument GetUserXmlDocument()
        {
            var document = new XmlDocument();
            string fichier = GetPathAndNameSettingsFile();
            try
            {
                if (File.Exists(fichier))
                {
                    // Read as a file, not a URI: a URI would turn the folder's backslash into a separator.
                    using (var lecteur = File.OpenRead(fichier)) document.Load(lecteur);
                    return document;
                }
            }
            catch (XmlException)
            {
                // A fresh document replaces the one Load failed on, so the root added below is its
                // only content; only XmlException is caught, so I/O errors still propagate.
                document = new XmlDocument();
            }
            // Reached when the file is missing or is not well-formed XML.
            document.AppendChild(document.CreateElement(_racine));
            return document;
        }

        public static void SaveSettingsFile(XmlDocument document)
        {
            if (document == null)
                return;
            string fichier = GetPathAndNameSettingsFile();
            // Creates the settings folder on the first save; CreateDirectory does nothing when the
            // folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(fichier));
            document.Save(fichier);
        }

        public static void SaveFormLayout(XmlDocument document, string formName, Dictionary<string, object> dictionaryLayout)
        {
            if (document == null || dictionaryLayout == null)
                return;
            XmlElement form = _nouvelElement(document, "Form", formName);
            // Null values get no entry, so on load that key keeps whatever the caller's dictionary
            // already held.
            foreach (KeyValuePair<string, object> valeur in dictionaryLayout.Where(v => v.Value != null))
            {
                XmlElement element = document.CreateElement("Valeur");
                element.SetAttribute("Cle", valeur.Key);
                // The assembly-qualified name lets Type.GetType resolve the type again on load.
                // The value is written in invariant culture, so a decimal 12.5 is stored as "12.5"
                // whatever the user's decimal separator.
                element.SetAttribute("Type", valeur.Value.GetType().AssemblyQualifiedName);
                element.InnerText = Convert.ToString(valeur.Value, CultureInfo.InvariantCulture);
                form.AppendChild(element);
            }
        }

        /// <summary>
        /// Adds the form's saved values to the dictionary (created when null), typed as they were saved.
        /// </summary>
        public static void LoadFormLayout(XmlDocument document, string formName, ref Dictionary<string, object> dictionaryLayout)
        {
            if (dictionaryLayout == null)
                dictionaryLayout = new Dictionary<string, object>();
            XmlElement form = _element(document, "Form", formName);
            if (form == null)
                return;
            foreach (XmlElement element in form.GetElementsByTagName("Valeur"))
            {
                // An entry whose type can no longer be resolved is skipped, so the load does not
                // fail.
                Type type = Type.GetType(element.GetAttribute("Type"));
                if (type == null)
                    continue;
                // An enum is written as its name by Convert.ToString and read back with
                // Enum.Parse, because Convert.ChangeType cannot produce an enum.
                dictionaryLayout[element.GetAttribute("Cle")] = type.IsEnum
                    ? Enum.Parse(type, element.InnerText)
                    : Convert.ChangeType(element.InnerText, type, CultureInfo.InvariantCulture);
            }
        }

        public static void SaveUserLayoutRegisteredGrille(XmlDocument document, string formName, string suffixGridName, PaieGrille[] grilles)
        {
            if (document == null || grilles == null)
                return;
            // With form "FrmX" and suffix "Main", the entry is named "FrmXMain" and its grids are
            // read back as "FrmXMain_0", "FrmXMain_1" in array order.
            string nom = formName + suffixGridName;
            using (var ms = new MemoryStream())
            {
                // The layout is serialized into a separate document and then imported, because a
                // node can only be appended to the document that owns it.
                new GrillesLayout(nom, grilles).Serialize(ms);
                ms.Position = 0;
                var grillesXml = new XmlDocument();
                grillesXml.Load(ms);
                _nouvelElement(document, "Grilles", nom).AppendChild(document.ImportNode(grillesXml.DocumentElement, true));
            }
        }

        /// <summary>
        /// Puts back the saved columns (position, width, visibility, groups) of the form's grids; false
        /// when nothing was saved for them.
        /// </summary>
        public static bool LoadUserLayoutRegisteredGrille(XmlDocument document, string formName, string suffixGridName, PaieGrille[] grilles)
        {
            string nom = formName + suffixGridName;
            XmlElement element = _element(document, "Grilles", nom);
            // The saved layout is the entry's first child, so an empty entry counts as nothing
            // saved.
            if (grilles == null || element == null || element.FirstChild == null)
                return false;
            var layouts = new GrillesLayout(nom, null);
            using (var ms = new MemoryStream())
            {
                var grillesXml = new XmlDocument();
                // The node is copied into a document of its own, so it can be saved to a stream
                // for GrillesLayout.Deserialize.
                grillesXml.AppendChild(grillesXml.ImportNode(element.FirstChild, true));
                grillesXml.Save(ms);
                ms.Position = 0;
                layouts.Deserialize(ms);
            }
            for (int i = 0; i < grilles.Length; i++)
            {
                // Grid i takes the layout named nom + "_" + i, so the array order must match
                // between save and load; a grid with no saved layout keeps its current columns.
                GridLayout layout = layouts.GrillesLayoutSerialisee.FirstOrDefault(l => l.GridName == nom + "_" + i);
                if (layout == null || grilles[i] == null)
                    continue;
                GridEXTable table = grilles[i].RootTable;
                // Columns are placed in ascending saved position, so assigning Position one by one
                // ends in the saved order; a column lookup that returns null is skipped.
                foreach (ColumnGridLayout colonne in layout.ColumnsGridLayout.OrderBy(c => c.Position))
                {
                    GridEXColumn column = table.Columns[colonne.Id];
                    if (column == null)
                        continue;
                    column.Visible = colonne.Visible;
                    column.Width = colonne.Largeur;
                    column.Position = colonne.Position;
                }
                // Existing groups are cleared, then rebuilt in ascending Groupe order; a negative
                // Groupe marks a column that was not grouped.
                table.Groups.Clear();
                foreach (ColumnGridLayout colonne in layout.ColumnsGridLayout.Where(c => c.Groupe >= 0 && table.Columns[c.Id] != null).OrderBy(c => c.Groupe))
                {
                    table.Groups.Add(new GridEXGroup(table.Columns[colonne.Id], colonne.GroupSortOrder, colonne.GroupInterval)
                    {
                        HeaderCaption = colonne.GroupeCaption,
                        GroupFormatString = colonne.GroupFormatString
                    });
                }
            }
            return true;
        }

        private static XmlElement _element(XmlDocument document, string balise, string nom)
        {
            if (document?.DocumentElement == null)
                return null;
            // Only direct children of the root are searched, and the first element with a matching
            // tag and Nom is returned.
            return document.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.Name == balise && e.GetAttribute("Nom") == nom);
        }

        // The element of this name, emptied (created when missing).
        private static XmlElement _nouvelElement(XmlDocument document, string balise, string nom)
        {
            // A document that has no root yet, such as a new XmlDocument, gets one first.
            if (document.DocumentElement == null)
                document.AppendChild(document.CreateElement(_racine));
            XmlElement element = _element(document, balise, nom);
            if (element == null)
            {
                element = document.CreateElement(balise);
                element.SetAttribute("Nom", nom);
                document.DocumentElement.AppendChild(element);
            }
            // RemoveAll also drops attributes, which is why Nom is set again just after.
            element.RemoveAll();
            element.SetAttribute("Nom", nom);
            return element;
        }
    }
}
