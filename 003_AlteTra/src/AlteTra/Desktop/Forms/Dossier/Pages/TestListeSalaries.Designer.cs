namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal partial class TestListeSalaries
    {

        private TestListeSalaries() : this(null) { }

        private readonly System.Collections.Hashtable _fichesSalarie = new System.Collections.Hashtable();

        public TestListeSalaries(Tools.Controls.PaieForm owner ) : base( owner )
        {
            InitializeComponent();
        } 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><b>true</b> if managed resources should be disposed; otherwise, <b>false</b>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestListeSalaries));
            this.salariesBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grilleSalaries = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.salariesBindingSource)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grilleSalaries)).BeginInit();
            this.SuspendLayout();
            // 
            // salariesBindingSource
            // 
            this.salariesBindingSource.AllowNew = false;
            this.salariesBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalarieBindingObject);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grilleSalaries);
            this.splitContainer1.Size = new System.Drawing.Size(574, 340);
            this.splitContainer1.SplitterDistance = 191;
            this.splitContainer1.TabIndex = 2;
            // 
            // grilleSalaries
            // 
            this.grilleSalaries.AllowEdit = ((Janus.Windows.GridEX.InheritableBoolean)(((Janus.Windows.GridEX.InheritableBoolean.False) 
                        | Janus.Windows.GridEX.InheritableBoolean.False)));
            this.grilleSalaries.DataSource = this.salariesBindingSource;
            gridEXLayout1.LayoutString = ((string)(resources.GetObject("grilleSalaries_DesignTimeLayout.LayoutString")));
            this.grilleSalaries.DesignTimeLayout = gridEXLayout1;
            this.grilleSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grilleSalaries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grilleSalaries.Location = new System.Drawing.Point(0, 0);
            this.grilleSalaries.Name = "grilleSalaries";
            this.grilleSalaries.Size = new System.Drawing.Size(191, 340);
            this.grilleSalaries.TabIndex = 1;
            this.grilleSalaries.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.grilleSalaries.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.grilleSalaries_RowDoubleClick);
            // 
            // ListeSalaries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 340);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListeSalaries";
            this.Text = "ListeSalaries";
            ((System.ComponentModel.ISupportInitialize)(this.salariesBindingSource)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grilleSalaries)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Valdera.Winforms.Binding.UbiBindingSource salariesBindingSource;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Janus.Windows.GridEX.GridEX grilleSalaries;
    }
}
