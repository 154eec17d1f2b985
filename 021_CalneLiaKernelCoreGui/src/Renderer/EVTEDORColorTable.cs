/*
 * Sets a fixed light palette on the color members inherited from PelvaLia, plus two text box
 * colors declared here. The constructor fills every color once, and InitializeEVTEDORColors can be
 * called again later to write the same values back after they were changed. Several colors are
 * copied from colors assigned earlier in the same method, so the order of assignments matters. The
 * four overridden properties return menu and icon fields at each read, so they always follow the
 * latest values of those fields.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Renderer {
    /// <summary>
    /// Defines EVTEDOR specific color variables and allows reinitialization for dynamic theme chage.
    /// </summary>
    public class EVTEDORColorTable : PelvaLia {
        /// <summary>
        /// Grid filter Textbox back color.
        /// </summary>
        public Color TextBoxBackColor;
        /// <summary>
        /// Grid filter Textbox disabled back color.
        /// </summary>
        public Color TextBoxDisabledBackColor;

        /// <summary>
        /// EVTEDORColorTable constructor.
        /// </summary>
        public EVTEDORColorTable() {
            // Running the initializer here means a new table has all its colors set before any
            // renderer reads it.
            InitializeEVTEDORColors();
        }

        #region public functions

        /// <summary>
        /// Initialize colors after resetting saved colors.
        /// </summary>
        public void InitializeEVTEDORColors() {
            //Win 7 colors
            Border = ColorTranslator.FromHtml("#e5e5e6");

            // Odd and even rows get different backgrounds so grid rows alternate; selection and
            // header colors are separate entries.
            TableOddRowBack = ColorTranslator.FromHtml("#f5f5f5");
            TableEvenRowBack = Color.White;
            TableSelectedRowBack = ColorTranslator.FromHtml("#86a8e0");
            TableHeaderBackColor = ColorTranslator.FromHtml("#0f9de8");
            TableForeColor = ColorTranslator.FromHtml("#2b2b2b");
            TableHeaderLeftCellBorder = Color.Black;
            TableHeaderRightCellBorder = Color.FromArgb(84, 86, 90);
            TableFilterBack = Color.White;

            // This copies the value of TableHeaderBackColor assigned above, so it must stay after
            // that line. Color is a struct, so a later change to TableHeaderBackColor alone does
            // not reach the header label.
            HeaderLabelBackColor = TableHeaderBackColor;
            HeaderLabelForeColor = Color.White;

            SplitterBack = ColorTranslator.FromHtml("#e5e5e6");
            SplitterHotBack = ColorTranslator.FromHtml("#9E9E9F");

            //Tabs colors
            TabItemSelectedBackColor = ColorTranslator.FromHtml("#bff1bf");
            // TabItemForeColor and TabItemSelectedForeColor set in this block are copied by the
            // list box colors below, so this block has to come first.
            TabItemBackColor = Color.White;
            TabItemForeColor = ColorTranslator.FromHtml("#4d4f53");
            TabItemSelectedForeColor = ColorTranslator.FromHtml("#00589c");
            TabBackColor = Color.White;

            //List Items Colors- uses tab colors- add more colors if list items are custom colored
            ListBoxItemSelectedBackColor = ColorTranslator.FromHtml("#a9eafe");
            // MenuAndToolBarBackground, IconSelectedBackground and MenuIconSelectedBorder are read
            // again by the group box header and by the overridden properties at the end of the
            // class.
            MenuAndToolBarBackground = ColorTranslator.FromHtml("#f5f5f5");
            IconSelectedBackground = ColorTranslator.FromHtml("#e6f1e6");
            MenuIconSelectedBorder = ColorTranslator.FromHtml("#c3e7c3");
            ListBoxItemBackColor = Color.White;
            ListBoxItemHotBackColor = ColorTranslator.FromHtml("#007f64");
            // The list item text colors copy the tab values, so changing a tab text color here
            // changes list text as well.
            ListBoxItemForeColor = TabItemForeColor;
            ListBoxItemSelectedForeColor = TabItemSelectedForeColor;

            //Split Button Colors
            SplitLabelBackColor = TableHeaderBackColor;
            // SplitLableForeColor is the inherited member's name as it is spelled; renaming it
            // here would fail to compile unless the base class changes too.
            SplitLableForeColor = Color.White;
            SplitLabelSeparatorFaceColor = ColorTranslator.FromHtml("#F0F0F0");
            SplitLabelSeparatorShadowColor = ColorTranslator.FromHtml("#A0A0A0");
            SplitLabelArrowColor = Color.White;
            // Takes the separator shadow color assigned two lines above, so the disabled arrow
            // matches the separator shadow.
            SplitLabelDisabledArrowColor = SplitLabelSeparatorShadowColor;
            SplitLabelMouseOverBackColor = ColorTranslator.FromHtml("#007F64");

            BottomBorderColor = ColorTranslator.FromHtml("#d7d7d8");

            //GroupBox Colors
            GroupBoxBackColor = Color.White;
            // The group box header reuses the menu background and the selected list item color,
            // both already assigned above.
            GroupBoxHeaderBackColor = MenuAndToolBarBackground;
            GroupBoxHeaderSelectedBackColor = ListBoxItemSelectedBackColor;
            GroupBoxBorderColor = ColorTranslator.FromHtml("#e0e1dd");
            GroupBoxHeaderTextColor = ColorTranslator.FromHtml("#4d4f53");
            GroupBoxArrowColor = ColorTranslator.FromHtml("#4d4f53");

            //Buttons Colors
            ButtonExPrimaryBackColor = ColorTranslator.FromHtml("#3eb351");
            ButtonExPrimaryHoverBackColor = ColorTranslator.FromHtml("#6bc17c");
            ButtonExPrimaryPressedBackColor = ColorTranslator.FromHtml("#329043");
            ButtonExPrimaryDisabledBackColor = ColorTranslator.FromHtml("#bcbfbf");

            ButtonExSecondaryBackColor = ColorTranslator.FromHtml("#0d836a");
            ButtonExSecondaryHoverBackColor = ColorTranslator.FromHtml("#42a28f");
            ButtonExSecondaryPressedBackColor = ColorTranslator.FromHtml("#0c6b57");
            ButtonExSecondaryDisabledBackColor = ColorTranslator.FromHtml("#bcbfbf");

            ButtonExBackColor = ColorTranslator.FromHtml("#99a4a7");
            ButtonExHoverBackColor = ColorTranslator.FromHtml("#adb5b9");
            ButtonExPressedBackColor = ColorTranslator.FromHtml("#7b8488");
            ButtonExDisabledBackColor = ColorTranslator.FromHtml("#b5bcbf");

            ButtonExPrimaryBorderColor = ColorTranslator.FromHtml("#2d957b");
            ButtonExPrimaryHoverBorderColor = ColorTranslator.FromHtml("#519788");
            ButtonExPrimaryPressedBorderColor = ColorTranslator.FromHtml("#2d957b");
            ButtonExPrimaryDisabledBorderColor = ColorTranslator.FromHtml("#a3a6a7");

            ButtonExSecondaryBorderColor = ColorTranslator.FromHtml("#0c6954");
            ButtonExSecondaryHoverBorderColor = ColorTranslator.FromHtml("#437d72");
            ButtonExSecondaryPressedBorderColor = ColorTranslator.FromHtml("#0c6954");
            ButtonExSecondaryDisabledBorderColor = ColorTranslator.FromHtml("#9fa3a4");

            ButtonExBorderColor = ColorTranslator.FromHtml("#77827d");
            ButtonExHoverBorderColor = ColorTranslator.FromHtml("#7c8083");
            ButtonExPressedBorderColor = ColorTranslator.FromHtml("#666d70");
            ButtonExDisabledBorderColor = ColorTranslator.FromHtml("#a1a8a4");

            ButtonExForeColor = Color.White;

            // LabelForeColor takes the group box header text color, and the check box, group box
            // and radio button text colors take LabelForeColor in turn, so these four lines must
            // keep this order.
            LabelForeColor = GroupBoxHeaderTextColor;
            CheckBoxForeColor = LabelForeColor;
            GroupBoxForeColor = LabelForeColor;
            RadioButtonForeColor = LabelForeColor;
            MessageBoxForeColor = ColorTranslator.FromHtml("#4d4f53");

            // These two are fields of this class rather than inherited members, and they are set
            // last.
            TextBoxBackColor = ColorTranslator.FromHtml("#ffffff");
            TextBoxDisabledBackColor = ColorTranslator.FromHtml("#e5e5e6");
        }

        /// <summary>
        /// Menu button border color.
        /// </summary>
        public override Color MenuBorder {
            // Returns whatever MenuIconSelectedBorder holds at the time of the read, so a new
            // value set on that field shows up here without any other change.
            get { return MenuIconSelectedBorder; }
        }

        /// <summary>
        /// Menu check box color.
        /// </summary>
        public override Color CheckBackground {
            get { return IconSelectedBackground; }
        }
        /// <summary>
        /// Context menu strip item border color.
        /// </summary>
        public override Color MenuItemBorder {
            // Uses the same field as MenuBorder, so menu borders and item borders stay the same
            // color.
            get { return MenuIconSelectedBorder; }
        }

        /// <summary>
        /// Context menu strip item color.
        /// </summary>
        public override Color MenuItemSelected {
            // Shares IconSelectedBackground with CheckBackground, so selected items and checked
            // items look the same.
            get { return IconSelectedBackground; }
        }
        #endregion
    }
}
