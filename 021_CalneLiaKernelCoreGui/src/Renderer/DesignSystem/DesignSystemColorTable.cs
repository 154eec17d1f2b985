/*
 * Supplies the palette that the Armonye renderer reads, by deriving from ArmonyeColorTable. The
 * constructor fills private readonly fields and inherited settable properties from
 * DesignSystemComponentColor tokens, fixed Color constants and values passed through the inherited
 * UIntToColor. The overridden getters then return those fields, build a value on each call, or
 * forward to other getters. Several constructor assignments read values set earlier in the same
 * constructor, so their order matters. Every value is fixed once construction ends.
 */
using CalneLia.Kernel.Core.Gui.Renderer.Armonye;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Renderer.DesignSystem {
    /// <summary>
    /// Each instance holds its own copy of the palette, and no member changes a field after
    /// construction.
    /// </summary>
    public class DesignSystemColorTable : ArmonyeColorTable {
        /// <summary>
        /// Shared body-text color, copied into the table, list box and group box text colors during
        /// construction.
        /// </summary>
        private readonly Color textColor;
        /// <summary>
        /// Returned by every disabled foreground getter, for the primary, secondary, accent and
        /// default button styles alike.
        /// </summary>
        private readonly Color disabledTextColor;
        /// <summary>
        /// Window-frame colors for the active and inactive states, each returned unchanged by its
        /// matching override.
        /// </summary>
        private readonly Color windowFrameActiveBack;
        private readonly Color windowFrameInactiveBack;
        private readonly Color windowFrameActiveText;
        private readonly Color windowFrameInactiveText;
        private readonly Color windowFrameActiveBorder;
        private readonly Color windowFrameInactiveBorder;
        private readonly Color windowFrameHotButton;
        private readonly Color windowFrameInactiveHotButton;
        private readonly Color windowFrameHiLightButton;
        private readonly Color windowFrameHiLightCloseButton;
        /// <summary>
        /// Per-style button colors for the normal, hover, pressed and disabled states; the border
        /// and default-style getters further down derive from these.
        /// </summary>
        private readonly Color buttonExPrimaryForeColor;
        private readonly Color buttonExPrimaryHoverForeColor;
        private readonly Color buttonExPrimaryBackColor;
        private readonly Color buttonExPrimaryHoverBackColor;
        private readonly Color buttonExPrimaryPressedBackColor;
        private readonly Color buttonExPrimaryDisabledBackColor;
        private readonly Color buttonExSecondaryForeColor;
        private readonly Color buttonExSecondaryHoverForeColor;
        private readonly Color buttonExSecondaryBackColor;
        private readonly Color buttonExSecondaryHoverBackColor;
        private readonly Color buttonExSecondaryPressedBackColor;
        private readonly Color buttonExSecondaryDisabledBackColor;
        private readonly Color buttonExAccentForeColor;
        private readonly Color buttonExAccentHoverForeColor;
        private readonly Color buttonExAccentBackColor;
        private readonly Color buttonExAccentHoverBackColor;
        private readonly Color buttonExAccentPressedBackColor;
        private readonly Color buttonExAccentDisabledBackColor;
        /// <summary>
        /// Menu colors that back more than one override each, such as both border getters and all
        /// three image-margin gradient stops.
        /// </summary>
        private readonly Color menuBorder;
        private readonly Color menuCheckBackground;
        private readonly Color menuImageMarginBackground;

        /// <summary>
        /// Runs every assignment in a fixed order, because later lines read properties and fields
        /// set above them.
        /// </summary>
        public DesignSystemColorTable() {
            textColor = DesignSystemComponentColor.UtilityYin090;
            disabledTextColor = DesignSystemComponentColor.ActionMajorYin030;
            windowFrameActiveBack = Color.Black;
            // Only the active back and active text use Color constants; the other frame colors
            // come from UIntToColor in the base class.
            windowFrameInactiveBack = UIntToColor(0xFF7A7B7EU);
            windowFrameActiveText = Color.White;
            windowFrameInactiveText = UIntToColor(0xFFCCD6DBU);
            windowFrameActiveBorder = UIntToColor(0xFF008146U);
            windowFrameInactiveBorder = UIntToColor(0xFFCCD6DBU);
            windowFrameHotButton = UIntToColor(0xFF7A847EU);
            windowFrameInactiveHotButton = UIntToColor(0xFF66696EU);
            windowFrameHiLightButton = UIntToColor(0xFF66696EU);
            windowFrameHiLightCloseButton = UIntToColor(0xFFFF5800U);
            buttonExPrimaryForeColor = Color.White;
            buttonExPrimaryHoverForeColor = Color.White;
            // Primary back colors step through tokens 500, 600 and 700 for the normal, hover and
            // pressed states, and their borders reuse the same steps.
            buttonExPrimaryBackColor = DesignSystemComponentColor.ActionMajor500;
            buttonExPrimaryHoverBackColor = DesignSystemComponentColor.ActionMajor600;
            buttonExPrimaryPressedBackColor = DesignSystemComponentColor.ActionMajor700;
            buttonExPrimaryDisabledBackColor = DesignSystemComponentColor.ActionDisabled500;
            // Secondary buttons start with a transparent back and 500-token text, then switch to a
            // filled 600 back with white text on hover.
            buttonExSecondaryForeColor = DesignSystemComponentColor.ActionMajor500;
            buttonExSecondaryHoverForeColor = Color.White;
            buttonExSecondaryBackColor = DesignSystemComponentColor.ActionMajorTransparent;
            buttonExSecondaryHoverBackColor = DesignSystemComponentColor.ActionMajor600;
            buttonExSecondaryPressedBackColor = DesignSystemComponentColor.ActionMajor700;
            buttonExSecondaryDisabledBackColor = DesignSystemComponentColor.ActionDisabled500;
            buttonExAccentForeColor = Color.White;
            buttonExAccentHoverForeColor = Color.White;
            // Accent buttons use the SemanticNegative tokens, and hover and pressed share token
            // 600, so pressing an already hovered button shows no color change.
            buttonExAccentBackColor = DesignSystemComponentColor.SemanticNegative500;
            buttonExAccentHoverBackColor = DesignSystemComponentColor.SemanticNegative600;
            buttonExAccentPressedBackColor = DesignSystemComponentColor.SemanticNegative600;
            buttonExAccentDisabledBackColor = DesignSystemComponentColor.ActionDisabled500;
            // These are inherited properties with setters, assigned here rather than overridden
            // like the window-frame and button getters.
            ToolStripBackColor = Color.White;
            ToolStripInactiveBackColor = Color.White;
            ToolStripTextColor = DesignSystemComponentColor.Gray850;
            ToolStripSelectedTextColor = Color.White;
            ToolStripInactiveTextColor = DesignSystemComponentColor.Gray850;
            ToolStripItemCheckBackColor = DesignSystemComponentColor.ActionMajor150;
            ToolStripSelectedColor = Color.White;

            // The menu background and its selected state come from the menu component tokens,
            // while the selected icon background shares ActionMajor150 with the check background.
            MenuAndToolBarBackground = DesignSystemComponentColor.ComponentsMenuSpringStandard500;
            MenuSelectedBackground = DesignSystemComponentColor.ComponentsMenuSpringStandard600;
            IconSelectedBackground = DesignSystemComponentColor.ActionMajor150;
            MenuIconSelectedBorder = DesignSystemComponentColor.ComponentsMenuSpringChild400;
            // The same token as MenuIconSelectedBorder, so menu borders and the selected-icon
            // border always match.
            menuBorder = DesignSystemComponentColor.ComponentsMenuSpringChild400;
            menuCheckBackground = DesignSystemComponentColor.ActionMajor150;
            menuImageMarginBackground = DesignSystemComponentColor.UtilityMajor025;

            TabItemSelectedTopBorderColor = DesignSystemComponentColor.ActionMajor500;

            TableOddRowBack = DesignSystemComponentColor.UtilityMajor040;
            TableEvenRowBack = Color.White;
            TableSelectedRowBack = DesignSystemComponentColor.ActionMajor150;
            TableHeaderBackColor = Color.Black;
            TableHeaderForeColor = DesignSystemComponentColor.UtilityYang100;
            // Must come after textColor is set at the top of the constructor, or it would copy the
            // default Color.
            TableForeColor = textColor;
            TableHeaderLeftCellBorder = DesignSystemComponentColor.UtilityMajor100;
            // Takes the header's own back color, which was set two lines above, so this border is
            // drawn in the same color as the header.
            TableHeaderRightCellBorder = TableHeaderBackColor;
            TableFilterBack = Color.White;
            TableGridColor = DesignSystemComponentColor.UtilityMajor100;

            ListBoxItemBackColor = DesignSystemComponentColor.UtilityYang100;
            ListBoxItemSelectedBackColor = DesignSystemComponentColor.ActionMajor150;
            ListBoxItemHotBackColor = DesignSystemComponentColor.ActionMinor050;
            ListBoxItemForeColor = textColor;
            // Copies the unselected item color, so selecting an item changes only its background
            // and not its text.
            ListBoxItemSelectedForeColor = ListBoxItemForeColor;

            HeaderLabelBackColor = DesignSystemComponentColor.ComponentsMenuWinterParent500;
            HeaderLabelForeColor = DesignSystemComponentColor.UtilityYang100;
            SplitLabelMouseOverBackColor = DesignSystemComponentColor.ComponentsMenuWinterParent600;
            SplitLabelDisabledArrowColor = DesignSystemComponentColor.ActionDisabled500;

            GroupBoxBackColor = Color.White;
            GroupBoxHeaderBackColor = DesignSystemComponentColor.UtilityMajor040;
            // Reads ListBoxItemSelectedBackColor, so that assignment must stay above this one.
            GroupBoxHeaderSelectedBackColor = ListBoxItemSelectedBackColor;
            GroupBoxBorderColor = DesignSystemComponentColor.UtilityMajor075;
            GroupBoxHeaderTextColor = textColor;
            GroupBoxArrowColor = DesignSystemComponentColor.UtilityYin065;

            // Reads GroupBoxHeaderTextColor, which is set a few lines up, so the body and header
            // text of a group box match.
            GroupBoxForeColor = GroupBoxHeaderTextColor;
        }

        public override Color WindowFrameActiveBack {
            get { return windowFrameActiveBack; }
        }
        public override Color WindowFrameInactiveBack {
            get { return windowFrameInactiveBack; }
        }
        public override Color WindowFrameActiveText {
            get { return windowFrameActiveText; }
        }
        public override Color WindowFrameInactiveText {
            get { return windowFrameInactiveText; }
        }
        public override Color WindowFrameActiveBorder {
            get { return windowFrameActiveBorder; }
        }
        public override Color WindowFrameInactiveBorder {
            get { return windowFrameInactiveBorder; }
        }
        public override Color WindowFrameHotButton {
            get { return windowFrameHotButton; }
        }
        public override Color WindowFrameInactiveHotButton {
            get { return windowFrameInactiveHotButton; }
        }
        public override Color WindowFrameHiLightButton {
            get { return windowFrameHiLightButton; }
        }
        public override Color WindowFrameHiLightCloseButton {
            get { return windowFrameHiLightCloseButton; }
        }

        /// <summary>
        /// The dialog colors are not cached in fields; each read builds a new Color value.
        /// </summary>
        public override Color DialogBack { get { return Color.White; } }
        public override Color DialogText { get { return UIntToColor(0xFF262626U); } }
        public override Color DialogDisabledText { get { return UIntToColor(0xFF6D6E6EU); } }

        public override Color ButtonExPrimaryForeColor { get { return buttonExPrimaryForeColor; } }
        public override Color ButtonExPrimaryHoverForeColor { get { return buttonExPrimaryHoverForeColor; } }
        /// <summary>
        /// All three disabled foreground getters return this single field, so changing it restyles
        /// disabled text on every button style.
        /// </summary>
        public override Color ButtonExPrimaryDisabledForeColor { get { return disabledTextColor; } }

        public override Color ButtonExPrimaryBackColor { get { return buttonExPrimaryBackColor; } }
        public override Color ButtonExPrimaryHoverBackColor { get { return buttonExPrimaryHoverBackColor; } }
        public override Color ButtonExPrimaryPressedBackColor { get { return buttonExPrimaryPressedBackColor; } }
        public override Color ButtonExPrimaryDisabledBackColor { get { return buttonExPrimaryDisabledBackColor; } }

        public override Color ButtonExSecondaryForeColor { get { return buttonExSecondaryForeColor; } }
        public override Color ButtonExSecondaryHoverForeColor { get { return buttonExSecondaryHoverForeColor; } }
        public override Color ButtonExSecondaryDisabledForeColor { get { return disabledTextColor; } }

        public override Color ButtonExSecondaryBackColor { get { return buttonExSecondaryBackColor; } }
        public override Color ButtonExSecondaryHoverBackColor { get { return buttonExSecondaryHoverBackColor; } }
        public override Color ButtonExSecondaryPressedBackColor { get { return buttonExSecondaryPressedBackColor; } }
        public override Color ButtonExSecondaryDisabledBackColor { get { return buttonExSecondaryDisabledBackColor; } }

        public override Color ButtonExAccentForeColor { get { return buttonExAccentForeColor; } }
        public override Color ButtonExAccentHoverForeColor { get { return buttonExAccentHoverForeColor; } }
        public override Color ButtonExAccentDisabledForeColor { get { return disabledTextColor; } }

        public override Color ButtonExAccentBackColor { get { return buttonExAccentBackColor; } }
        public override Color ButtonExAccentHoverBackColor { get { return buttonExAccentHoverBackColor; } }
        public override Color ButtonExAccentPressedBackColor { get { return buttonExAccentPressedBackColor; } }
        public override Color ButtonExAccentDisabledBackColor { get { return buttonExAccentDisabledBackColor; } }

        /// <summary>
        /// The default button style forwards to the virtual secondary getters, so a subclass that
        /// overrides a secondary color also changes the default style through virtual dispatch.
        /// </summary>
        public override Color ButtonExForeColor { get { return ButtonExSecondaryForeColor; } }
        public override Color ButtonExHoverForeColor { get { return ButtonExSecondaryHoverForeColor; } }
        public override Color ButtonExDisabledForeColor { get { return disabledTextColor; } }

        public override Color ButtonExBackColor { get { return ButtonExSecondaryBackColor; } }
        public override Color ButtonExHoverBackColor { get { return ButtonExSecondaryHoverBackColor; } }
        public override Color ButtonExPressedBackColor { get { return ButtonExSecondaryPressedBackColor; } }
        public override Color ButtonExDisabledBackColor { get { return ButtonExSecondaryDisabledBackColor; } }

        /// <summary>
        /// Primary borders reuse the back color of the same state, so the border matches the fill.
        /// </summary>
        public override Color ButtonExPrimaryBorderColor { get { return ButtonExPrimaryBackColor; } }
        public override Color ButtonExPrimaryHoverBorderColor { get { return ButtonExPrimaryHoverBackColor; } }
        public override Color ButtonExPrimaryPressedBorderColor { get { return ButtonExPrimaryPressedBackColor; } }
        public override Color ButtonExPrimaryDisabledBorderColor { get { return ButtonExPrimaryDisabledBackColor; } }
        /// <summary>
        /// The dotted border uses the SemanticFocus500 token, and the same token serves all three
        /// button styles.
        /// </summary>
        public override Color ButtonExPrimaryDottedBorderColor { get { return DesignSystemComponentColor.SemanticFocus500; } }

        /// <summary>
        /// Unlike its transparent back, the normal secondary border is solid ActionMajor500, which
        /// outlines the button; the other states follow their back colors.
        /// </summary>
        public override Color ButtonExSecondaryBorderColor { get { return DesignSystemComponentColor.ActionMajor500; } }
        public override Color ButtonExSecondaryHoverBorderColor { get { return ButtonExSecondaryHoverBackColor; } }
        public override Color ButtonExSecondaryPressedBorderColor { get { return ButtonExSecondaryPressedBackColor; } }
        public override Color ButtonExSecondaryDisabledBorderColor { get { return ButtonExSecondaryDisabledBackColor; } }
        public override Color ButtonExSecondaryDottedBorderColor { get { return DesignSystemComponentColor.SemanticFocus500; } }

        /// <summary>
        /// Accent borders track the accent back colors state by state, in the same way as the
        /// primary borders.
        /// </summary>
        public override Color ButtonExAccentBorderColor { get { return ButtonExAccentBackColor; } }
        public override Color ButtonExAccentHoverBorderColor { get { return ButtonExAccentHoverBackColor; } }
        public override Color ButtonExAccentPressedBorderColor { get { return ButtonExAccentPressedBackColor; } }
        public override Color ButtonExAccentDisabledBorderColor { get { return ButtonExAccentDisabledBackColor; } }
        public override Color ButtonExAccentDottedBorderColor { get { return DesignSystemComponentColor.SemanticFocus500; } }

        /// <summary>
        /// Default-style borders forward to the secondary border getters and inherit their solid
        /// normal outline.
        /// </summary>
        public override Color ButtonExBorderColor { get { return ButtonExSecondaryBorderColor; } }
        public override Color ButtonExHoverBorderColor { get { return ButtonExSecondaryHoverBorderColor; } }
        public override Color ButtonExPressedBorderColor { get { return ButtonExSecondaryPressedBorderColor; } }
        public override Color ButtonExDisabledBorderColor { get { return ButtonExSecondaryDisabledBorderColor; } }


        /// <summary>
        /// MenuBorder and MenuItemBorder return the same field.
        /// </summary>
        public override Color MenuBorder { get { return menuBorder; } }
        public override Color MenuItemBorder { get { return menuBorder; } }
        public override Color CheckBackground { get { return menuCheckBackground; } }
        /// <summary>
        /// All three gradient stops return one color, so the image margin is drawn as a flat fill.
        /// </summary>
        public override Color ImageMarginGradientBegin { get { return menuImageMarginBackground; } }
        public override Color ImageMarginGradientEnd { get { return menuImageMarginBackground; } }
        public override Color ImageMarginGradientMiddle { get { return menuImageMarginBackground; } }
    }
}
