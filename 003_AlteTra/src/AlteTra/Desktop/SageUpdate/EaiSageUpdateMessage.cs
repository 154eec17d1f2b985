/*
 * Shows a fixed-size dialog offering to download a new release of Déclarations Sociales, with the
 * release notes in a read-only box. The constructor fills in the version text and sizes the window
 * around the background image. Only Oui returns Yes; Non, Plus tard and Jamais all return No, and
 * the last two also record a choice for this version in UpdateSettings.Instance when clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.SageUpdate
{
    /// <summary>
    /// Boîte de message demandant si l'utilisateur souhaite télécharger et installer la mise à jour de Déclarations Sociales.
    /// </summary>
    public class EaiSageUpdateMessage : BaseForm
    {
        #region Champs
        /// <summary>
        /// Version du fichier à downloader.
        /// </summary>
        private readonly string _version;

        private IContainer components;
        private Panel panel1;
        private Label labelTitle;
        private Label labelUneNouvelle;
        private TextBox tbInfoMaj;
        private Label labelVoulezVous;
        private Label labelIlVousEst;
        private Button btNo;
        private Button btYes;
        private PictureBox _pictureBox;
        private GroupBox groupBox1;
        private Button btLater;
        private Button btNever;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="version">Version de la mise à jour à downloader.</param>
        /// <param name="description">Description des nouveautés de la version.</param>
        /// <param name="owner">Fenêtre parent.</param>
        public EaiSageUpdateMessage(string version, string description, Form owner)
        {
            // Kept for the Plus tard and Jamais handlers, which key their saved setting by this
            // version.
            _version = version;

            //
            // Required designer InitializeComponent
            //
            InitializeComponent();

            //Image de fond
            _pictureBox.Image = CstImages.Bkg_SageUpdate;
            // Width is the picture plus the right-docked panel. Height is the picture plus the
            // strip from the separator down, read from the designer height before it is replaced:
            // with 524 − 473 = 51 and a 178 × 427 image, the client area becomes 552 × 478. The
            // picture auto-sizes to its image, so this must follow the Image assignment.
            ClientSize = new Size(_pictureBox.Width + panel1.Width, _pictureBox.Height + (ClientSize.Height - groupBox1.Top));

            labelVoulezVous.Text = "Voulez-vous lancer à présent le téléchargement de la version " + version + " de Déclarations Sociales ?";
            tbInfoMaj.Text = description;
            tbInfoMaj.SelectionStart = 0;

            Owner = owner;
            ShowInTaskbar = false;

            // Centering on a minimized owner would place the dialog relative to a window that is
            // not visible, so it is centered on the screen instead; a null owner falls through to
            // CenterParent.
            if (owner != null && owner.WindowState == FormWindowState.Minimized)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
            }

            // Set after InitializeComponent so it replaces the icon loaded from the form's
            // resources.
            Icon = CstIcons.Logo_DS;
        }
        #endregion

        #region Events
        #region Boutons
        /// <summary>
        /// Enregistre le paramètre indiquant de ne plus demander à l’utilisateur s’il souhaite découvrir cette version de DS.
        /// </summary>
        /// <param name="sender">Le composant à l’origine de l’appel de cette méthode.</param>
        /// <param name="e">Le premier paramètre attendu à l’appel de cette méthode.</param>
        private void btNever_Click(object sender, EventArgs e)
        {
            UpdateSettings.Instance.SetAutoUpdateDontAsk(_version, true);
        }

        private void btLater_Click(object sender, EventArgs e)
        {
            // Postpones the question by seven days; SetAutoUpdateDate keeps only the short date,
            // so a click at any hour stores the calendar day one week later.
            DateTime date = DateTime.Now;
            date = date.AddDays(7);
            UpdateSettings.Instance.SetAutoUpdateDate(_version, date);
        }
        #endregion
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Libère les ressources utilisées.
        /// </summary>
        /// <param name="disposing"><value>true</value> pour libérer les ressources managées et non managées.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, then lets
            // the base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialise les composants graphiques de la fenêtre.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EaiSageUpdateMessage));
            panel1 = new Panel();
            btNo = new Button();
            btYes = new Button();
            labelVoulezVous = new Label();
            labelIlVousEst = new Label();
            tbInfoMaj = new TextBox();
            labelUneNouvelle = new Label();
            labelTitle = new Label();
            _pictureBox = new PictureBox();
            groupBox1 = new GroupBox();
            btLater = new Button();
            btNever = new Button();
            panel1.SuspendLayout();
            ((ISupportInitialize)(_pictureBox)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btLater);
            panel1.Controls.Add(btNever);
            panel1.Controls.Add(btNo);
            panel1.Controls.Add(btYes);
            panel1.Controls.Add(labelVoulezVous);
            panel1.Controls.Add(labelIlVousEst);
            panel1.Controls.Add(tbInfoMaj);
            panel1.Controls.Add(labelUneNouvelle);
            panel1.Controls.Add(labelTitle);
            panel1.Dock = DockStyle.Right;
            panel1.Location = new Point(178, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(374, 524);
            panel1.TabIndex = 12;
            // 
            // btNo
            // 
            btNo.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btNo.DialogResult = DialogResult.No;
            btNo.Location = new Point(287, 489);
            btNo.Name = "btNo";
            btNo.Size = new Size(75, 23);
            btNo.TabIndex = 18;
            btNo.Text = "Non";
            btNo.UseVisualStyleBackColor = true;
            // 
            // btYes
            // 
            btYes.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btYes.DialogResult = DialogResult.Yes;
            btYes.Location = new Point(206, 489);
            btYes.Name = "btYes";
            btYes.Size = new Size(75, 23);
            btYes.TabIndex = 17;
            btYes.Text = "Oui";
            btYes.UseVisualStyleBackColor = true;
            // 
            // labelVoulezVous
            // 
            labelVoulezVous.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            labelVoulezVous.Location = new Point(3, 444);
            labelVoulezVous.Name = "labelVoulezVous";
            labelVoulezVous.Size = new Size(359, 26);
            labelVoulezVous.TabIndex = 16;
            labelVoulezVous.Text = "Voulez-vous lancer à présent le téléchargement de la version 4.6.0.18 de Déclarations Sociales ?";
            // 
            // labelIlVousEst
            // 
            labelIlVousEst.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            labelIlVousEst.Location = new Point(3, 388);
            labelIlVousEst.Name = "labelIlVousEst";
            labelIlVousEst.Size = new Size(359, 39);
            labelIlVousEst.TabIndex = 15;
            labelIlVousEst.Text = "Il vous est possible de télécharger dès maintenant cette nouvelle version pour l’installer ensuite, avec l’aide de votre administrateur ou intégrateur éventuellement.";
            // 
            // tbInfoMaj
            // 
            tbInfoMaj.AcceptsReturn = true;
            tbInfoMaj.AcceptsTab = true;
            tbInfoMaj.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            tbInfoMaj.Location = new Point(6, 93);
            tbInfoMaj.MaxLength = 0;
            tbInfoMaj.Multiline = true;
            tbInfoMaj.Name = "tbInfoMaj";
            tbInfoMaj.ReadOnly = true;
            tbInfoMaj.ScrollBars = ScrollBars.Both;
            tbInfoMaj.Size = new Size(356, 282);
            tbInfoMaj.TabIndex = 14;
            tbInfoMaj.WordWrap = false;
            // 
            // labelUneNouvelle
            // 
            labelUneNouvelle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            labelUneNouvelle.Location = new Point(3, 62);
            labelUneNouvelle.Name = "labelUneNouvelle";
            labelUneNouvelle.Size = new Size(359, 15);
            labelUneNouvelle.TabIndex = 13;
            labelUneNouvelle.Text = "Une nouvelle version de Déclarations Sociales est à présent disponible :";
            // 
            // labelTitle
            // 
            labelTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            labelTitle.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelTitle.Location = new Point(3, 22);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(359, 22);
            labelTitle.TabIndex = 12;
            labelTitle.Text = "Mise à jour de Déclarations Sociales";
            // 
            // _pictureBox
            // 
            _pictureBox.Location = new Point(0, 0);
            _pictureBox.Name = "_pictureBox";
            _pictureBox.Size = new Size(178, 427);
            _pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            _pictureBox.TabIndex = 28;
            _pictureBox.TabStop = false;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            groupBox1.Location = new Point(0, 473);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(552, 8);
            groupBox1.TabIndex = 31;
            groupBox1.TabStop = false;
            // 
            // btLater
            // 
            btLater.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btLater.DialogResult = DialogResult.No;
            btLater.Location = new Point(125, 489);
            btLater.Name = "btLater";
            btLater.Size = new Size(75, 23);
            btLater.TabIndex = 24;
            btLater.Text = "Plus tard";
            btLater.UseVisualStyleBackColor = true;
            btLater.Click += new EventHandler(btLater_Click);
            // 
            // btNever
            // 
            btNever.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btNever.DialogResult = DialogResult.No;
            btNever.Location = new Point(44, 489);
            btNever.Name = "btNever";
            btNever.Size = new Size(75, 23);
            btNever.TabIndex = 23;
            btNever.Text = "Jamais";
            btNever.UseVisualStyleBackColor = true;
            btNever.Click += new EventHandler(btNever_Click);
            // 
            // EaiSageUpdateMessage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(552, 524);
            Controls.Add(groupBox1);
            Controls.Add(_pictureBox);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EaiSageUpdateMessage";
            Text = "Déclarations Sociales - Service de téléchargement";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)(_pictureBox)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
