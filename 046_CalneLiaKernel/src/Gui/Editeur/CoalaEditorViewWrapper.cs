/*
 * Adapts an Editor to the IViewWrapper callbacks by re-raising each form lifecycle callback as a
 * public event, with the wrapper as sender. The constructor subscribes to the editor's Notify
 * event and OnFormDisposed removes that subscription. Editor notifications are therefore relayed
 * only between construction and disposal of the form. Subclasses receive them by overriding
 * HandleEditorNotification, and can override any callback to add behaviour.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Gui.Editeur
{
    public class CoalaEditorViewWrapper : IViewWrapper
    {
        public CoalaEditorViewWrapper(Editor editor)
        {
            Editor = editor;
            SubscribeEditorEvents();
        }

        public Editor Editor { get; }
        public WWindow Window => Editor.Window;

        /// <summary>
        /// The bar passed in is not touched here; subscribers to FormCreatingMenuBar are only told
        /// that the menu bar is being built, and do not receive it.
        /// </summary>
        public virtual void OnCreateMenubar(WMenuBar menuBar)
        {
            FormCreatingMenuBar?.Invoke(this, EventArgs.Empty);
        }

        public virtual void OnCreateToolbar(WToolBar toolBar)
        {
            FormCreatingToolBar?.Invoke(this, EventArgs.Empty);
        }

        public virtual void OnCreateObjectList(WList objectList, IList<Noeud> nodes)
        {
        }

        public virtual void OnSelectedObjectChanged(WList objectList)
        {
        }

        public virtual void OnLoad()
        {
            Load?.Invoke(this, EventArgs.Empty);
        }

        public virtual void OnActivated()
        {
            Activated?.Invoke(this, EventArgs.Empty);
        }

        public virtual void OnFormClosing(FormClosingEventArgs e)
        {
            FormClosing?.Invoke(this, e);
        }

        public virtual void OnFormClosed(FormClosedEventArgs e)
        {
            FormClosed?.Invoke(this, e);
        }

        /// <summary>
        /// FormDisposed handlers run before the Notify subscription is removed; removing it stops
        /// the editor from holding a reference to this wrapper once the form is gone.
        /// </summary>
        public virtual void OnFormDisposed(EventArgs e)
        {
            FormDisposed?.Invoke(this, e);

            UnsubscribeEditorEvents();
        }

        private void SubscribeEditorEvents()
        {
            Editor.Notify += Editor_Notify;
        }

        private void UnsubscribeEditorEvents()
        {
            Editor.Notify -= Editor_Notify;
        }

        /// <summary>
        /// Empty by default, so notifications are ignored unless a subclass overrides this.
        /// </summary>
        protected virtual void HandleEditorNotification(EditorNotificationEventArgs e)
        {
        }

        private void Editor_Notify(object sender, EditorNotificationEventArgs e)
        {
            HandleEditorNotification(e);
        }

        /// <summary>
        /// Does nothing when the editor has no window.
        /// </summary>
        public void BringToFront()
        {
            Window?.BringToFront();
        }

        #region Events

        public event EventHandler Load;
        public event EventHandler Activated;
        public event FormClosingEventHandler FormClosing;
        public event FormClosedEventHandler FormClosed;
        public event EventHandler FormDisposed;
        public event EventHandler FormCreatingMenuBar;
        public event EventHandler FormCreatingToolBar;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        #endregion
    }
}
