/*
 * Holds the pieces shared by the tab control and its scroller. TabPrimitive describes one scroller
 * button by type and name. TabPrimitivesCollection keeps primitives in order, sets or clears each
 * one's host as items are inserted, replaced or removed, and raises CollectionChanged each time.
 * The two event-argument classes carry the graphics, clip and renderer to the RenderBackground and
 * RenderItem handlers. A handler either draws and sets Handled, or the caller invokes the Render
 * methods, which delegate to the ITabControlRenderer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Security.Permissions;

namespace CalneLia.Kernel.Core.Gui.Forms
{
	public class TabPrimitive
	{
		public TabPrimitive(TabScroller host, TabPrimitiveType type, string name = null)
		{
			this.host = host;
			this.type = type;
			// Only a null name falls back to the enum value's text; an explicit empty string is
			// kept here and replaced later by the collection's generated name.
			this.name = name ?? type.ToString();
		}

		public TabPrimitiveType Type
		{
			get { return this.type; }
		}

		public string Name
		{
			get { return this.name; }
			internal set { this.name = value; }
		}

		/// <summary>
		/// TabScroller sets this to one more than the primitive's position in its collection, so it
		/// starts at 1.
		/// </summary>
		public int Index { get; set; }

		internal void SetTabPrimitiveHost(TabScroller host)
		{
			this.host = host;
		}

		private TabScroller host;

		private readonly TabPrimitiveType type;
		private string name;
	}

	public class TabPrimitivesCollection : CollectionBase, IDisposable
	{
		public event EventHandler CollectionChanged;

		public TabPrimitive this[int index]
		{
			get
			{
				return (TabPrimitive)this.List[index];
			}
			set
			{
				// Replacement requires an existing index and a non-null value; assigning the same
				// instance is skipped, so no set hook or change event fires.
				if (index < 0 || index >= this.List.Count)
					throw new IndexOutOfRangeException("index");

				if (value == null)
					throw new NullReferenceException("value can't be NULL");

				if (List[index] != value)
					List[index] = value;
			}
		}

		protected void OnCollectionChanged()
		{
			if (null != CollectionChanged)
				CollectionChanged(this, EventArgs.Empty);
		}

		internal TabPrimitivesCollection(TabScroller tabPrimitivesHost)
		{
			if (null == tabPrimitivesHost)
				throw new NullReferenceException("tabPrimitivesHost can't be NULL");

			this.tabPrimitivesHost = tabPrimitivesHost;
		}

		public void Add(TabPrimitive tabPrimitive)
		{
			if (null == tabPrimitive)
				throw new NullReferenceException("TabPrimitive can't be NULL");

			List.Add(tabPrimitive);
		}

		public bool Contains(TabPrimitive tabPrimitive)
		{
			if (null == tabPrimitive)
				throw new NullReferenceException("TabPrimitive can't be NULL");

			return List.Contains(tabPrimitive);
		}

		public void Remove(TabPrimitive tabPrimitive)
		{
			if (null == tabPrimitive)
				throw new NullReferenceException("tabPrimitive can't be NULL");

			// Removing an item that is not present throws instead of doing nothing.
			if (!Contains(tabPrimitive))
				throw new NullReferenceException("tabPrimitive isn't included in collection");

			List.Remove(tabPrimitive);
		}

		public int IndexOf(TabPrimitive tabPrimitive)
		{
			if (null == tabPrimitive)
				throw new NullReferenceException("tabPrimitive can't be NULL");

			return List.IndexOf(tabPrimitive);
		}

		public void Insert(int index, TabPrimitive tabPrimitive)
		{
			if (null == tabPrimitive)
				throw new NullReferenceException("tabPrimitive can't be NULL");

			// Only indexes of existing items are accepted, so an empty collection cannot take an
			// insert; Add appends instead.
			if (index < 0 || index >= List.Count)
				throw new IndexOutOfRangeException("index");

			List.Insert(index, tabPrimitive);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);

			TabPrimitive primitive = (TabPrimitive)value;

			// Unnamed primitives get a sequential name from a static counter shared by all
			// collections, such as TabPrimitive0 and then TabPrimitive1.
			if (primitive.Name == string.Empty)
			{
				primitive.Name = "TabPrimitive" + m_iNameIndex;
				++m_iNameIndex;
			}

			primitive.SetTabPrimitiveHost(tabPrimitivesHost);
			OnCollectionChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);

			((TabPrimitive)value).SetTabPrimitiveHost(null);
			OnCollectionChanged();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);

			((TabPrimitive)oldValue).SetTabPrimitiveHost(null);
			((TabPrimitive)newValue).SetTabPrimitiveHost(tabPrimitivesHost);
			OnCollectionChanged();
		}

		public void Dispose()
		{
			// Empties the list first, then drops the host reference.
			Clear();
			tabPrimitivesHost = null;
		}

		private TabScroller tabPrimitivesHost;
		private static int  m_iNameIndex = 0;
	}

	public class TabRenderEventArgs : EventArgs, IDisposable
	{
		public TabRenderEventArgs(Graphics graphics, Rectangle rectangle, ITabControlRenderer renderer)
		{
			this.Graphics = graphics;
			this.ClipRectangle = rectangle;
			this.Renderer = renderer;
		}

		public Graphics Graphics { get; private set; }
		public Rectangle ClipRectangle { get; private set; }
		public ITabControlRenderer Renderer { get; private set; }
		public Color BackColor { get; set; }
		public TabControl TabControl { get; set; }
		public bool Handled { get; set; }

		public virtual void Dispose()
		{
			this.Graphics = null;
			this.ClipRectangle = Rectangle.Empty;
		}

		public virtual void RenderBackground()
		{
			this.Renderer.DrawTabBackground(this);
		}
	}

	public class TabItemRenderEventArgs : EventArgs, IDisposable
	{
		public TabItemRenderEventArgs(Graphics graphics, Rectangle rectangle, ITabControlRenderer renderer)
		{
			this.Graphics = graphics;
			this.ClipRectangle = rectangle;
			this.Renderer = renderer;
		}

		public Graphics Graphics { get; private set; }
		public Rectangle ClipRectangle { get; private set; }
		public ITabControlRenderer Renderer { get; private set; }
		public object Item { get; set; }
		public string Text { get; set; }
		public Font TextFont { get; set; }
		public Color TextColor { get; set; }
		public Color BackColor { get; set; }
		public int Index { get; set; }
		public bool Selected { get; set; }
		public bool HotTracked { get; set; }
		public TabPage TabPage { get; set; }
		public bool Handled { get; set; }

		public virtual void Dispose()
		{
			this.Graphics = null;
			this.ClipRectangle = Rectangle.Empty;
		}

		public virtual void RenderItem()
		{
			// The background is drawn first so the item is painted over it.
			this.Renderer.DrawTabItemBackground(this);
			this.Renderer.DrawTabItem(this);
		}

		public virtual void RenderText()
		{
			this.Renderer.DrawTabItem(this);
		}

		public virtual void RenderText(Rectangle bounds)
		{
			// Swaps ClipRectangle to the given bounds for the renderer call and then restores it,
			// so later calls see the original rectangle.
			Rectangle clipRect = this.ClipRectangle;
			this.ClipRectangle = bounds;
			this.Renderer.DrawTabItem(this);
			this.ClipRectangle = clipRect;
		}

		public virtual void RenderBackground()
		{
			this.Renderer.DrawTabItemBackground(this);
		}
	}
}
