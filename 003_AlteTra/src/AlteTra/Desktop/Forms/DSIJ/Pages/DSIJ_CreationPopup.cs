/*
 * Dialog that creates a DSIJ for one employee and one stop period. OnLoad fills the employee list
 * from the salaries manager. When the dialog closes with OK, OnFormClosing checks the choice and
 * either keeps the dialog open with an error or creates the declaration through the DSIJ manager,
 * storing its InstanceId in IdDSIJ for the caller to read. The controls are built in code by
 * InitializeComponent, which the constructor calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Salaries;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Création d'une DSIJ : le salarié et la période de l'arrêt ; la déclaration est créée à la
    /// validation et son identifiant lu ensuite par l'appelant.
    /// </summary>
    internal class DSIJ_CreationPopup : PaieFicheModale
    {
        private IContainer components;
        private PaieLabelNew _lbSalarie;
        private ComboBox _cbSalarie;
        private PaieLabelNew _lbDateDebut;
        private PaieCBDate _dpDateDebut;
        private PaieLabelNew _lbDateFin;
        private PaieCBDate _dpDateFin;

        /// <summary>
        /// Identifiant de la DSIJ créée, valable après une validation.
        /// </summary>
        public Guid IdDSIJ { get; private set; }

        public DSIJ_CreationPopup(PaieForm owner)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();
            Text = "DSIJ";
            Titre = "Création";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _cbSalarie.DisplayMember = "Libelle";
            _cbSalarie.ValueMember = "Salarie";
            // Each item shows "code - nom prénom" and carries the ISalarie itself as its value, so
            // SelectedValue in OnFormClosing is the employee.
            _cbSalarie.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries()
                .Select(s => new { Libelle = s.Code + " - " + s.Nom + " " + s.Prenom, Salarie = s }).ToList();
        }

        /// <summary>
        /// On validation the declaration is created for the chosen employee and period; without an
        /// employee or with an end before the start the dialog stays open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only OK validates; any other close skips the checks and the creation, and IdDSIJ
            // stays Guid.Empty.
            if (DialogResult == DialogResult.OK)
            {
                ISalarie salarie = _cbSalarie.SelectedValue as ISalarie;
                // An end of the 5th with a start of the 10th is refused, while an end equal to the
                // start is accepted.
                if (salarie == null || _dpDateDebut.ValueAsUbiDate == null || _dpDateFin.ValueAsUbiDate == null
                    || _dpDateFin.ValueAsUbiDate < _dpDateDebut.ValueAsUbiDate)
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Choisissez un salarié et une période d'arrêt valide.");
                    // Cancelling the close keeps the dialog open so the user can correct the
                    // choice.
                    e.Cancel = true;
                    return;
                }
                // The declaration is created before base.OnFormClosing runs, so it exists once the
                // dialog has closed.
                IDSIJ dsij = CurrentPaieMainManager.DeclarationDSIJManager.NouvelleDSIJ(salarie, _dpDateDebut.ValueAsUbiDate, _dpDateFin.ValueAsUbiDate);
                IdDSIJ = dsij.InstanceId;
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            _lbSalarie = new PaieLabelNew { Text = "Salarié", Location = new Point(20, 20), AutoSize = true };
            _cbSalarie = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(180, 17), Size = new Size(350, 21), Name = "_cbSalarie" };
            _lbDateDebut = new PaieLabelNew { Text = "Date de début de l'arrêt", Location = new Point(20, 55), AutoSize = true };
            _dpDateDebut = new PaieCBDate { Location = new Point(180, 52), Size = new Size(120, 21), Name = "_dpDateDebut" };
            _lbDateFin = new PaieLabelNew { Text = "Date de fin de l'arrêt", Location = new Point(20, 90), AutoSize = true };
            _dpDateFin = new PaieCBDate { Location = new Point(180, 87), Size = new Size(120, 21), Name = "_dpDateFin" };
            PnFicheContainer.Controls.AddRange(new Control[] { _lbSalarie, _cbSalarie, _lbDateDebut, _dpDateDebut, _lbDateFin, _dpDateFin });
            PnFicheContainer.Size = new Size(555, 130);
            PnContenu.Size = new Size(575, 130);
            PnActions.Location = new Point(0, 130);
            // The template's header (60) and action bar (50) come on top of the 130 of the three rows.
            ClientSize = new Size(575, 243);
            Name = "DSIJ_CreationPopup";
        }
    }
}
