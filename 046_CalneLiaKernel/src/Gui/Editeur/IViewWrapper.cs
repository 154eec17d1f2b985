/*
 * Wraps a form view around an Editor and a WWindow. It raises events for activation, closing,
 * disposal and menu bar and toolbar creation. It exposes On methods for those same moments, plus
 * object-list creation and selection changes.
 */
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editeur
{
    public interface IViewWrapper : IView
    {
        Editor Editor { get; }

        WWindow Window { get; }

        /// <summary>
        /// There are six events; activation, disposal and bar creation use plain EventHandler,
        /// while closing and closed use the Windows Forms argument types.
        /// </summary>
        event EventHandler Activated;
        event FormClosingEventHandler FormClosing;
        event FormClosedEventHandler FormClosed;
        event EventHandler FormDisposed;
        event EventHandler FormCreatingMenuBar;
        event EventHandler FormCreatingToolBar;

        void OnCreateMenubar(WMenuBar menuBar);

        void OnCreateToolbar(WToolBar toolBar);

        void OnLoad();

        void OnActivated();

        void OnFormClosing(FormClosingEventArgs e);

        void OnFormClosed(FormClosedEventArgs e);

        void OnFormDisposed(EventArgs e);

        void OnCreateObjectList(WList objectList, IList<Noeud> nodes);

        void OnSelectedObjectChanged(WList objectList);
    }
}
