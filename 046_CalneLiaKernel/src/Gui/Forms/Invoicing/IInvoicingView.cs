using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Gui.Editeur;
using System.Collections.Generic;
using CalneLia.Core.Model.CloudConnector;

namespace CalneLia.Kernel.Gui.Forms.Invoicing
{
    /// <summary>
    /// The invoicing editor's window seen by its presenter: the connector applications of the
    /// company add their menus and toolbar items to it, keyed by the editor's name.
    /// </summary>
    public interface IInvoicingView : IViewWrapper, IView
    {
        string GetEditorName();

        void AddMenus(List<IApplicationMenu> menus);

        void AddToolBarItems(List<IApplicationMenu> menus);
    }
}
