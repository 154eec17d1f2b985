/*
 * Checks the selection methods of WToolBarComboBox on items added straight to Items.
 * SetSelectedIndex takes a zero-based index and SetSelectedIndex1 a one-based one.
 */
using CalneLia.Kernel.Core.Gui.Widgets;
using Xunit;

namespace CalneLia.Kernel.Core.Gui.Tests
{
    public class WToolBarComboBoxTests
    {
        [Fact]
        public void SetSelectedIndexSelectsAnItemAddedDirectly()
        {
            using (var combo = new WToolBarComboBox())
            {
                combo.Items.AddRange(new object[] { "Janvier", "Février", "Mars" });

                combo.SetSelectedIndex(1);
                Assert.Equal("Février", combo.SelectedItem);
                combo.SetSelectedIndex1(3);
                Assert.Equal("Mars", combo.SelectedItem);
                // Index 3 is past the last of the three items; the call must not throw, and Mars
                // stays selected.
                combo.SetSelectedIndex(3);
                Assert.Equal("Mars", combo.SelectedItem);
            }
        }
    }
}
