namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	partial class ChoixRubriquesDADSU
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// ChoixRubriquesDADSU
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(674, 289);
			this.Name = "ChoixRubriquesDADSU";
			this.Text = "ChoixRubriquesDADSU";
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
