// Stands in for the online (Azure) file dialog that HelperFileDialog opens in place of the Windows dialogs
// when the program runs online: a plain window that lists the folders and the files matching the filter,
// and gives back the chosen file name(s).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AlteTra.HelperSystem.Desktop
{
    public class AzureFileDialog : Form
    {
        public enum TypeOfDialogBox
        {
            OpenFileDialog,
            SaveFileDialog
        }

        /// <summary>
        /// Set once at construction; only the open kind makes Accept require every chosen file to
        /// exist.
        /// </summary>
        private readonly TypeOfDialogBox _type;
        private readonly TextBox _folderBox = new TextBox { Dock = DockStyle.Top, ReadOnly = true };
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };
        private readonly TextBox _nameBox = new TextBox { Dock = DockStyle.Bottom };
        private readonly ComboBox _filterBox = new ComboBox { Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// DialogResult.None keeps this button from closing the form on its own; Accept sets
        /// DialogResult.OK only after its checks pass.
        /// </summary>
        private readonly Button _okButton = new Button { Dock = DockStyle.Right, DialogResult = DialogResult.None };
        private readonly Button _cancelButton = new Button { Dock = DockStyle.Right, Text = "Annuler", DialogResult = DialogResult.Cancel };
        /// <summary>
        /// Folder currently listed; set by OnLoad and by every ShowFolder call, and joined to each
        /// name by Accept.
        /// </summary>
        private string _folder;

        public AzureFileDialog() : this(null, "Ouvrir", TypeOfDialogBox.OpenFileDialog)
        {
        }

        public AzureFileDialog(string title, string buttonText, TypeOfDialogBox type)
        {
            _type = type;
            Text = title;
            _okButton.Text = buttonText;
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(_okButton);
            buttons.Controls.Add(_cancelButton);
            Controls.Add(_list);
            Controls.Add(_folderBox);
            Controls.Add(_nameBox);
            Controls.Add(_filterBox);
            Controls.Add(buttons);
            // Enter runs the OK button and so Accept; Escape runs Annuler, whose
            // DialogResult.Cancel closes the form.
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
            StartPosition = FormStartPosition.CenterParent;
            // Starts empty, so a caller reading it after a cancel gets an empty array, not null.
            FileNames = new string[0];

            _okButton.Click += (s, e) => Accept();
            // A new filter relists the current folder; OnLoad selecting index 0 is what fills the
            // list the first time.
            _filterBox.SelectedIndexChanged += (s, e) => ShowFolder(_folder);
            _list.SelectedIndexChanged += (s, e) =>
            {
                // Entries ending in the separator are folders, the parent entry included, so they
                // never reach the name box.
                var files = _list.SelectedItems.Cast<string>().Where(n => !n.EndsWith(Path.DirectorySeparatorChar.ToString())).ToArray();
                if (files.Length > 0)
                    _nameBox.Text = string.Join(" ", files.Select(n => files.Length > 1 ? "\"" + n + "\"" : n));
            };
            _list.DoubleClick += (s, e) =>
            {
                var item = _list.SelectedItem as string;
                if (item == null)
                    return;
                if (item.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    ShowFolder(Path.GetFullPath(Path.Combine(_folder, item)));
                else
                    Accept();
            };
        }

        public bool RestoreDirectory { get; set; }

        public string Filter { get; set; }

        public string InitialDirectory { get; set; }

        public bool Multiselect { get; set; }

        public string FileName { get; set; }

        public string[] FileNames { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set here rather than in the constructor because the caller assigns Multiselect after
            // construction.
            _list.SelectionMode = Multiselect ? SelectionMode.MultiExtended : SelectionMode.One;
            // "Texte|*.txt;*.csv|Tous|*.*": label and patterns by pairs.
            var parts = (Filter ?? "").Split('|');
            // A trailing label with no pattern is dropped: "A|*.a|B" yields only the A entry.
            for (int i = 0; i + 1 < parts.Length; i += 2)
                _filterBox.Items.Add(new KeyValuePair<string, string>(parts[i], parts[i + 1]));
            _filterBox.DisplayMember = "Key";
            // A rooted FileName wins over InitialDirectory; a folder that does not exist falls
            // back to the process's current directory.
            string folder = !string.IsNullOrEmpty(FileName) && Path.IsPathRooted(FileName) ? Path.GetDirectoryName(FileName) : InitialDirectory;
            _nameBox.Text = string.IsNullOrEmpty(FileName) ? "" : Path.GetFileName(FileName);
            _folder = Directory.Exists(folder) ? folder : Directory.GetCurrentDirectory();
            if (_filterBox.Items.Count > 0)
                _filterBox.SelectedIndex = 0;
            else
                ShowFolder(_folder);
        }

        private void ShowFolder(string folder)
        {
            _folder = folder;
            _folderBox.Text = folder;
            _list.Items.Clear();
            // A root folder has no parent, so no parent entry is offered there.
            if (Directory.GetParent(folder) != null)
                _list.Items.Add(".." + Path.DirectorySeparatorChar);
            foreach (string dir in Directory.GetDirectories(folder).OrderBy(d => d))
                _list.Items.Add(Path.GetFileName(dir) + Path.DirectorySeparatorChar);
            // With no filter selected, every file is listed.
            string patterns = _filterBox.SelectedItem is KeyValuePair<string, string> filter ? filter.Value : "*";
            // A file matched by several patterns, e.g. *.txt and *.*, appears once because of
            // Distinct.
            foreach (string file in patterns.Split(';').SelectMany(p => Directory.GetFiles(folder, p.Trim())).Distinct().OrderBy(f => f))
                _list.Items.Add(Path.GetFileName(file));
        }

        private void Accept()
        {
            string text = _nameBox.Text.Trim();
            if (text.Length == 0)
                return;
            // Text starting with a quote is split on quote marks, dropping the blank pieces
            // between them; any other text is one name, even if it holds spaces.
            string[] names = text.StartsWith("\"") ? text.Split(new[] { '"' }, StringSplitOptions.RemoveEmptyEntries).Where(n => n.Trim().Length > 0).ToArray() : new[] { text };
            // Path.Combine keeps a rooted second path as is, so a full path typed in the box
            // ignores the listed folder.
            string[] paths = names.Select(n => Path.Combine(_folder, n)).ToArray();
            // An opened file must exist; a saved one is created by the caller.
            if (_type == TypeOfDialogBox.OpenFileDialog && paths.Any(p => !File.Exists(p)))
            {
                MessageBox.Show(this, "Fichier introuvable : " + paths.First(p => !File.Exists(p)), Text);
                return;
            }
            FileNames = paths;
            // FileName takes the first chosen path.
            FileName = paths[0];
            DialogResult = DialogResult.OK;
        }
    }
}
