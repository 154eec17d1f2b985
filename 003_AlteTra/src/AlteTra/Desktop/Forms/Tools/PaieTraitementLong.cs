/*
 * A disposable scope that repaints a form, then suspends its layout until Dispose resumes it,
 * batching layout changes in a using block.
 */
using System;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools
{
    public class PaieTraitementLong : IDisposable
    {
        private readonly Form _parent;
        public PaieTraitementLong(Form parent)
        {
            _parent = parent;
            _parent.Refresh();
            _parent.SuspendLayout();
        }


        public void Dispose()
        {
            _parent.ResumeLayout();
        }
    }
}
