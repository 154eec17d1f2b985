using System;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>
    /// A window seen by its presenter: the events a presenter listens to.
    /// </summary>
    public interface IView
    {
        event EventHandler Load;
        event KeyEventHandler KeyDown;
        event KeyEventHandler KeyUp;
        void BringToFront();
    }
}
