using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    /// <summary>
    /// Liste des modèles (préférences) d'un type : le titre, les libellés, et de quoi renommer ou
    /// supprimer le modèle choisi. Les renommages et suppressions ne sont enregistrés que par SaveChanges.
    /// </summary>
    internal class PreferencesList : UserControl
    {
        public delegate void ErrorEventHandler(object sender, EventArgs e);
        public delegate void SelectionChangedEventHandler(object sender, EventArgs e);

        public event ErrorEventHandler ErrorTriggered;
        public event SelectionChangedEventHandler ChangeSelection;

        private readonly GroupBox _groupBox = new GroupBox { Dock = DockStyle.Fill };
        private readonly ListBox _listBox = new ListBox { Dock = DockStyle.Fill, FormattingEnabled = true };
        private readonly TextBox _tbLibelle = new TextBox { Dock = DockStyle.Bottom };
        private readonly Button _btRenommer = new Button { Dock = DockStyle.Bottom, Text = "Renommer" };
        private readonly Button _btSupprimer = new Button { Dock = DockStyle.Bottom, Text = "Supprimer" };
        private readonly Dictionary<IPreference, string> _renommees = new Dictionary<IPreference, string>();
        private readonly List<IPreference> _supprimees = new List<IPreference>();
        private UbiList<IPreference> _list;

        public PreferencesList()
        {
            _groupBox.Controls.Add(_listBox);
            _groupBox.Controls.Add(_tbLibelle);
            _groupBox.Controls.Add(_btRenommer);
            _groupBox.Controls.Add(_btSupprimer);
            Controls.Add(_groupBox);
            _listBox.Format += (s, e) => e.Value = _libelle((IPreference)e.ListItem);
            _listBox.SelectedIndexChanged += (s, e) =>
            {
                _tbLibelle.Text = SelectedPreference == null ? "" : _libelle(SelectedPreference);
                ChangeSelection?.Invoke(this, EventArgs.Empty);
            };
            _btRenommer.Click += (s, e) => _renommer(_tbLibelle.Text.Trim());
            _btSupprimer.Click += (s, e) => _supprimer();
        }

        public string CaptionText
        {
            get { return _groupBox.Text; }
            set { _groupBox.Text = value; }
        }

        public MainImportHelper.ClassToImport ClassType { get; set; }

        public TypePreference TypeOfPreference { get; set; }

        public string ErrorMessage { get; private set; }

        public UbiList<IPreference> List
        {
            get { return _list; }
            set
            {
                _list = value;
                _listBox.Items.Clear();
                if (value != null)
                    foreach (IPreference preference in value)
                        _listBox.Items.Add(preference);
            }
        }

        public IPreference SelectedPreference
        {
            get { return _listBox.SelectedItem as IPreference; }
            set { _listBox.SelectedItem = value; }
        }

        /// <summary>
        /// Enregistre les renommages puis supprime les modèles retirés de la liste.
        /// </summary>
        public void SaveChanges()
        {
            foreach (KeyValuePair<IPreference, string> renommage in _renommees)
            {
                using (UbiTransactionScope tr = new UbiTransactionScope(PaieDesktopManager.CurrentOrchestraMainManager))
                {
                    renommage.Key.Label = renommage.Value;
                    tr.Commit(new UbiErrorContainer(), true);
                }
            }
            _renommees.Clear();
            foreach (IPreference preference in _supprimees)
                PaieSettings.DeletePreference(preference);
            _supprimees.Clear();
        }

        private string _libelle(IPreference preference)
        {
            string libelle;
            return _renommees.TryGetValue(preference, out libelle) ? libelle : preference.Label;
        }

        private void _renommer(string libelle)
        {
            IPreference selection = SelectedPreference;
            if (selection == null) return;
            if (libelle.Length == 0)
            {
                _erreur("Le nom du modèle est obligatoire.");
                return;
            }
            foreach (IPreference preference in _listBox.Items)
            {
                if (preference != selection && string.Equals(_libelle(preference), libelle, StringComparison.CurrentCultureIgnoreCase))
                {
                    _erreur("Un modèle porte déjà ce nom.");
                    return;
                }
            }
            _renommees[selection] = libelle;
            _listBox.Items[_listBox.SelectedIndex] = selection;
        }

        private void _supprimer()
        {
            IPreference selection = SelectedPreference;
            if (selection == null) return;
            _listBox.Items.Remove(selection);
            _list?.Remove(selection);
            _renommees.Remove(selection);
            _supprimees.Add(selection);
            ChangeSelection?.Invoke(this, EventArgs.Empty);
        }

        private void _erreur(string message)
        {
            ErrorMessage = message;
            ErrorTriggered?.Invoke(this, EventArgs.Empty);
        }
    }
}
