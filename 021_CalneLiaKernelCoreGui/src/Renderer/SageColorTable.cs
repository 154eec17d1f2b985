/*
 * Holds the theme colours as virtual auto-properties on top of ProfessionalColorTable.
 * SageRendererEx receives one instance, passes it to its tool strip base and reads these
 * properties at paint time, so a value set after the renderer is built shows on the next repaint.
 * Any colour never set stays Color.Empty, the default of the Color struct, and some drawing code
 * treats that value as no colour at all.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Renderer
{
    /// <summary>
    /// Colour table of the Sage renderers: the tool strip colours of ProfessionalColorTable plus the
    /// colours of the extended controls, each settable by a theme or overridden by a subclass.
    /// </summary>
    public class SageColorTable : ProfessionalColorTable
    {
        public virtual Color BottomBorderColor { get; set; }
        /// <summary>
        /// Accent family: SageRendererEx.GetFamily maps the Accent, Negative and Warning button
        /// types here. Background and border each have normal, hover, pressed and disabled
        /// variants, and Pick chooses among them from the button state.
        /// </summary>
        public virtual Color ButtonExAccentBackColor { get; set; }
        public virtual Color ButtonExAccentBorderColor { get; set; }
        public virtual Color ButtonExAccentDisabledBackColor { get; set; }
        public virtual Color ButtonExAccentDisabledBorderColor { get; set; }
        public virtual Color ButtonExAccentDisabledForeColor { get; set; }
        public virtual Color ButtonExAccentDottedBorderColor { get; set; }
        /// <summary>
        /// Each family has only normal, hover and disabled fore colours, so a pressed button draws
        /// its text with the hover fore colour.
        /// </summary>
        public virtual Color ButtonExAccentForeColor { get; set; }
        public virtual Color ButtonExAccentHoverBackColor { get; set; }
        public virtual Color ButtonExAccentHoverBorderColor { get; set; }
        public virtual Color ButtonExAccentHoverForeColor { get; set; }
        public virtual Color ButtonExAccentPressedBackColor { get; set; }
        public virtual Color ButtonExAccentPressedBorderColor { get; set; }
        /// <summary>
        /// Plain family, used for every button type that GetFamily does not place in primary,
        /// secondary or accent. It has no dotted border colour, so GetDottedBorderColor falls back
        /// to the secondary one for these buttons.
        /// </summary>
        public virtual Color ButtonExBackColor { get; set; }
        public virtual Color ButtonExBorderColor { get; set; }
        public virtual Color ButtonExDisabledBackColor { get; set; }
        public virtual Color ButtonExDisabledBorderColor { get; set; }
        public virtual Color ButtonExDisabledForeColor { get; set; }
        public virtual Color ButtonExForeColor { get; set; }
        public virtual Color ButtonExHoverBackColor { get; set; }
        public virtual Color ButtonExHoverBorderColor { get; set; }
        public virtual Color ButtonExHoverForeColor { get; set; }
        public virtual Color ButtonExPressedBackColor { get; set; }
        public virtual Color ButtonExPressedBorderColor { get; set; }
        /// <summary>
        /// Primary family: the Primary, Default, DefaultButton, Preferred, OK, Ok, Accept and
        /// Positive buttons all draw with these colours.
        /// </summary>
        public virtual Color ButtonExPrimaryBackColor { get; set; }
        public virtual Color ButtonExPrimaryBorderColor { get; set; }
        public virtual Color ButtonExPrimaryDisabledBackColor { get; set; }
        public virtual Color ButtonExPrimaryDisabledBorderColor { get; set; }
        public virtual Color ButtonExPrimaryDisabledForeColor { get; set; }
        public virtual Color ButtonExPrimaryDottedBorderColor { get; set; }
        public virtual Color ButtonExPrimaryForeColor { get; set; }
        public virtual Color ButtonExPrimaryHoverBackColor { get; set; }
        public virtual Color ButtonExPrimaryHoverBorderColor { get; set; }
        public virtual Color ButtonExPrimaryHoverForeColor { get; set; }
        public virtual Color ButtonExPrimaryPressedBackColor { get; set; }
        public virtual Color ButtonExPrimaryPressedBorderColor { get; set; }
        /// <summary>
        /// Secondary family: used by the Secondary and Cancel buttons. Its dotted border colour
        /// also serves plain buttons.
        /// </summary>
        public virtual Color ButtonExSecondaryBackColor { get; set; }
        public virtual Color ButtonExSecondaryBorderColor { get; set; }
        public virtual Color ButtonExSecondaryDisabledBackColor { get; set; }
        public virtual Color ButtonExSecondaryDisabledBorderColor { get; set; }
        public virtual Color ButtonExSecondaryDisabledForeColor { get; set; }
        public virtual Color ButtonExSecondaryDottedBorderColor { get; set; }
        public virtual Color ButtonExSecondaryForeColor { get; set; }
        public virtual Color ButtonExSecondaryHoverBackColor { get; set; }
        public virtual Color ButtonExSecondaryHoverBorderColor { get; set; }
        public virtual Color ButtonExSecondaryHoverForeColor { get; set; }
        public virtual Color ButtonExSecondaryPressedBackColor { get; set; }
        public virtual Color ButtonExSecondaryPressedBorderColor { get; set; }
        public virtual Color DialogBack { get; set; }
        public virtual Color DialogDisabledText { get; set; }
        public virtual Color DialogText { get; set; }
        /// <summary>
        /// The paint handler that InitErrorForControl attaches to a control's parent reads this
        /// colour each time the parent repaints, to draw the one-pixel frame around the control in
        /// error.
        /// </summary>
        public virtual Color ErrorBorderColor { get; set; }
        public virtual Color GroupBoxArrowColor { get; set; }
        public virtual Color GroupBoxBackColor { get; set; }
        public virtual Color GroupBoxBorderColor { get; set; }
        public virtual Color GroupBoxForeColor { get; set; }
        public virtual Color GroupBoxHeaderBackColor { get; set; }
        public virtual Color GroupBoxHeaderSelectedBackColor { get; set; }
        public virtual Color GroupBoxHeaderTextColor { get; set; }
        public virtual Color HeaderLabelBackColor { get; set; }
        public virtual Color HeaderLabelForeColor { get; set; }
        public virtual Color IconSelectedBackground { get; set; }
        public virtual Color InactiveWindowCaptionBarBackColor { get; set; }
        public virtual Color InactiveWindowCaptionBarForeColor { get; set; }
        public virtual Color LabelForeColor { get; set; }
        /// <summary>
        /// ListBoxItemBackColor first fills the whole list box area. Each item's background is then
        /// the selected colour, or else the hot colour when the item is hot-tracked, or else the
        /// item's own back colour. A selected item's text always uses ListBoxItemSelectedForeColor,
        /// even when the item sets its own text colour.
        /// </summary>
        public virtual Color ListBoxItemBackColor { get; set; }
        public virtual Color ListBoxItemForeColor { get; set; }
        public virtual Color ListBoxItemHotBackColor { get; set; }
        public virtual Color ListBoxItemSelectedBackColor { get; set; }
        public virtual Color ListBoxItemSelectedForeColor { get; set; }
        public virtual Color MenuAndToolBarBackground { get; set; }
        public virtual Color MenuIconSelectedBorder { get; set; }
        public virtual Color MenuSelectedBackground { get; set; }
        public virtual Color MessageBoxForeColor { get; set; }
        public virtual Color SplitLabelDisabledArrowColor { get; set; }
        public virtual Color SplitLabelMouseOverBackColor { get; set; }
        /// <summary>
        /// TabBackColor fills the whole tab strip, and items use the selected or plain back and
        /// fore colours. When an item sets its own text colour, that colour wins over both fore
        /// colours.
        /// </summary>
        public virtual Color TabBackColor { get; set; }
        public virtual Color TabItemBackColor { get; set; }
        public virtual Color TabItemBorderColor { get; set; }
        public virtual Color TabItemForeColor { get; set; }
        public virtual Color TabItemSelectedBackColor { get; set; }
        public virtual Color TabItemSelectedBorderColor { get; set; }
        public virtual Color TabItemSelectedForeColor { get; set; }
        public virtual Color TabItemSelectedTopBorderColor { get; set; }
        /// <summary>
        /// Of the table colours, only TableFilterBack is read by SageRendererEx, as the back colour
        /// it gives to header cell styles.
        /// </summary>
        public virtual Color TableEvenRowBack { get; set; }
        public virtual Color TableFilterBack { get; set; }
        public virtual Color TableForeColor { get; set; }
        public virtual Color TableGridColor { get; set; }
        public virtual Color TableHeaderBackColor { get; set; }
        public virtual Color TableHeaderForeColor { get; set; }
        public virtual Color TableHeaderLeftCellBorder { get; set; }
        public virtual Color TableHeaderRightCellBorder { get; set; }
        public virtual Color TableOddRowBack { get; set; }
        public virtual Color TableSelectedRowBack { get; set; }
        /// <summary>
        /// ToolStripTextColor and ToolStripSelectedTextColor colour the text of enabled tool strip
        /// items, the second when the item is selected or pressed. Disabled items keep the colour
        /// chosen by the professional renderer.
        /// </summary>
        public virtual Color ToolStripBackColor { get; set; }
        public virtual Color ToolStripInactiveBackColor { get; set; }
        public virtual Color ToolStripInactiveTextColor { get; set; }
        public virtual Color ToolStripItemCheckBackColor { get; set; }
        public virtual Color ToolStripSelectedColor { get; set; }
        public virtual Color ToolStripSelectedTextColor { get; set; }
        public virtual Color ToolStripTextColor { get; set; }
        /// <summary>
        /// None of the window and frame colours are read by SageRendererEx, whose window hooks are
        /// empty.
        /// </summary>
        public virtual Color WindowBackColor { get; set; }
        public virtual Color WindowBorderColor { get; set; }
        public virtual Color WindowCaptionBarBackColor { get; set; }
        public virtual Color WindowFrameActiveBack { get; set; }
        public virtual Color WindowFrameActiveBorder { get; set; }
        public virtual Color WindowFrameActiveText { get; set; }
        public virtual Color WindowFrameHiLightButton { get; set; }
        public virtual Color WindowFrameHiLightCloseButton { get; set; }
        public virtual Color WindowFrameHotButton { get; set; }
        public virtual Color WindowFrameInactiveBack { get; set; }
        public virtual Color WindowFrameInactiveBorder { get; set; }
        public virtual Color WindowFrameInactiveHotButton { get; set; }
        public virtual Color WindowFrameInactiveText { get; set; }
    }
}
