/*
 * Draws a small strip of buttons that stands in for the tab control's native scroll arrows. On
 * construction it adds left, right and drop-down primitives, each getting a 20x20 button docked
 * right and a click handler, so the strip is 3 * 20 = 60 pixels wide. Clicks are routed by
 * primitive type back to the owning TabControlExt, which also positions the strip and enables or
 * disables its scroll buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Core.Gui.Forms
{
	public class TabScroller : Control
	{
		private const Int32 defaultBtnWidth = 20;
		private const Int32 defaultBtnHeight = 20;

		private readonly TabControlExt tabControl;

		public TabScroller(TabControlExt tabControl)
		{
			this.tabControl = tabControl;
			this.InitializeComponent();
		}

		#region Accessibility

		public Button LeftScroller
		{
			get { return leftScroller; }
		}

		public Button RightScroller
		{
			get { return rightScroller; }
		}

		#endregion

		#region Overrides

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != components)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			SuspendLayout();

			this.AddPrimitive(TabPrimitiveType.LeftScroll);
			this.AddPrimitive(TabPrimitiveType.RightScroll);
			this.AddPrimitive(TabPrimitiveType.DropDown);

			this.Font = new System.Drawing.Font("Marlett", 8.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, 2);
			this.Name = "TabScroller";
			this.Size = new System.Drawing.Size(this.GetPrimitivesCount() * defaultBtnWidth, defaultBtnHeight);

			this.Resize += new System.EventHandler(this.TabScroller_Resize);
			ResumeLayout(false);
		}

		private Int32 GetPrimitivesCount()
		{
			return this.primitives != null ? this.primitives.Count : 0;
		}

		public void AddPrimitive(TabPrimitiveType type)
		{
			if (null == this.primitives)
				this.primitives = new TabPrimitivesCollection(this);

			TabPrimitive primitive = new TabPrimitive(this, type);
			this.primitives.Add(primitive);

			// Index is the one-based position, so the first primitive gets 1, its button TabIndex
			// 0 and x 0, and the second button starts at x 20.
			primitive.Index = this.primitives.IndexOf(primitive) + 1;

			Button button = this.AddButtonForPrimitive(primitive);

			// Only the two scroll buttons are kept in fields for the tab control to toggle; the
			// drop-down button is reached only through its click handler.
			if (TabPrimitiveType.LeftScroll == type)
				this.leftScroller = button;
			else if (TabPrimitiveType.RightScroll == type)
				this.rightScroller = button;
		}
		private TabPrimitivesCollection primitives = null;

		private Button AddButtonForPrimitive(TabPrimitive primitive)
		{
			WButton button = new WButton();

			button.Font = new System.Drawing.Font("Marlett", 8.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, 2);
			button.Dock = DockStyle.Right;
			button.TabIndex = primitive.Index - 1;
			button.Location = new System.Drawing.Point(button.TabIndex * defaultBtnWidth, 0);
			button.Name = primitive.Name;
			button.Size = new System.Drawing.Size(defaultBtnWidth, defaultBtnHeight);
			button.Text = this.GetButtonTextForPrimitive(primitive);
			// The lambda captures this primitive, so one shared handler knows which button was
			// pressed.
			button.Click += (s, e) => OnButtonClick(s as Button, primitive);

			this.Controls.Add(button);
			return button;
		}

		private string GetButtonTextForPrimitive(TabPrimitive primitive)
		{
			switch (primitive.Type)
			{
				case TabPrimitiveType.LeftScroll:
					return "3";
				case TabPrimitiveType.RightScroll:
					return "4";
				case TabPrimitiveType.Close:
					return "r";
				case TabPrimitiveType.DropDown:
					return "6";
				default:
					return string.Empty;
			}
		}

		private void OnButtonClick(Button btn, TabPrimitive primitive)
		{
			switch (primitive.Type)
			{
				case TabPrimitiveType.LeftScroll:
					this.tabControl.ScrollLeft();
					break;
				case TabPrimitiveType.RightScroll:
					this.tabControl.ScrollRight();
					break;
				case TabPrimitiveType.Close:
					this.tabControl.CloseTab();
					break;
				case TabPrimitiveType.DropDown:
					// The menu anchor converts the button's position into tab-control coordinates
					// by adding the strip's own location, and its y is the strip's top.
					Point mpLocation = new Point(this.Location.X + btn.Location.X, this.Location.Y);
					this.tabControl.ShowDropDown(mpLocation, btn.Size);
					break;
			}
		}

		private void TabScroller_Resize(object sender, EventArgs e)
		{
		}

		private Button leftScroller, rightScroller;
		private IContainer components = null;
	}
}
