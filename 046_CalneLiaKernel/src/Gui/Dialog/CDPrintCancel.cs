/*
 * Shows a modeless message dialog with a Cancel button, parented on the application's default
 * window. Setting Message stores the text, chooses the button labels if none were set, and opens
 * the dialog straight away. Open builds a WDialog sized to the computed box extent and fills in
 * its content only once the window handle exists.
 */
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Editors;
using System;
using System.Windows.Forms;
using Controls = System.Windows.Forms;
using Drawing = System.Drawing;
using Rect = CalneLia.Kernel.Core.CoalaType.CoalaRectangle;
using String = CalneLia.Kernel.Core.CoalaType.CoalaString;

namespace CalneLia.Kernel.Gui.Dialog
{
    public class CDPrintCancel: CDCommonDialog
    {
        /// <summary>
        /// Button label lists by language: index 0 is English and index 1 is French; the ampersand
        /// marks the keyboard mnemonic letter.
        /// </summary>
        private static readonly CoalaCollection Litteral_Message__1;
        public static CDPrintCancelClass cDPrintCancelClass;

        static CDPrintCancel()
        {
            cDPrintCancelClass = new CDPrintCancelClass();
            CoalaCollection englishButtons = new CoalaCollection();
            englishButtons.Add((object)"C&ancel");
            CoalaCollection frenchButtons = new CoalaCollection();
            frenchButtons.Add((object)"A&nnuler");
            Litteral_Message__1 = new CoalaCollection();
            Litteral_Message__1.Add((object)englishButtons);
            Litteral_Message__1.Add((object)frenchButtons);
        }

        public override string Message
        {
            set
            {
                message = value;
                if ( Buttons == null )
                {
                    // When no buttons were given, the French list at index 1 is used.
                    Buttons = (CoalaCollection) ((CoalaCollection) Litteral_Message__1 )[1];
                }
                // Assigning Message therefore shows the dialog immediately; there is no separate
                // call to open it.
                Open();
            }
        }

        public override object Open()
        {
            WWindow defaultWindow = (WWindow)WManager.Default.DefaultWindow;
            WDialog dw = new WDialog(defaultWindow);
            ((WWindow)dw).SetIcon(CalneLia.Kernel.Gui.Editors.EditeurGOO.editeurGOOClass._IconeProduit());
            dw.Name="cancel";
            dw.BeModelessBlocking();
            ((Form)dw).ClientSize=new Drawing.Size(CoalaPoint.Add(ComputeBoxExtent(),new Drawing.Point(4, 4)));
            // Create_ runs from HandleCreated, so the content is built only after the window
            // handle exists.
            dw.HandleCreated += (object sender, EventArgs e) => Create_(dw);
            if (Title != null)
            {
                dw.Text=Title;
            }
            else
            {
                // Without a title, the caption copies the default window's text, or is left empty
                // when there is no default window.
                dw.Text=defaultWindow != null ? defaultWindow.Text : string.Empty;
            }
            ((WWindow)dw).OpenDialog();
            // Always returns null, since the dialog is modeless and gives no answer.
            return null;
        }

        public override CoalaClass ThisClass
        {
            get {
                return cDPrintCancelClass;
            }

        }
    } /** End of [CDPrintCancel] Class Definition */
}
