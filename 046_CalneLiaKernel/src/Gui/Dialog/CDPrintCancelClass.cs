/*
 * Metaclass for CDPrintCancel: NewInstance makes a fresh dialog, and _Message_ shows one in a
 * single call because setting Message opens it.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Editors;
using Drawing = System.Drawing;
using Rect = CalneLia.Kernel.Core.CoalaType.CoalaRectangle;
using String = CalneLia.Kernel.Core.CoalaType.CoalaString;

namespace CalneLia.Kernel.Gui.Dialog
{
    public class CDPrintCancelClass:CDCommonDialogClass
    {
        /// <summary>
        /// Each call creates and opens a separate dialog; no reference to it is kept.
        /// </summary>
        public virtual void _Message_(string aString)
        {
            ((CDPrintCancel)NewInstance()).Message=aString;
        }

        public override object NewInstance()
        {
            return new CDPrintCancel();
        }
    } /** End of [CDPrintCancelClass] Class Definition */
}
