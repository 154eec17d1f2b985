/*
 * Holds the layout of the imports page. A fixed splitter puts the imports list in the first panel,
 * 200 pixels wide, and the import summary in the second. The inherited binding source is typed to
 * ImportBindingObject.
 */
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
	partial class ListeResumeImports : global::AlteTra.Desktop.Forms.Tools.ListeResumeForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is null until components are added, so it is disposed only when
			// present, before the base form.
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
			this.resumeImport = new global::AlteTra.Desktop.Forms.Dossier.Pages.ResumeImport();
			this.listeImports = new global::AlteTra.Desktop.Forms.Dossier.Pages.ListeImports();
			((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).BeginInit();
			this.splitContainerListeFiche.Panel1.SuspendLayout();
			this.splitContainerListeFiche.Panel2.SuspendLayout();
			this.splitContainerListeFiche.SuspendLayout();
			this.SuspendLayout();
			// 
			// ListeResumeBindingSource
			// 
			this.ListeResumeBindingSource.DataSource = typeof(ImportBindingObject);
			// 
			// splitContainerListeFiche
			// 
			this.splitContainerListeFiche.IsSplitterFixed = true;
			this.splitContainerListeFiche.Panel1.Controls.Add(this.listeImports);
			this.splitContainerListeFiche.Panel2.Controls.Add(this.resumeImport);
			this.splitContainerListeFiche.SplitterDistance = 200;
			// 
			// resumeImport
			// 
			this.resumeImport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resumeImport.Location = new System.Drawing.Point(0, 0);
			this.resumeImport.Name = "resumeImport";
			this.resumeImport.Size = new System.Drawing.Size(339, 401);
			this.resumeImport.TabIndex = 0;
			// 
			// listeImports
			// 
			this.listeImports.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listeImports.Location = new System.Drawing.Point(0, 0);
			this.listeImports.Name = "listeImports";
			this.listeImports.Size = new System.Drawing.Size(200, 401);
			this.listeImports.TabIndex = 0;
			// 
			// ListeResumeImports
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(779, 501);
			this.Name = "ListeResumeImports";
			this.Text = "ListeResumeImports";
			((System.ComponentModel.ISupportInitialize)(this.ListeResumeBindingSource)).EndInit();
			this.splitContainerListeFiche.Panel1.ResumeLayout(false);
			this.splitContainerListeFiche.Panel2.ResumeLayout(false);
			this.splitContainerListeFiche.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private ResumeImport resumeImport;
		private ListeImports listeImports;
	}
}
