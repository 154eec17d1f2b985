using System.ComponentModel;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Bindings added to the payroll controls show their value through the property's formatting
    /// (dates, amounts, enums) and parse the typed text back the same way.
    /// </summary>
    internal static class PaieDataBindingsHelper
    {
        public static void CollectionChangedEvent(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Add && e.Element is Binding binding)
                binding.FormattingEnabled = true;
        }
    }
}
