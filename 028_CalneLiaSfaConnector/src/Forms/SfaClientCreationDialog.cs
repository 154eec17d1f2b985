/*
 * Modal dialog that completes a ClientCreation before a folder is created from a cloud client. The
 * presenter fills the folder group and tax lists, then calls SetModel, which shows the client's
 * name, code, registration number, category and group. Only the OK button copies the edited values
 * back into that same model object, which GetModel then returns. Cancel leaves it as it was.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>
    /// Asks what a folder needs beyond the cloud client it is created from: its code, group and tax settings.
    /// </summary>
    public class SfaClientCreationDialog : Form, ISfaClientCreationView
    {
        /// <summary>
        /// Name and category are shown but never read back into the model.
        /// </summary>
        private readonly TextBox name = new TextBox { ReadOnly = true };
        private readonly TextBox code = new TextBox();
        private readonly TextBox registrationNumber = new TextBox();
        private readonly TextBox category = new TextBox { ReadOnly = true };
        private readonly ComboBox folderGroup = NewList();
        private readonly ComboBox fiscalStatus = NewList();
        private readonly ComboBox fiscalSystem = NewList();
        private readonly ComboBox tvaSystem = NewList();
        private readonly ComboBox tvaPeriodicity = NewList();
        /// <summary>
        /// The object given to SetModel: ReadModel changes it in place and GetModel returns it.
        /// </summary>
        private ClientCreation model;

        public SfaClientCreationDialog()
        {
            Text = "Création du dossier";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 330);
            var y = 10;
            // Each row is a label at x 10 and its control at x 200, 28 px below the previous row.
            // With nine rows the buttons end up at y 10 + 9 × 28 + 10 = 272.
            foreach (var (label, control) in new (string, Control)[]
                     {
                         ("Nom", name), ("Code du dossier", code), ("Siret", registrationNumber), ("Catégorie", category), ("Groupe de dossiers", folderGroup),
                         ("Statut fiscal", fiscalStatus), ("Régime fiscal", fiscalSystem), ("Régime de TVA", tvaSystem), ("Périodicité de TVA", tvaPeriodicity)
                     })
            {
                Controls.Add(new Label { Text = label, Location = new Point(10, y + 3), Size = new Size(180, 20) });
                control.Location = new Point(200, y);
                control.Width = 340;
                Controls.Add(control);
                y += 28;
            }

            // Its DialogResult closes the dialog with OK once the click handler below has run.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(380, y + 10) };
            var cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Location = new Point(465, y + 10) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            // The edits reach the model only through this handler, so Cancel or closing the window
            // leaves the model untouched.
            ok.Click += (s, e) => ReadModel();
        }

        private static ComboBox NewList() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        /// <summary>
        /// The group can only be selected among the items that SetFolderGroups already bound, so
        /// the lists are set first. The four tax lists are not set from the model.
        /// </summary>
        public void SetModel(ClientCreation clientCreation)
        {
            model = clientCreation;
            name.Text = model.ClientInformations.Name;
            code.Text = model.ClientInformations.Code;
            registrationNumber.Text = model.ClientInformations.RegistrationNumber;
            category.Text = model.ClientInformations.Category;
            folderGroup.SelectedItem = model.ClientInformations.FolderGroup;
        }

        public ClientCreation GetModel()
        {
            return model;
        }

        private void ReadModel()
        {
            model.ClientInformations.Code = code.Text;
            model.ClientInformations.RegistrationNumber = registrationNumber.Text;
            // A list with nothing selected gives null for that value.
            model.ClientInformations.FolderGroup = folderGroup.SelectedItem as FolderGroupInfo;
            model.FiscalInformations.FiscalStatus = fiscalStatus.SelectedItem as string;
            model.FiscalInformations.FiscalSystem = fiscalSystem.SelectedItem as string;
            model.FiscalInformations.TvaSystem = tvaSystem.SelectedItem as string;
            model.FiscalInformations.TvaPeriodicity = tvaPeriodicity.SelectedItem as string;
        }

        public void SetFolderGroups(List<FolderGroupInfo> folderGroups)
        {
            // Items show their Name while SelectedItem stays the FolderGroupInfo object that
            // ReadModel stores.
            folderGroup.DisplayMember = nameof(FolderGroupInfo.Name);
            folderGroup.DataSource = folderGroups;
        }

        public void SetFiscalList(List<string> fiscalStatusList, List<string> fiscalSystems, List<string> tvaSystems, List<string> tvaPeriodicities)
        {
            fiscalStatus.DataSource = fiscalStatusList;
            fiscalSystem.DataSource = fiscalSystems;
            tvaSystem.DataSource = tvaSystems;
            tvaPeriodicity.DataSource = tvaPeriodicities;
        }
    }
}
