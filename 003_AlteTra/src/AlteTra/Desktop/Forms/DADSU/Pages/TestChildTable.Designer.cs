using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
  partial class TestChildTable
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur Windows Form

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestChildTable));
      Janus.Windows.GridEX.GridEXLayout paieGrille1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.ubiBindingSource1 = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
      this.paieGrille1 = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      ((System.ComponentModel.ISupportInitialize)(this.ubiBindingSource1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.paieGrille1)).BeginInit();
      this.SuspendLayout();
      // 
      // ubiBindingSource1
      // 
      this.ubiBindingSource1.AllowNew = true;
      this.ubiBindingSource1.DataSource = typeof(SalarieDADSUBindingObject);
      this.ubiBindingSource1.DataSourceType = typeof(SalarieDADSUBindingObject);
      this.ubiBindingSource1.ParentContainer = this;
      // 
      // paieGrille1
      // 
      this.paieGrille1.BuiltInTextsData = resources.GetString("paieGrille1.BuiltInTextsData");
      this.paieGrille1.CellToolTip = (Janus.Windows.GridEX.CellToolTip)4;
      this.paieGrille1.DataSource = this.ubiBindingSource1;
      paieGrille1_DesignTimeLayout.LayoutString = resources.GetString("paieGrille1_DesignTimeLayout.LayoutString");
      this.paieGrille1.DesignTimeLayout = paieGrille1_DesignTimeLayout;
      this.paieGrille1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.paieGrille1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.paieGrille1.GroupByBoxVisible = false;
      this.paieGrille1.Hierarchical = true;
      this.paieGrille1.Location = new System.Drawing.Point(0, 0);
      this.paieGrille1.Name = "paieGrille1";
      this.paieGrille1.Size = new System.Drawing.Size(284, 262);
      this.paieGrille1.TabIndex = 0;
      this.paieGrille1.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.paieGrille1_LoadingRow);
      this.paieGrille1.GetChildList += new Janus.Windows.GridEX.GetChildListEventHandler(this.paieGrille1_GetChildList);
      // 
      // TestChildTable
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 262);
      this.Controls.Add(this.paieGrille1);
      this.Name = "TestChildTable";
      this.Text = "TestChildTable";
      ((System.ComponentModel.ISupportInitialize)(this.ubiBindingSource1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.paieGrille1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private Valdera.Winforms.Binding.UbiBindingSource ubiBindingSource1;
    private AlteTra.Desktop.Forms.Tools.PaieGrille paieGrille1;
  }
}
