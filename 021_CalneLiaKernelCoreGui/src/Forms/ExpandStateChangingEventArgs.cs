/*
 * Carries a pending expand state and a height; as a CancelEventArgs a handler can set Cancel or
 * change Height, while State stays fixed after construction.
 */
#region

using System.ComponentModel;
using CalneLia.Kernel.Core.Gui.Forms;

#endregion

namespace CalneLia.Kernel.Core.Gui.Forms {
    public class ExpandStateChangingEventArgs : CancelEventArgs {
        public ExpandStateChangingEventArgs(ExpandState state, int height) {
            State = state;
            Height = height;
        }


        public int Height {
            get;
            set;
        }

        public ExpandState State {
            get;
            private set;
        }
    }

} // namespace Forms
