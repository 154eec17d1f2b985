/*
 * Builds a fixed palette of named System.Drawing colors, each a static read-only field set once,
 * when the class is first initialized, by unpacking a 32-bit ARGB hex literal through one private
 * helper. The values fall into families: blue-gray and green scales, overlays that are pure black
 * or pure white with varying alpha, semantic shade sets, plain grays, and per-season menu and
 * left-navigation sets. Many names hold the same ARGB value, so editing one field changes only
 * that field and none of its lookalikes. No field reads another field, so the order in which the
 * fields are initialized never affects their values.
 */
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Renderer.DesignSystem
{
    /// <summary>
    /// Holds only static read-only Color fields and one private converter. Being static it cannot
    /// be instantiated, and being internal it is visible only to code in the same assembly.
    /// </summary>
    internal static class DesignSystemComponentColor
    {
        /// <summary>
        /// Splits a packed 0xAARRGGBB value into four bytes. Taking a uint lets literals above
        /// 0x7FFFFFFF, such as 0xFF007e45, be passed directly; an int parameter would need an
        /// unchecked cast for them.
        /// </summary>
        private static Color UIntToColor(uint color)
        {
            // Shifting a uint right is a logical shift, so no sign bits leak into the alpha byte.
            // For 0xFF007e45, the shift by 24 leaves 0xFF, so A is 255.
            byte A = (byte)((color >> 24) & 0xFF);
            // Each mask keeps only the low eight bits after its shift. Continuing 0xFF007e45, R is
            // 0x00 (0), G is 0x7e (126) and B is 0x45 (69); for 0x4dffffff, A is 77 and R, G and B
            // are each 255.
            byte R = (byte)((color >> 16) & 0xFF);
            byte G = (byte)((color >> 8) & 0xFF);
            byte B = (byte)((color >> 0) & 0xFF);
            // FromArgb throws for any component outside 0 to 255, but masked bytes are always in
            // range, so it cannot throw here. The result is not a known color, so a field with
            // white's ARGB still does not compare equal to Color.White.
            return Color.FromArgb(A, R, G, B);
        }

        /// <summary>
        /// The UtilityMajor values darken steadily as the suffix rises, from 0xFFfafbfb at 010 to
        /// 0xFF00141e at 800. Several later scales reuse exactly these values.
        /// </summary>
        public static readonly Color UtilityMajor100 = UIntToColor(0xFFccd6db);
        public static readonly Color UtilityMajor150 = UIntToColor(0xFFb3c2c9);
        public static readonly Color UtilityMajor200 = UIntToColor(0xFF99adb7);
        public static readonly Color UtilityMajor300 = UIntToColor(0xFF668494);
        public static readonly Color UtilityMajor400 = UIntToColor(0xFF335b70);
        public static readonly Color UtilityMajor450 = UIntToColor(0xFF19475e);
        public static readonly Color UtilityMajor500 = UIntToColor(0xFF00324c);
        public static readonly Color UtilityMajor800 = UIntToColor(0xFF00141e);
        /// <summary>
        /// The lower suffixes are declared after 800. Static initializers run in textual order,
        /// which is harmless here because each field calls only the helper. If one field were
        /// changed to read another field declared below it, it would get default(Color) instead of
        /// that field's value.
        /// </summary>
        public static readonly Color UtilityMajor025 = UIntToColor(0xFFf2f5f6);
        public static readonly Color UtilityMajor010 = UIntToColor(0xFFfafbfb);
        public static readonly Color UtilityMajor040 = UIntToColor(0xFFedf1f2);
        public static readonly Color UtilityMajor050 = UIntToColor(0xFFe6ebed);
        public static readonly Color UtilityMajor075 = UIntToColor(0xFFd9e0e4);
        /// <summary>
        /// An all-zero value is fully transparent black. That is not the same as Color.Transparent,
        /// whose color channels are white, and the two do not compare equal.
        /// </summary>
        public static readonly Color UtilityMajorTransparent = UIntToColor(0x00000000);
        /// <summary>
        /// Every Yin entry has zero red, green and blue and differs only in alpha: 0xFF (255), 0x1a
        /// (26), 0x4d (77), 0x8c (140), 0xa6 (166) and 0xe6 (230). Only the Utility set includes
        /// the 0x1a step.
        /// </summary>
        public static readonly Color UtilityYin100 = UIntToColor(0xFF000000);
        public static readonly Color UtilityYin010 = UIntToColor(0x1a000000);
        public static readonly Color UtilityYin030 = UIntToColor(0x4d000000);
        public static readonly Color UtilityYin055 = UIntToColor(0x8c000000);
        public static readonly Color UtilityYin065 = UIntToColor(0xa6000000);
        public static readonly Color UtilityYin090 = UIntToColor(0xe6000000);
        /// <summary>
        /// Every Yang entry is white with alpha 255, 0x4d (77) or 0xcc (204).
        /// </summary>
        public static readonly Color UtilityYang100 = UIntToColor(0xFFffffff);
        public static readonly Color UtilityYang030 = UIntToColor(0x4dffffff);
        public static readonly Color UtilityYang080 = UIntToColor(0xccffffff);
        /// <summary>
        /// The Disabled and ReadOnly triples repeat UtilityMajor025, 050 and 100 exactly. The same
        /// three values reappear under the Action prefix and with no prefix.
        /// </summary>
        public static readonly Color UtilityDisabled400 = UIntToColor(0xFFf2f5f6);
        public static readonly Color UtilityDisabled500 = UIntToColor(0xFFe6ebed);
        public static readonly Color UtilityDisabled600 = UIntToColor(0xFFccd6db);
        public static readonly Color UtilityReadOnly400 = UIntToColor(0xFFf2f5f6);
        public static readonly Color UtilityReadOnly500 = UIntToColor(0xFFe6ebed);
        public static readonly Color UtilityReadOnly600 = UIntToColor(0xFFccd6db);
        /// <summary>
        /// Green scale that darkens as the suffix rises. Its 500 value, 0xFF007e45, is reused by
        /// the left-navigation hover color and by every ComponentsMenu entry ending in 600.
        /// </summary>
        public static readonly Color ActionMajor150 = UIntToColor(0xFFb3d9c8);
        public static readonly Color ActionMajor350 = UIntToColor(0xFF4da77e);
        public static readonly Color ActionMajor450 = UIntToColor(0xFF198e59);
        public static readonly Color ActionMajor500 = UIntToColor(0xFF007e45);
        public static readonly Color ActionMajor600 = UIntToColor(0xFF006738);
        public static readonly Color ActionMajor700 = UIntToColor(0xFF004d2a);
        public static readonly Color ActionMajor025 = UIntToColor(0xFFf2f9f6);
        /// <summary>
        /// Action overlays repeat the Utility values, but the set has no 0x1a black step and no
        /// 0xcc white step.
        /// </summary>
        public static readonly Color ActionMajorTransparent = UIntToColor(0x00000000);
        public static readonly Color ActionMajorYin030 = UIntToColor(0x4d000000);
        public static readonly Color ActionMajorYin055 = UIntToColor(0x8c000000);
        public static readonly Color ActionMajorYin065 = UIntToColor(0xa6000000);
        public static readonly Color ActionMajorYin090 = UIntToColor(0xe6000000);
        public static readonly Color ActionMajorYang100 = UIntToColor(0xFFffffff);
        public static readonly Color ActionMajorYang030 = UIntToColor(0x4dffffff);
        /// <summary>
        /// ActionMinor mostly reuses UtilityMajor values shifted by one step. For example,
        /// ActionMinor100 equals UtilityMajor050, ActionMinor200 equals UtilityMajor100, and
        /// ActionMinor600 equals UtilityMajor500. Only 700 (0xFF00283d) and 850 (0xFF001926) are
        /// new; 850 reappears as ComponentsMenuAutumnChild500.
        /// </summary>
        public static readonly Color ActionMinor100 = UIntToColor(0xFFe6ebed);
        public static readonly Color ActionMinor150 = UIntToColor(0xFFd9e0e4);
        public static readonly Color ActionMinor200 = UIntToColor(0xFFccd6db);
        public static readonly Color ActionMinor250 = UIntToColor(0xFFb3c2c9);
        public static readonly Color ActionMinor300 = UIntToColor(0xFF99adb7);
        public static readonly Color ActionMinor400 = UIntToColor(0xFF668494);
        public static readonly Color ActionMinor500 = UIntToColor(0xFF335b70);
        public static readonly Color ActionMinor550 = UIntToColor(0xFF19475e);
        public static readonly Color ActionMinor600 = UIntToColor(0xFF00324c);
        public static readonly Color ActionMinor700 = UIntToColor(0xFF00283d);
        public static readonly Color ActionMinor850 = UIntToColor(0xFF001926);
        public static readonly Color ActionMinor900 = UIntToColor(0xFF00141e);
        public static readonly Color ActionMinor025 = UIntToColor(0xFFfafbfb);
        public static readonly Color ActionMinor050 = UIntToColor(0xFFf2f5f6);
        public static readonly Color ActionMinorTransparent = UIntToColor(0x00000000);
        public static readonly Color ActionMinorYin030 = UIntToColor(0x4d000000);
        public static readonly Color ActionMinorYin055 = UIntToColor(0x8c000000);
        public static readonly Color ActionMinorYin065 = UIntToColor(0xa6000000);
        public static readonly Color ActionMinorYin090 = UIntToColor(0xe6000000);
        public static readonly Color ActionMinorYang100 = UIntToColor(0xFFffffff);
        /// <summary>
        /// Same opaque gray as Gray700 and the 400 entries of the winter menu sets.
        /// </summary>
        public static readonly Color ActionMinorGray700 = UIntToColor(0xFF4d4d4d);
        /// <summary>
        /// Third copy of the Disabled and ReadOnly triple, again identical to UtilityMajor025, 050
        /// and 100.
        /// </summary>
        public static readonly Color ActionDisabled400 = UIntToColor(0xFFf2f5f6);
        public static readonly Color ActionDisabled500 = UIntToColor(0xFFe6ebed);
        public static readonly Color ActionDisabled600 = UIntToColor(0xFFccd6db);
        public static readonly Color ActionReadOnly400 = UIntToColor(0xFFf2f5f6);
        public static readonly Color ActionReadOnly500 = UIntToColor(0xFFe6ebed);
        public static readonly Color ActionReadOnly600 = UIntToColor(0xFFccd6db);
        /// <summary>
        /// The four neutral shades equal UtilityMajor100, 300, 400 and 500 in turn.
        /// </summary>
        public static readonly Color SemanticNeutral200 = UIntToColor(0xFFccd6db);
        public static readonly Color SemanticNeutral400 = UIntToColor(0xFF668494);
        public static readonly Color SemanticNeutral500 = UIntToColor(0xFF335b70);
        public static readonly Color SemanticNeutral600 = UIntToColor(0xFF00324c);
        public static readonly Color SemanticNeutralTransparent = UIntToColor(0x00000000);
        public static readonly Color SemanticNeutralYin030 = UIntToColor(0x4d000000);
        public static readonly Color SemanticNeutralYin055 = UIntToColor(0x8c000000);
        public static readonly Color SemanticNeutralYin065 = UIntToColor(0xa6000000);
        public static readonly Color SemanticNeutralYin090 = UIntToColor(0xe6000000);
        public static readonly Color SemanticNeutralYang100 = UIntToColor(0xFFffffff);
        /// <summary>
        /// Focus has only two opaque shades plus transparent and, unlike the other semantic groups,
        /// no black or white overlays.
        /// </summary>
        public static readonly Color SemanticFocus250 = UIntToColor(0xFFffda80);
        public static readonly Color SemanticFocus500 = UIntToColor(0xFFff9509);
        public static readonly Color SemanticFocusTransparent = UIntToColor(0x00000000);
        /// <summary>
        /// Two green shades, distinct from the ActionMajor greens, followed by the same overlay and
        /// transparent values the other groups use.
        /// </summary>
        public static readonly Color SemanticPositive500 = UIntToColor(0xFF008a21);
        public static readonly Color SemanticPositive600 = UIntToColor(0xFF006e1a);
        public static readonly Color SemanticPositiveTransparent = UIntToColor(0x00000000);
        public static readonly Color SemanticPositiveYin030 = UIntToColor(0x4d000000);
        public static readonly Color SemanticPositiveYin055 = UIntToColor(0x8c000000);
        public static readonly Color SemanticPositiveYin065 = UIntToColor(0xa6000000);
        public static readonly Color SemanticPositiveYin090 = UIntToColor(0xe6000000);
        public static readonly Color SemanticPositiveYang100 = UIntToColor(0xFFffffff);
        /// <summary>
        /// Red scale that darkens from 350 to 600; its overlays repeat the shared values.
        /// </summary>
        public static readonly Color SemanticNegative350 = UIntToColor(0xFFdb7380);
        public static readonly Color SemanticNegative450 = UIntToColor(0xFFd04b5c);
        public static readonly Color SemanticNegative500 = UIntToColor(0xFFcb374a);
        public static readonly Color SemanticNegative600 = UIntToColor(0xFFa22c3b);
        public static readonly Color SemanticNegativeTransparent = UIntToColor(0x00000000);
        public static readonly Color SemanticNegativeYin030 = UIntToColor(0x4d000000);
        public static readonly Color SemanticNegativeYin055 = UIntToColor(0x8c000000);
        public static readonly Color SemanticNegativeYin065 = UIntToColor(0xa6000000);
        public static readonly Color SemanticNegativeYin090 = UIntToColor(0xe6000000);
        public static readonly Color SemanticNegativeYang100 = UIntToColor(0xFFffffff);
        /// <summary>
        /// Orange scale that darkens from 400 to 650.
        /// </summary>
        public static readonly Color SemanticCaution400 = UIntToColor(0xFFf28533);
        public static readonly Color SemanticCaution500 = UIntToColor(0xFFef6700);
        public static readonly Color SemanticCaution600 = UIntToColor(0xFFbf5200);
        public static readonly Color SemanticCaution650 = UIntToColor(0xFFa74800);
        public static readonly Color SemanticCautionTransparent = UIntToColor(0x00000000);
        public static readonly Color SemanticCautionYin030 = UIntToColor(0x4d000000);
        public static readonly Color SemanticCautionYin055 = UIntToColor(0x8c000000);
        public static readonly Color SemanticCautionYin065 = UIntToColor(0xa6000000);
        public static readonly Color SemanticCautionYin090 = UIntToColor(0xe6000000);
        public static readonly Color SemanticCautionYang100 = UIntToColor(0xFFffffff);
        /// <summary>
        /// Blue scale that darkens from 150 to 600.
        /// </summary>
        public static readonly Color SemanticInfo150 = UIntToColor(0xFFb3cfe5);
        public static readonly Color SemanticInfo400 = UIntToColor(0xFF3380b9);
        public static readonly Color SemanticInfo500 = UIntToColor(0xFF0060a7);
        public static readonly Color SemanticInfo600 = UIntToColor(0xFF004d86);
        public static readonly Color SemanticInfoTransparent = UIntToColor(0x00000000);
        public static readonly Color SemanticInfoYin030 = UIntToColor(0x4d000000);
        public static readonly Color SemanticInfoYin055 = UIntToColor(0x8c000000);
        public static readonly Color SemanticInfoYin065 = UIntToColor(0xa6000000);
        public static readonly Color SemanticInfoYin090 = UIntToColor(0xe6000000);
        public static readonly Color SemanticInfoYang100 = UIntToColor(0xFFffffff);
        /// <summary>
        /// The only field holding this value; no other name shares it.
        /// </summary>
        public static readonly Color Logo = UIntToColor(0xFF00d639);
        /// <summary>
        /// Inside this class, the bare name Transparent refers to this field rather than to
        /// Color.Transparent, and the two hold different ARGB values.
        /// </summary>
        public static readonly Color Transparent = UIntToColor(0x00000000);
        public static readonly Color Yin100 = UIntToColor(0xFF000000);
        public static readonly Color Yin030 = UIntToColor(0x4d000000);
        public static readonly Color Yin055 = UIntToColor(0x8c000000);
        public static readonly Color Yin065 = UIntToColor(0xa6000000);
        /// <summary>
        /// The 0xbf (191) alpha step appears only here, not in any prefixed overlay set.
        /// </summary>
        public static readonly Color Yin075 = UIntToColor(0xbf000000);
        public static readonly Color Yin090 = UIntToColor(0xe6000000);
        public static readonly Color Yang100 = UIntToColor(0xFFffffff);
        public static readonly Color Yang030 = UIntToColor(0x4dffffff);
        public static readonly Color Yang080 = UIntToColor(0xccffffff);
        /// <summary>
        /// Neutral grays with equal red, green and blue, darkening as the suffix rises, from
        /// 0xFF666666 at 600 to black at 1000; Gray000 is opaque white.
        /// </summary>
        public static readonly Color Gray600 = UIntToColor(0xFF666666);
        public static readonly Color Gray700 = UIntToColor(0xFF4d4d4d);
        public static readonly Color Gray750 = UIntToColor(0xFF404040);
        public static readonly Color Gray850 = UIntToColor(0xFF262626);
        public static readonly Color Gray900 = UIntToColor(0xFF191919);
        public static readonly Color Gray1000 = UIntToColor(0xFF000000);
        public static readonly Color Gray000 = UIntToColor(0xFFffffff);
        public static readonly Color Disabled400 = UIntToColor(0xFFf2f5f6);
        public static readonly Color Disabled500 = UIntToColor(0xFFe6ebed);
        public static readonly Color Disabled600 = UIntToColor(0xFFccd6db);
        public static readonly Color ReadOnly400 = UIntToColor(0xFFf2f5f6);
        public static readonly Color ReadOnly500 = UIntToColor(0xFFe6ebed);
        public static readonly Color ReadOnly600 = UIntToColor(0xFFccd6db);
        /// <summary>
        /// Left-navigation colors reuse existing values: background equals Gray850, child
        /// background Gray750, divider Yin055, hover ActionMajor500, selected Yang030, and content
        /// Yang100.
        /// </summary>
        public static readonly Color ComponentsLeftnavWinterStandardBackground = UIntToColor(0xFF262626);
        public static readonly Color ComponentsLeftnavWinterStandardBackgroundChild = UIntToColor(0xFF404040);
        public static readonly Color ComponentsLeftnavWinterStandardDividerOnDark = UIntToColor(0x8c000000);
        public static readonly Color ComponentsLeftnavWinterStandardHover = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsLeftnavWinterStandardSelected = UIntToColor(0x4dffffff);
        public static readonly Color ComponentsLeftnavWinterStandardContent = UIntToColor(0xFFffffff);
        /// <summary>
        /// Light menu set built from UtilityMajor values. As in every season here, Standard and
        /// Parent hold identical values step for step.
        /// </summary>
        public static readonly Color ComponentsMenuSpringStandard500 = UIntToColor(0xFFe6ebed);
        /// <summary>
        /// Every ComponentsMenu entry ending in 600 holds 0xFF007e45, equal to ActionMajor500, so
        /// changing that green throughout the menus means editing each of those fields.
        /// </summary>
        public static readonly Color ComponentsMenuSpringStandard600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuSpringStandard700 = UIntToColor(0xFFd9e0e4);
        public static readonly Color ComponentsMenuSpringParent500 = UIntToColor(0xFFe6ebed);
        public static readonly Color ComponentsMenuSpringParent600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuSpringParent700 = UIntToColor(0xFFd9e0e4);
        public static readonly Color ComponentsMenuSpringChild400 = UIntToColor(0xFFccd6db);
        public static readonly Color ComponentsMenuSpringChild500 = UIntToColor(0xFFffffff);
        public static readonly Color ComponentsMenuSpringChild600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuSpringChildAlt400 = UIntToColor(0xFFccd6db);
        public static readonly Color ComponentsMenuSpringChildAlt500 = UIntToColor(0xFFe6ebed);
        public static readonly Color ComponentsMenuSpringChildAlt600 = UIntToColor(0xFF007e45);
        /// <summary>
        /// Summer adds 300 and 800 steps; in each of its four subgroups, 700 and 800 hold the same
        /// value.
        /// </summary>
        public static readonly Color ComponentsMenuSummerStandard400 = UIntToColor(0xFFccd6db);
        public static readonly Color ComponentsMenuSummerStandard500 = UIntToColor(0xFFffffff);
        public static readonly Color ComponentsMenuSummerStandard600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuSummerStandard700 = UIntToColor(0xFFe6ebed);
        public static readonly Color ComponentsMenuSummerStandard800 = UIntToColor(0xFFe6ebed);
        public static readonly Color ComponentsMenuSummerParent400 = UIntToColor(0xFFccd6db);
        public static readonly Color ComponentsMenuSummerParent500 = UIntToColor(0xFFffffff);
        public static readonly Color ComponentsMenuSummerParent600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuSummerParent700 = UIntToColor(0xFFe6ebed);
        public static readonly Color ComponentsMenuSummerParent800 = UIntToColor(0xFFe6ebed);
        /// <summary>
        /// Summer child entries alone reach the darker 0xFFb3c2c9, which equals UtilityMajor150.
        /// </summary>
        public static readonly Color ComponentsMenuSummerChild300 = UIntToColor(0xFFb3c2c9);
        public static readonly Color ComponentsMenuSummerChild400 = UIntToColor(0xFFccd6db);
        public static readonly Color ComponentsMenuSummerChild500 = UIntToColor(0xFFe6ebed);
        public static readonly Color ComponentsMenuSummerChild600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuSummerChild700 = UIntToColor(0xFFe6ebed);
        public static readonly Color ComponentsMenuSummerChild800 = UIntToColor(0xFFe6ebed);
        public static readonly Color ComponentsMenuSummerChildAlt300 = UIntToColor(0xFFb3c2c9);
        public static readonly Color ComponentsMenuSummerChildAlt400 = UIntToColor(0xFFccd6db);
        public static readonly Color ComponentsMenuSummerChildAlt500 = UIntToColor(0xFFd9e0e4);
        public static readonly Color ComponentsMenuSummerChildAlt600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuSummerChildAlt700 = UIntToColor(0xFFd9e0e4);
        public static readonly Color ComponentsMenuSummerChildAlt800 = UIntToColor(0xFFd9e0e4);
        /// <summary>
        /// Dark menu set drawn from UtilityMajor500 and 450. Its Child500, 0xFF001926, equals
        /// ActionMinor850.
        /// </summary>
        public static readonly Color ComponentsMenuAutumnStandard500 = UIntToColor(0xFF00324c);
        public static readonly Color ComponentsMenuAutumnStandard600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuAutumnStandard700 = UIntToColor(0xFF19475e);
        public static readonly Color ComponentsMenuAutumnParent500 = UIntToColor(0xFF00324c);
        public static readonly Color ComponentsMenuAutumnParent600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuAutumnParent700 = UIntToColor(0xFF19475e);
        public static readonly Color ComponentsMenuAutumnChild400 = UIntToColor(0xFF19475e);
        public static readonly Color ComponentsMenuAutumnChild500 = UIntToColor(0xFF001926);
        public static readonly Color ComponentsMenuAutumnChild600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuAutumnChildAlt400 = UIntToColor(0xFF19475e);
        public static readonly Color ComponentsMenuAutumnChildAlt500 = UIntToColor(0xFF00324c);
        public static readonly Color ComponentsMenuAutumnChildAlt600 = UIntToColor(0xFF007e45);
        /// <summary>
        /// Gray menu set whose 500 entries are opaque black. As in Summer, 700 equals 800 in every
        /// subgroup; the child variants lighten to Gray850 and Gray750.
        /// </summary>
        public static readonly Color ComponentsMenuWinterStandard400 = UIntToColor(0xFF4d4d4d);
        public static readonly Color ComponentsMenuWinterStandard500 = UIntToColor(0xFF000000);
        public static readonly Color ComponentsMenuWinterStandard600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuWinterStandard700 = UIntToColor(0xFF262626);
        public static readonly Color ComponentsMenuWinterStandard800 = UIntToColor(0xFF262626);
        public static readonly Color ComponentsMenuWinterParent400 = UIntToColor(0xFF4d4d4d);
        public static readonly Color ComponentsMenuWinterParent500 = UIntToColor(0xFF000000);
        public static readonly Color ComponentsMenuWinterParent600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuWinterParent700 = UIntToColor(0xFF262626);
        public static readonly Color ComponentsMenuWinterParent800 = UIntToColor(0xFF262626);
        public static readonly Color ComponentsMenuWinterChild300 = UIntToColor(0xFF666666);
        public static readonly Color ComponentsMenuWinterChild400 = UIntToColor(0xFF4d4d4d);
        public static readonly Color ComponentsMenuWinterChild500 = UIntToColor(0xFF262626);
        public static readonly Color ComponentsMenuWinterChild600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuWinterChild700 = UIntToColor(0xFF262626);
        public static readonly Color ComponentsMenuWinterChild800 = UIntToColor(0xFF262626);
        public static readonly Color ComponentsMenuWinterChildAlt300 = UIntToColor(0xFF666666);
        public static readonly Color ComponentsMenuWinterChildAlt400 = UIntToColor(0xFF4d4d4d);
        public static readonly Color ComponentsMenuWinterChildAlt500 = UIntToColor(0xFF404040);
        public static readonly Color ComponentsMenuWinterChildAlt600 = UIntToColor(0xFF007e45);
        public static readonly Color ComponentsMenuWinterChildAlt700 = UIntToColor(0xFF404040);
        public static readonly Color ComponentsMenuWinterChildAlt800 = UIntToColor(0xFF404040);
        /// <summary>
        /// Menu overlays and transparent repeat the shared Yin, Yang and zero values, ending the
        /// palette with no further unique colors.
        /// </summary>
        public static readonly Color ComponentsMenuYin100 = UIntToColor(0xFF000000);
        public static readonly Color ComponentsMenuYin065 = UIntToColor(0xa6000000);
        public static readonly Color ComponentsMenuYin090 = UIntToColor(0xe6000000);
        public static readonly Color ComponentsMenuYang100 = UIntToColor(0xFFffffff);
        public static readonly Color ComponentsMenuYang080 = UIntToColor(0xccffffff);
        public static readonly Color ComponentsMenuYang030 = UIntToColor(0x4dffffff);
        public static readonly Color ComponentsMenuTransparent = UIntToColor(0x00000000);
    }
}
