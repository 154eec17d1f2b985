using System;
using System.Windows.Forms;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.HelperSystem.Desktop;
using Valdera.Kernel.DateTime;


namespace AlteTra.Desktop.Forms.DSN.Tools
{
    /// <summary>
    /// Fenetre permettant de demander les informations suivantes :
    /// <list type="bullet">
    /// <item>
    /// <term>Debut</term>
    /// </item>
    /// <item>
    /// <term>Fin</term>
    /// </item>
    /// <item>
    /// <term>Etablissement</term>
    /// </item>
    /// <item>
    /// <term>Fichier DUCS total</term>
    /// </item>
    /// <item>
    /// <term>Fichier DUCS détail</term>
    /// </item>
    /// </list>
    /// </summary>
    internal partial class DUCSPapierGeneration : PaieForm
    {
        /// <summary>
        /// Initie un nouvelle instance de <see cref="DUCSPapierGeneration"/>
        /// </summary>
        public DUCSPapierGeneration()
            : base(null)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ouvre une boite de dialogue permettant de choisir le fichier cible
        /// </summary>
        private void _getFichier(PaieTextBox tb)
        {
            // The dialog serves only to pick a path: CheckFileExists is off so a not-yet-existing
            // output file can be named, and the "*.csv" file name acts as the initial filter
            // pattern.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.CheckFileExists = false;
                openFileDialog.FileName = "*.csv";

                // The text box changes only on OK; on cancel the earlier path stays as it was.
                if (HelperFileDialog.OpenFileShowDialog(openFileDialog, this) == DialogResult.OK)
                {
                    tb.Text = openFileDialog.FileName;
                }
            }
        }


        /// <summary>
        /// The two browse buttons share _getFichier and differ only in the text box they fill.
        /// </summary>
        private void _btFichierDUCSTotal_Click(object sender, EventArgs e)
        {
            _getFichier(_tbFichierDUCSTotal);
        }

        private void _btFichierDUCSDetail_Click(object sender, EventArgs e)
        {
            _getFichier(_tbFichierDUCSDetail);
        }

        /// <summary>
        /// Code de l'établissement sélectionné
        /// </summary>
        public string CodeEtablissement
        {
            // The establishment is read from the list's displayed text, so an empty selection
            // gives an empty code rather than null.
            get { return _cbEtablissement.Text; }
        }

        /// <summary>
        /// Date de début de la période sélectionnée
        /// </summary>
        public UbiDate Debut
        {
            // Start and end are read independently; nothing here checks that the start comes
            // before the end.
            get { return _dpDebut.ValueAsUbiDate; }
        }

        /// <summary>
        /// Date de fin de la période sélectionnée
        /// </summary>
        public UbiDate Fin
        {
            get { return _dpFin.ValueAsUbiDate; }
        }

        /// <summary>
        /// Emplacement du fichier contenant les DUCS total
        /// </summary>
        public string FichierDUCSTotal
        {
            // The raw text is returned without validation; it may be empty or typed by hand.
            get { return _tbFichierDUCSTotal.Text; }
        }

        /// <summary>
        /// Emplacement du fichier contenant les DUCS détaillé
        /// </summary>
        public string FichierDUCSDetail
        {
            get { return _tbFichierDUCSDetail.Text; }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; each control is released by the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
