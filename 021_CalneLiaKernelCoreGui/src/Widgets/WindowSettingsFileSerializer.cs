/*
 * Keeps each window's state and desktop bounds as one text line per settings key. Read and Write
 * both go through ReadAll, which loads the whole file into a dictionary. Write changes one entry
 * and rewrites every line, so other keys survive. The folder and file come into being on the first
 * Write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Keeps window settings in a text file, one "key=state|x|y|width|height" line per window.
    /// </summary>
    public class WindowSettingsFileSerializer : IWindowSettingsSerializer
    {
        public WindowSettingsFileSerializer(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public WWindowSettingsModel Read(string settingsKey)
        {
            string line;
            if (!ReadAll().TryGetValue(settingsKey, out line))
                return null;
            // Example: the stored value "Maximized|10|20|800|600" splits into five parts. Any
            // other count returns null, while unparsable parts make Enum.Parse or int.Parse throw.
            string[] parts = line.Split('|');
            if (parts.Length != 5)
                return null;
            var model = new WWindowSettingsModel();
            model.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), parts[0]);
            // Invariant culture on both Read and Write keeps the numbers readable whatever culture
            // is current when the file is read back.
            model.DesktopBounds = new Rectangle(
                int.Parse(parts[1], CultureInfo.InvariantCulture), int.Parse(parts[2], CultureInfo.InvariantCulture),
                int.Parse(parts[3], CultureInfo.InvariantCulture), int.Parse(parts[4], CultureInfo.InvariantCulture));
            return model;
        }

        public void Write(string settingsKey, WWindowSettingsModel model)
        {
            Dictionary<string, string> all = ReadAll();
            Rectangle r = model.DesktopBounds;
            all[settingsKey] = string.Join("|", model.WindowState.ToString(),
                r.X.ToString(CultureInfo.InvariantCulture), r.Y.ToString(CultureInfo.InvariantCulture),
                r.Width.ToString(CultureInfo.InvariantCulture), r.Height.ToString(CultureInfo.InvariantCulture));
            // Creates the folder when it is missing and does nothing when it exists.
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
            var lines = new List<string>();
            foreach (KeyValuePair<string, string> entry in all)
                lines.Add(entry.Key + "=" + entry.Value);
            File.WriteAllLines(Path, lines);
        }

        private Dictionary<string, string> ReadAll()
        {
            var all = new Dictionary<string, string>();
            if (File.Exists(Path))
            {
                foreach (string line in File.ReadAllLines(Path))
                {
                    // Splits at the first '=', so a value may contain '=' but a key may not. Lines
                    // without '=' or starting with it are skipped, and a repeated key keeps its
                    // last value.
                    int equal = line.IndexOf('=');
                    if (equal > 0)
                        all[line.Substring(0, equal)] = line.Substring(equal + 1);
                }
            }
            return all;
        }
    }
}
