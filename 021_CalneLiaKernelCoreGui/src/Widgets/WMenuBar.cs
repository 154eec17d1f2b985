/*
 * Implements a menu bar widget that keeps a property bag in Tag, places itself from a relative
 * WLocation, and adds, finds, enables or disables, inserts and removes top-level WMenuBarItem
 * entries. Text passed to the add methods may carry a shortcut after a tab, which KeysConverter
 * parses into ShortcutKeys. Name and text lookups pass the query to each top-level WMenuBarItem in
 * Items order and return the first non-null result. GetMenuItemAt and DisableMenuItem count only
 * non-separator items, while RemoveMenuItemAt and InsertMenuItemAt use raw Items positions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets {
	/// <summary>
	/// Represents a <see cref="WMenuBar"/> widget component
	/// </summary>
	public class WMenuBar : Gui.Forms.MenuBar, IWidgetControl, IMenuBarItemContainer {
		#region Fields
		private WLocation location2;
		#endregion
		#region Constructors

		public WMenuBar() {
			this.Properties = new Hashtable();
			// Tag and Properties point at the same Hashtable, so entries stored through either one
			// are visible through the other.
			this.Tag = this.Properties;
			CanOverflow = true;
		}

		public WMenuBar(Control parent)
			: this() {
			this.Parent = parent;
		}
		
		public WMenuBar(Control parent, string name)
			: this(parent) {
			this.Name = name;
		}		
		#endregion

		#region  Properties
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Hashtable Properties {
			get;
			private set;
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WLocation Location2 {
			get {
				// The getter creates the location on first read and so never returns null, but
				// ResizeIn reads the field directly: a bar whose Location2 was never read or set
				// is left unresized.
				if (location2 == null)
					location2 = new WLocation();

				return location2;
			}
		
			set {
				location2 = value;
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing) {
			
			// Disposing runs from the last item to the first, so the remaining indices stay valid
			// even if disposing an item removes it from Items.
			if (!this.Items.IsReadOnly) {
				for (int i = this.Items.Count - 1; i >= 0; i--)
					this.Items[i].Dispose();

				this.Items.Clear();
			}

			base.Dispose(disposing);
		}

		#endregion
		

		#region Implement: IMenuBarCommands
		

		public void ClearItems() {
			this.Items.Clear();
		}
		
		public WMenuBarItem AddMenuItem(WMenuBarItem item) {
			this.Items.Add(item);
			return item;
		}

		public WMenuBarItem AddMenuItem(WMenuBarItem item, string text) {
			// For example, "Open\tCtrl+O" gives Text "Open" and ShortcutKeys Control|O. Text must
			// not be null here. Anything after a second tab is ignored, and an unparsable shortcut
			// makes ConvertFromString throw.
			if (text.Contains("\t")) {
				int tab = text.IndexOf("\t");
				string[] tmp = text.Split('\t');
				item.Text = tmp[0];
				System.Windows.Forms.KeysConverter conv = new System.Windows.Forms.KeysConverter();
				item.ShortcutKeys = (System.Windows.Forms.Keys)conv.ConvertFromString(tmp[1]);
				item.ShowShortcutKeys = true;

			} else item.Text = text;
			return AddMenuItem(item);
		}

		public WMenuBarItem AddMenuItem(Image image) {
			return AddMenuItem(image, null, null);
		}
		
		public WMenuBarItem AddMenuItem(Image image, string text) {
			return AddMenuItem(image, text, null);
		}
		
		public WMenuBarItem AddMenuItem(Image image, string text, string toolTipText) {
			return AddMenuItem(image, text, toolTipText, null);
		}

		public WMenuBarItem AddMenuItem(Image image, string text, string toolTipText, int? index) {
			
			WMenuBarItem item = new WMenuBarItem();
			// The style is chosen from the full text, before any shortcut is split off. Image plus
			// non-empty text gives ImageAndText. Null or empty text gives Image, even when the
			// image is null. Otherwise the style is Text, as in AddMenuItem("File").
			if (image != null && !string.IsNullOrEmpty(text))
				item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			else if (string.IsNullOrEmpty(text))
				item.DisplayStyle = ToolStripItemDisplayStyle.Image;

			else item.DisplayStyle = ToolStripItemDisplayStyle.Text;


			item.Image = image;
			// Unlike the two-argument overload, this overload allows null text, which is assigned
			// as is.
			if (text != null && text.Contains("\t")) {
				int tab = text.IndexOf("\t");
				string[] tmp = text.Split('\t');
				item.Text = tmp[0];
				System.Windows.Forms.KeysConverter conv = new System.Windows.Forms.KeysConverter();
				item.ShortcutKeys = (System.Windows.Forms.Keys)conv.ConvertFromString(tmp[1]);
				item.ShowShortcutKeys = true;

			} else item.Text = text;

			item.ToolTipText = toolTipText;
			// A null index appends the item. Any other index is a raw Items position that counts
			// separators.
			if (index==null) this.Items.Add(item);
			else
				this.Items.Insert((int)index, item);
			return item;
		}
		
		public WMenuBarItem AddMenuItem(string text) {
			return AddMenuItem(null, text, null);
		}

		public WMenuBarItem AddMenuItemIfDoesNotExists(string text) {
			// Passes recursive false to each top-level item's search and adds a new item only when
			// no search returns a match.
			WMenuBarItem menu = GetMenuItemByText(text, false);

			if (menu != null)
				return menu;

			return AddMenuItem(null, text, null);
		}

		public WMenuBarItem AddMenuItem(string text, string toolTipText) {
			return AddMenuItem(null, text, toolTipText);
		}

		public WToolBarSeparator AddSeparator() {
			WToolBarSeparator item = new WToolBarSeparator();
			this.Items.Add(item);
			return item;
		}

		public WMenuBarItem GetMenuItem(string name) {
			if (Items != null && Items.Count > 0) {
				foreach (ToolStripItem item in Items) {
					if (item is WMenuBarItem) {
						WMenuBarItem menu = (item as WMenuBarItem).GetMenuItem(name);
						if (menu != null)
							return menu;
					}
				}
			}
			return null;
		}

		public WMenuBarItem GetMenuItemByText(string text, bool recursive=true) {
			if (Items != null && Items.Count > 0) {
				foreach (ToolStripItem item in Items) {
					WMenuBarItem menu = item as WMenuBarItem;

					if (menu != null) {
						WMenuBarItem menuItem = menu.GetMenuItemByText(text, recursive);
						if (menuItem != null)
							return menuItem;
					}
				}
			}
			return null;
		}
		#endregion

		#region Implement: IWidget
	
		public virtual void ResizeIn(Rectangle rect) {
			if (location2 != null) {
				// The float rectangle is truncated to whole pixels, so an X of 10.7 becomes 10.
				RectangleF pixels = location2.PositionIn(rect);
				Point point = new Point((int)pixels.X, (int)pixels.Y);
				this.Location = point;
				this.Width = (int)pixels.Width;
				this.Height = (int)pixels.Height;
			}
		}			
		#endregion

		public void DisableMenuItem(int index, bool disable) {
			// The index is 1-based: 1 maps to GetMenuItemAt(0), the first non-separator item. An
			// index out of range returns null and is ignored.
			ToolStripItem item = GetMenuItemAt(index - 1);
			if (item != null)
				item.Enabled = !disable;
		}

		public ToolStripItem GetMenuItemAt(int index) {
			if (Items != null && Items.Count > 0) {
				int position = 0;
				// Separators are skipped without advancing position, so for Items [File,
				// separator, Edit], index 1 returns Edit.
				foreach (ToolStripItem item in Items) {
					if (!(item is ToolStripSeparator)) {
						if (position == index)
							return item;
						position++;
					}
				}
			}
			return null;
		}

		public void RemoveMenuItemAt(int index) {
			// This uses a raw index that counts separators. An empty collection does nothing, but
			// an out-of-range index on a non-empty one throws ArgumentOutOfRangeException.
			if (Items != null && Items.Count > 0)
				this.Items.RemoveAt(index);
		}

		public void InsertMenuItemAt(WMenuBarItem item, int index) {
			this.Items.Insert(index, item);
		}

		#region Implement: IControl

		int IControl.Width {
			get {
				return this.Width;
			}
		}

		int IControl.Height {
			get {
				return this.Height;
			}
		}

		bool IControl.Visible {
			get {
				return this.Visible;
			}
			set {
				this.Visible = value;
			}
		}

		Rectangle IControl.ClientRectangle {
			get {
				return this.ClientRectangle;
			}
		}

		Control.ControlCollection IControl.Controls {
			get {
				return this.Controls;
			}
		}

		void IControl.SuspendLayout() {
			this.SuspendLayout();
		}

		void IControl.ResumeLayout() {
			this.ResumeLayout();
		}

		void IControl.Invalidate() {
			this.Invalidate();
		}

		void IControl.Invalidate(Rectangle rect) {
			this.Invalidate(rect);
		}

		bool IControl.Focus() {
			return this.Focus();
		}
		#endregion
	}

}
