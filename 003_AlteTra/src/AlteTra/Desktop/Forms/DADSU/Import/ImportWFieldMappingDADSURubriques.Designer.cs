#pragma warning disable CS1591
namespace AlteTra.Desktop.Forms.DADSU.Import
{
	partial class ImportWFieldMappingDADSURubriques
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		private AlteTra.Desktop.Forms.Tools.PaieGrille _gridAvailableProperties;
		private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem _tsmCollapse;
		private System.Windows.Forms.ToolStripMenuItem _tsmExpand;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportWFieldMappingDADSURubriques));
			Janus.Windows.GridEX.GridEXLayout _gridAvailableProperties_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this._gridAvailableProperties = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._tsmCollapse = new System.Windows.Forms.ToolStripMenuItem();
			this._tsmExpand = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this._gridAvailableProperties)).BeginInit();
			this._contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gridAvailableProperties
			// 
			this._gridAvailableProperties.Actions = ((AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction)((AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Filtre | AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aide)));
			this._gridAvailableProperties.AllowDrop = true;
			this._gridAvailableProperties.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			this._gridAvailableProperties.AutoFit = true;
			this._gridAvailableProperties.BuiltInTextsData = resources.GetString("_gridAvailableProperties.BuiltInTextsData");
			this._gridAvailableProperties.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowForTruncatedCellsOnly;
			this._gridAvailableProperties.ColumnAutoResize = true;
			this._gridAvailableProperties.ContextMenuStrip = this._contextMenuStrip;
			_gridAvailableProperties_DesignTimeLayout.LayoutString = resources.GetString("_gridAvailableProperties_DesignTimeLayout.LayoutString");
			this._gridAvailableProperties.DesignTimeLayout = _gridAvailableProperties_DesignTimeLayout;
			this._gridAvailableProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gridAvailableProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._gridAvailableProperties.GroupByBoxVisible = false;
			this._gridAvailableProperties.Hierarchical = true;
			this._gridAvailableProperties.Location = new System.Drawing.Point(0, 0);
			this._gridAvailableProperties.Name = "_gridAvailableProperties";
			this._gridAvailableProperties.Size = new System.Drawing.Size(225, 290);
			this._gridAvailableProperties.TabIndex = 0;
			this._gridAvailableProperties.AideButton += new AlteTra.Desktop.Forms.Tools.PaieGrille.AideEvent(this._gridAvailableProperties_HelpButton);
			this._gridAvailableProperties.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this._gridAvailableProperties_RowCheckStateChanged);
			this._gridAvailableProperties.RowCheckStateChanging += new Janus.Windows.GridEX.RowCheckStateChangingEventHandler(this._gridAvailableProperties_RowCheckStateChanging);
			this._gridAvailableProperties.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this._gridAvailableProperties_LoadingRow);
			this._gridAvailableProperties.DragOver += new System.Windows.Forms.DragEventHandler(this._gridAvailableProperties_DragOver);
			this._gridAvailableProperties.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridAvailableProperties_KeyDown);
			this._gridAvailableProperties.MouseLeave += new System.EventHandler(this._gridAvailableProperties_MouseLeave);
			this._gridAvailableProperties.DragDrop += new System.Windows.Forms.DragEventHandler(this._gridAvailableProperties_DragDrop);
			this._gridAvailableProperties.MouseDown += new System.Windows.Forms.MouseEventHandler(this._gridAvailableProperties_MouseDown);
			this._gridAvailableProperties.MouseHover += new System.EventHandler(this._gridAvailableProperties_MouseHover);
			this._gridAvailableProperties.SelectionChanged += new System.EventHandler(this._gridAvailableProperties_SelectionChanged);
			// 
			// _contextMenuStrip
			// 
			this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmCollapse,
            this._tsmExpand});
			this._contextMenuStrip.Name = "contextMenuStrip1";
			this._contextMenuStrip.Size = new System.Drawing.Size(137, 48);
			// 
			// _tsmCollapse
			// 
			this._tsmCollapse.Name = "_tsmCollapse";
			this._tsmCollapse.Size = new System.Drawing.Size(136, 22);
			this._tsmCollapse.Text = "Replier tout";
			this._tsmCollapse.Click += new System.EventHandler(this._tsmCollapse_Click);
			// 
			// _tsmExpand
			// 
			this._tsmExpand.Name = "_tsmExpand";
			this._tsmExpand.Size = new System.Drawing.Size(136, 22);
			this._tsmExpand.Text = "Déplier tout";
			this._tsmExpand.Click += new System.EventHandler(this._tsmExpand_Click);
			// 
			// ImportWFieldMappingDADSURubriques
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gridAvailableProperties);
			this.Name = "ImportWFieldMappingDADSURubriques";
			this.Size = new System.Drawing.Size(225, 290);
			((System.ComponentModel.ISupportInitialize)(this._gridAvailableProperties)).EndInit();
			this._contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#endregion Dispose
	}
}
