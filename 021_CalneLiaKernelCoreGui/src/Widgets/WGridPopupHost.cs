/*
 * Defines a popup host for grid cells and the control it carries. WGridPopupHost builds a header
 * label, a fill panel that serves as the client area, and a bottom status strip with a spring
 * status label and an OK button. A WGridPopupControl attaches itself to a host through Init, then
 * exposes open and close stages as public methods that raise events or call virtual hooks.
 * WGridPopupEventArgs carries the grid cell, an extensible parameter dictionary and the Handled
 * and Cancel flags through those stages.
 */
namespace CalneLia.Kernel.Core.Gui.Widgets
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using CalneLia.Kernel.Core.Gui.Forms;
	using CalneLia.Kernel.Core.Gui.Renderer.Sage;


	[ToolboxItem(false)]
	public class WGridPopupHost : WGridBasePopupHost
	{
		public WGridPopupHost()
		{
			this.InitializeComponent();
			// Must run after InitializeComponent, because it uses statusStrip1 and lblColumnName,
			// which are created there.
			this.InitializeComponent2();
		}

		private void InitializeComponent2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WGridPopupHost));

			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			// statusStrip1
			//
			this.statusStrip1.SizingGrip = false;
			//
			// tsOK
			//
			this.OkButton = new ToolStripButton();
			this.OkButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.OkButton.Image = Resource1.tsOK_Image;
			this.OkButton.ImageTransparentColor = Color.Magenta;
			this.OkButton.Click += this.tsOK_Click;
			this.statusStrip1.Items.Add(this.OkButton);
			// Under SageRendererEx the label becomes a square header and the checkmark image
			// replaces the one set above.
			if (RendererManager.Renderer is CalneLia.Kernel.Core.Gui.Renderer.SageRendererEx)
			{
				this.lblColumnName.RoundedCorner = RoundedCorner.None;
				this.lblColumnName.IsHeader = true;
				this.OkButton.Image = SageResources.checkmark;
			}
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void OnCurrentPopupControlChanged()
		{
			base.OnCurrentPopupControlChanged();
			// The image is only replaced when the new control supplies one, so a control without a
			// TitleImage keeps the previous control's image.
			this.lblColumnName.Text = this.CurrentPopupControl.Title;
			if (this.CurrentPopupControl.TitleImage != null)
			{
				this.lblColumnName.Image = this.CurrentPopupControl.TitleImage;
			}
		}


		public override void Status(string text)
		{
			base.Status(text);
			// Resets the color so text shown after a colored Status call does not inherit the
			// earlier color.
			this.StatusLabel.ForeColor = SystemColors.WindowText;
			this.StatusLabel.Text = text;
		}

		public override void Status(string text, Color foreColor)
		{
			// Only the text is forwarded to the base; the color is applied to this host's label
			// alone.
			base.Status(text);
			this.StatusLabel.ForeColor = foreColor;
			this.StatusLabel.Text = text;
		}

		public override void FocusEnd()
		{
			// The strip is selected before the OK button so that focus lands on the button inside
			// the strip.
			this.statusStrip1.Select();
			this.statusStrip1.Focus();
			this.OkButton.Select();
		}
		public ToolStripButton OkButton { get; set; }


		private void tsOK_Click(object sender, EventArgs e)
		{
			// Validate runs before Close so the focused editor's value is committed while the
			// popup is still open.
			this.Validate();
			this.Popup.Close();
		}
		protected WStatusBarSpringLabel StatusLabel { get; private set; }
		public override Control PopupClientArea
		{
			get
			{
				return this.panelFilterArea;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private CalneLia.Kernel.Core.Gui.Widgets.WLabel lblColumnName;
		private System.Windows.Forms.Panel panelFilterArea;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.lblColumnName = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
			this.panelFilterArea = new System.Windows.Forms.Panel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.StatusLabel = new CalneLia.Kernel.Core.Gui.Widgets.WStatusBarSpringLabel();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblColumnName
			// 
			this.lblColumnName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblColumnName.BackColor = System.Drawing.Color.Transparent; 
			this.lblColumnName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblColumnName.Location = new System.Drawing.Point(34, 5);
			this.lblColumnName.Name = "lblColumnName";
			this.lblColumnName.TabIndex = 12;
			this.lblColumnName.Text = "Column Name";
			// 
			// panelFilterArea
			// 
			this.panelFilterArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFilterArea.Location = new System.Drawing.Point(3, 26);
			this.panelFilterArea.Name = "panelFilterArea";
			this.panelFilterArea.TabIndex = 11;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 72);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(152, 22);
			this.statusStrip1.TabIndex = 12;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// wStatusBarSpringLabel1
			// 
			this.StatusLabel.Name = "wStatusBarSpringLabel1";
			this.StatusLabel.Size = new System.Drawing.Size(106, 17);
			this.StatusLabel.Spring = true;
			// 
			// WGridPopupHost
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.panelFilterArea);
			this.Controls.Add(this.lblColumnName);
			this.Controls.Add(this.statusStrip1);
			this.Name = "WGridPopupHost";
			this.Size = new System.Drawing.Size(152, 94);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}

	public class WGridPopupControl : UserControl
	{
		public event WGridPopupEventHandler PopupInitializing;
		public event WGridPopupEventHandler PopupClosing;
		public event WGridPopupEventHandler PopupClosed;
		public event WGridPopupEventHandler PopupOpened;

		public bool Active { get; set; }
		[DefaultValue(HPopupAlignment.Bottom)]
		public HPopupAlignment HFilterAlignment { get; set; }
		[DefaultValue(VPopupAlignment.Right)]
		public VPopupAlignment VFilterAlignment { get; set; }
		public WGridBasePopupHost PopupHost { get; private set; }
		public WGridPopupManager PopupManager { get; private set; }
		public string Title { get; set; }

		public Image TitleImage { get; set; }


		public virtual object Value { get { return null; } }



		public void Init(WGridPopupManager popupManager, WGridBasePopupHost popupHost, WGridPopupEventArgs e)
		{
			PopupManager = popupManager;
			PopupHost = popupHost;
			// Clearing first means a host shows only one popup control at a time. The control
			// stays hidden and the host sits at the origin until the initializing handlers have
			// run.
			popupHost.PopupClientArea.Controls.Clear();
			popupHost.PopupClientArea.Controls.Add(this);
			popupHost.Location = new Point(0, 0);
			this.Visible = false;
			this.OnPopupInitializing(this, e);
		}

		protected virtual void OnPopupInitializing(Object sender, WGridPopupEventArgs e)
		{
			if (PopupInitializing != null)
			{
				PopupInitializing(sender, e);
			}
		}

		public void Closing(WGridPopupEventArgs e)
		{
			this.OnPopupClosing(this, e);
		}

		protected virtual void OnPopupClosing(Object sender, WGridPopupEventArgs e)
		{
			if (PopupClosing != null)
			{
				PopupClosing(sender, e);
			}
		}

		/// <summary>
		/// Unlike Closing, this stage raises no event; subclasses react by overriding
		/// OnPopupClosingCompleted.
		/// </summary>
		public void ClosingCompleted(WGridPopupEventArgs e)
		{
			this.OnPopupClosingCompleted(this, e);
		}

		protected virtual void OnPopupClosingCompleted(Object sender, WGridPopupEventArgs e)
		{
		}

		public void Closed(WGridPopupEventArgs e)
		{
			this.OnPopupClosed(this, e);
		}

		protected virtual void OnPopupClosed(Object sender, WGridPopupEventArgs e)
		{
			if (PopupClosed != null)
			{
				PopupClosed(sender, e);
			}
		}

		/// <summary>
		/// Like ClosingCompleted, this stage raises no event and only calls the overridable hook.
		/// </summary>
		public void ClosedCompleted(WGridPopupEventArgs e)
		{
			this.OnPopupClosedCompleted(this, e);
		}

		protected virtual void OnPopupClosedCompleted(Object sender, WGridPopupEventArgs e)
		{
		}

		public void Opened(WGridPopupEventArgs e)
		{
			this.OnPopupOpened(this, e);
		}

		protected virtual void OnPopupOpened(Object sender, WGridPopupEventArgs e)
		{
			if (PopupOpened != null)
			{
				PopupOpened(sender, e);
			}
		}

		/// <summary>
		/// Requires Init to have set PopupHost; before that the call throws NullReferenceException.
		/// </summary>
		protected virtual void Status(string text)
		{
			this.PopupHost.Status(text);
		}

		protected virtual void Status(string text, Color foreColor)
		{
			this.PopupHost.Status(text, foreColor);
		}

		protected virtual void FocusEnd()
		{
		}
	}

	public class WGridPopupEventArgs : System.ComponentModel.CancelEventArgs
	{
		public WGridPopupEventArgs(DataGridViewCell cell)
		{
			this.Cell = cell;
			this.Handled = false;
			this.Cancel = false;
			// Each argument object starts with an empty dictionary that handlers can use to pass
			// values between popup stages.
			this.Parameters = new System.Collections.Generic.Dictionary<string, object>();
		}


		public DataGridViewCell Cell { get; private set; }
		/// <summary>
		/// Read from Cell on every access, so a null cell makes both index properties throw.
		/// </summary>
		public int RowIndex { get { return this.Cell.RowIndex; } }
		public int ColumnIndex { get { return this.Cell.ColumnIndex; } }
		public WGridPopupControl PopupControl { get; set; }

		public System.Collections.Generic.Dictionary<string, object> Parameters { get; private set; }

		public bool Handled { get; set; }
	}

}
