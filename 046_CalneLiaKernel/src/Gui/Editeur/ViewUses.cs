/*
 * Small search form that collects a pattern and a scope, either the current class or all classes,
 * for a caller to read back once the form is hidden.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Editeur
{
	public class ViewUses : Form
	{
		public static int CURRENT_CLASS =0 ;
		public static int ALL_CLASSES = 1 ;	

		public bool Search { get; private set ; } 
		
		public ViewUses( )
		{
			InitializeComponent();
			
			AcceptButton = searchButton ;
			CancelButton = cancelButton ;
		}		

		private System.ComponentModel.IContainer components;
		private WText txtSearch;
		private RadioButton radioAll;
		private RadioButton radioCurrent;
		private WGroup wGroup1;
		private WLabel wLabel1;
		
		public string GetSearchPattern( )
		{
			return txtSearch.Text ;
		}
		
		public int GetSearchScope( )
		{
			// Returns ALL_CLASSES unless the current-class option is checked; the all-classes
			// option is selected by default.
			return radioCurrent.Checked ? CURRENT_CLASS : ALL_CLASSES ; 
		}
		
		private WButton searchButton;
		private WButton cancelButton;
		
		private void Search_Click  ( object sender , System.EventArgs e )
		{
			// Hides the form rather than closing it, so the form and its values stay available to
			// the caller; Enter and Escape trigger these handlers through AcceptButton and
			// CancelButton.
			Search = true ;
			Hide();
		}
		private void Cancel_Click ( object sender , System.EventArgs e )
		{
			Search = false ;
			Hide();
		}		

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent( )
		{
			WLocation wLocation1 = new WLocation();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewUses));
			WLocation wLocation2 = new WLocation();
			WLocation wLocation3 = new WLocation();
			WLocation wLocation4 = new WLocation();
			WLocation wLocation5 = new WLocation();
			this.txtSearch = new WText();
			this.radioAll = new System.Windows.Forms.RadioButton();
			this.radioCurrent = new System.Windows.Forms.RadioButton();
			this.wGroup1 = new WGroup();
			this.wLabel1 = new WLabel();
			this.searchButton = new WButton();
			this.cancelButton = new WButton();
			this.wGroup1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(12, 33);
			this.txtSearch.Location2 = wLocation1;
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.SelectionStart1 = 1;
			this.txtSearch.Size = new System.Drawing.Size(281, 20);
			this.txtSearch.TabIndex = 0;
			this.txtSearch.TabKeyIsInput = false;
			this.txtSearch.Tag = resources.GetObject("txtSearch.Tag");
			this.txtSearch.Text2 = "";
			// 
			// radioAll
			// 
			this.radioAll.AutoSize = true;
			this.radioAll.Checked = true;
			this.radioAll.Location = new System.Drawing.Point(15, 19);
			this.radioAll.Name = "radioAll";
			this.radioAll.Size = new System.Drawing.Size(136, 17);
			this.radioAll.TabIndex = 1;
			this.radioAll.TabStop = true;
			this.radioAll.Text = "Dans toutes les classes";
			this.radioAll.UseVisualStyleBackColor = true;
			// 
			// radioCurrent
			// 
			this.radioCurrent.AutoSize = true;
			this.radioCurrent.Location = new System.Drawing.Point(15, 47);
			this.radioCurrent.Name = "radioCurrent";
			this.radioCurrent.Size = new System.Drawing.Size(139, 17);
			this.radioCurrent.TabIndex = 2;
			this.radioCurrent.Text = "Dans la classe courante";
			this.radioCurrent.UseVisualStyleBackColor = true;
			// 
			// wGroup1
			// 
			this.wGroup1.Controls.Add(this.radioAll);
			this.wGroup1.Controls.Add(this.radioCurrent);
			this.wGroup1.Location = new System.Drawing.Point(12, 59);
			this.wGroup1.Location2 = wLocation2;
			this.wGroup1.Name = "wGroup1";
			this.wGroup1.Size = new System.Drawing.Size(281, 74);
			this.wGroup1.TabIndex = 3;
			this.wGroup1.TabStop = false;
			this.wGroup1.Tag = resources.GetObject("wGroup1.Tag");
			// 
			// wLabel1
			// 
			this.wLabel1.AutoSize = true;
			this.wLabel1.IsHeader = false;
			this.wLabel1.Location = new System.Drawing.Point(13, 14);
			this.wLabel1.Location2 = wLocation3;
			this.wLabel1.Name = "wLabel1";
			this.wLabel1.Renderer = null;
			this.wLabel1.RenderType = Kernel.Core.Gui.Forms.RenderType.Legacy;
			this.wLabel1.Size = new System.Drawing.Size(165, 13);
			this.wLabel1.TabIndex = 4;
			this.wLabel1.Tag = resources.GetObject("wLabel1.Tag");
			this.wLabel1.Text = "Voir les différentes utilisations de :";
			this.wLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// searchButton
			// 
			this.searchButton.Location = new System.Drawing.Point(93, 139);
			this.searchButton.Location2 = wLocation4;
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(96, 27);
			this.searchButton.TabIndex = 5;
			this.searchButton.Tag = resources.GetObject("searchButton.Tag");
			this.searchButton.Text = "Rechercher...";
			this.searchButton.UseVisualStyleBackColor = true;
			this.searchButton.Click += new System.EventHandler(this.Search_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(195, 139);
			this.cancelButton.Location2 = wLocation5;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(98, 27);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Tag = resources.GetObject("cancelButton.Tag");
			this.cancelButton.Text = "Annuler";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// ViewUses
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(303, 176);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.searchButton);
			this.Controls.Add(this.wLabel1);
			this.Controls.Add(this.wGroup1);
			this.Controls.Add(this.txtSearch);
			this.Name = "ViewUses";
			this.Text = "ViewUses";
			this.wGroup1.ResumeLayout(false);
			this.wGroup1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
