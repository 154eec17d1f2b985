namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal class ImportPaie : AlteTra.Desktop.Forms.Tools.Controls.PaieForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private readonly bool _appelForce;

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox tbRapport;
        private System.Windows.Forms.TextBox tbAvancement;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button _btImporterNew;

        #region Constructeur

        /// <summary>
        /// Générer le constructeur vide de la page afin de bloquer le concepteur.
        /// La liaison n'étant réalisée qu'avec un ScreenIdentificator il faut un contructeur 'non vide' pour ne pas empêcher le concepteur.
        /// </summary>
        private ImportPaie()
            : this(false, null)
        {
        }

        /// <summary>
        /// Initialize a new instance of the ImportPaie screen
        /// </summary>
        /// <param name="appelForce"> true si l'application est deja au premier plan et qu'il y a une mise a jour de la fenetre est nécessaire, false sinon </param>
        public ImportPaie(bool appelForce, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            if (AlteTra.HelperSystem.Model.HelperSystemConfig.IsDsOnline)
            {
                // Si je suis en mode DSOnline, je ne peux pas choisir le fichier à importer.
                textBox1.ReadOnly = true;
            }
            _appelForce = appelForce;
        }

        #endregion

        #region Evènements

        private void button2_Click(object sender, System.EventArgs e)
        {
            var dialogue = new System.Windows.Forms.OpenFileDialog();
            dialogue.Filter = "Fichier xml (*.xml)|*.xml|Fichier texte (*.txt)|*.txt";
            dialogue.RestoreDirectory = true;
            if (AlteTra.HelperSystem.Desktop.HelperFileDialog.OpenFileShowDialog(dialogue, this) == System.Windows.Forms.DialogResult.OK)
            {
                textBox1.Text = dialogue.FileName;
            }
        }

        internal static string ImporterNew(AlteTra.Model.Main.IPaieMainManager mainManager, AlteTra.Desktop.Forms.Tools.Controls.PaieForm sender, string fileName)
        {
            string rapport;
            AlteTra.Desktop.Main.PaieAppelsMainManagerHelper.Imports.ImportFluxPaie(
                sender,
                mainManager,
                fileName,
                default(AlteTra.Model.Declarations.TypeDeclarationEnum?),
                default(bool?),
                default(short?),
                false,
                out rapport,
                true);
            return rapport;
        }

        internal static AlteTra.Model.ImportPaie.IImport Importer(AlteTra.Model.Main.IPaieMainManager mainManager, byte[] flux, Valdera.Kernel.Core.UbiErrorContainer errorContainer, AlteTra.Model.Main.PaieOutils.AffichageAvancement affichage)
        {
            return mainManager.ImportPaieManager.AjouteImport(flux, ref errorContainer, affichage);
        }

        private void _btImporterNew_Click(object sender, System.EventArgs e)
        {
            tbRapport.Text = "";
            System.DateTime debut = System.DateTime.Now;
            string rapport = ImporterNew(CurrentPaieMainManager, this, textBox1.Text);
            System.DateTime fin = System.DateTime.Now;
            if (_appelForce)
            {
                tbRapport.Text = "Import terminé";
            }
            else
            {
                tbRapport.Text = rapport + "\r\n" + (fin - debut).ToString();
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Generated Code

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.tbRapport = new System.Windows.Forms.TextBox();
            this.tbAvancement = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._btImporterNew = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(16, 46);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(501, 20);
            this.textBox1.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(523, 44);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(23, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tbRapport
            // 
            this.tbRapport.Location = new System.Drawing.Point(13, 123);
            this.tbRapport.Multiline = true;
            this.tbRapport.Name = "tbRapport";
            this.tbRapport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbRapport.Size = new System.Drawing.Size(533, 222);
            this.tbRapport.TabIndex = 3;
            // 
            // tbAvancement
            // 
            this.tbAvancement.Location = new System.Drawing.Point(13, 366);
            this.tbAvancement.Name = "tbAvancement";
            this.tbAvancement.Size = new System.Drawing.Size(533, 20);
            this.tbAvancement.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Rapport";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 348);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Avancement";
            // 
            // _btImporterNew
            // 
            this._btImporterNew.Location = new System.Drawing.Point(204, 78);
            this._btImporterNew.Name = "_btImporterNew";
            this._btImporterNew.Size = new System.Drawing.Size(101, 23);
            this._btImporterNew.TabIndex = 7;
            this._btImporterNew.Text = "Importer";
            this._btImporterNew.UseVisualStyleBackColor = true;
            this._btImporterNew.Click += new System.EventHandler(this._btImporterNew_Click);
            // 
            // ImportPaie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 398);
            this.Controls.Add(this._btImporterNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbAvancement);
            this.Controls.Add(this.tbRapport);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox1);
            this.Name = "ImportPaie";
            this.Text = "ImportPaie";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
