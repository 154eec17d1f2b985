/*
 * Toolbar combo box whose code-driven selection changes can be kept from raising
 * SelectedIndexChanged, through a raiseSelectedIndexChanged flag checked in
 * OnSelectedIndexChanged.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WToolBarComboBox : ToolStripComboBox, IWidgetComponent
    {
        private bool raiseSelectedIndexChanged = true;

        /// <summary>
        /// Properties is assigned an empty property bag here.
        /// </summary>
        public WToolBarComboBox()
        {
            Properties = new Hashtable();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties { get; private set; }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            if (raiseSelectedIndexChanged)
                base.OnSelectedIndexChanged(e);
        }

        public void SetSelectedIndex(int index)
        {
            // The earlier flag value is restored afterwards, so a call made while events are
            // already off leaves them off.
            bool previousRaiseState = raiseSelectedIndexChanged;

            raiseSelectedIndexChanged = false;

            // An out-of-range index leaves the selection unchanged without error, so -1 or
            // Items.Count is ignored.
            if (IsInRange(index))
                SelectedIndex = index;

            raiseSelectedIndexChanged = previousRaiseState;
        }

        public void SetSelectedIndex1(int index)
        {
            // One-based: SetSelectedIndex1(1) selects the first entry.
            SetSelectedIndex(index - 1);
        }

        /// <summary>
        /// A list DataSource counts when set; otherwise the directly added items count.
        /// </summary>
        private bool IsInRange(int index)
        {
            // A missing inner ComboBox or a DataSource that is not an IList falls back to
            // Items.Count.
            IList list = ComboBox?.DataSource as IList;
            if (list == null)
                return index >= 0 && index < Items.Count;

            return index >= 0 && index < list.Count;
        }
    }
}
